/*
 * Static boss entry with string id, name and flyId, an integer group and an elite flag.
 */
namespace GameAssist.Data.ParseData.VO.Resource
{
    public class BossRes
    {
        public bool elite { get; set; }
        public string id { get; set; }
        public string flyId
        {
            get;
            set;
        }

        public int group { get; set; }

        public string name { get; set; }
    }
}
