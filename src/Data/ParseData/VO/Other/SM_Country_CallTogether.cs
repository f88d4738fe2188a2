/*
 * Holds a name and officials value, a position given by mapId, x and y, a MyLong time, a token and
 * an availableCount for one call-together notice.
 */
using GameAssist.Data.ParseData.datastruct;

namespace GameAssist.Data.ParseData.VO.Other
{
    public class SM_Country_CallTogether
    {
        public int availableCount { get; set; }
        public int mapId { get; set; }
        public string name { get; set; }
        public int officials { get; set; }
        public MyLong time { get; set; }
        public int token { get; set; }
        public int x { get; set; }
        public int y { get; set; }
    }
}
