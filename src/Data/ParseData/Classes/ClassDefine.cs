/*
 * Class definition with id, name and properties, filled by JsonParse.GetListClass.
 */
namespace GameAssist.Data.ParseData.Classes
{
    public class ClassDefine
    {
        public string name { get; set; }

        public ClassProperties[] properties { get; set; }

        public int id { get; set; }
    }
}
