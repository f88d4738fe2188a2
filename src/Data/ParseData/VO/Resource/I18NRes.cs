/*
 * Pairs a string id with its localized string value.
 */
namespace GameAssist.Data.ParseData.VO.Resource
{
    public class I18NRes
    {
        public string id { get; set; }
        public string value { get; set; }
    }
}
