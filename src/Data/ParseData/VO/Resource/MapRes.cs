/*
 * Static map entry with integer id, flyId, country and minLevel; flyId here is an int, while
 * BossRes.flyId is a string.
 */
namespace GameAssist.Data.ParseData.VO.Resource
{
    public class MapRes
    {
        public int minLevel { get; set; }
        public int flyId
        {
            get;
            set;
        }

        public int id { get; set; }

        public int country
        {
            get;
            set;
        }
    }
}
