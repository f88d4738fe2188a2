/*
 * One property of a ClassDefine: its name, key and arrayType strings.
 */
namespace GameAssist.Data.ParseData.Classes
{
    public class ClassProperties
    {
        public string name { get; set; }

        public string key { get; set; }

        public string arrayType { get; set; }
    }
}
