/*
 * Holds the town counters count, buyCount and clearCDCount, the MyLong values nextChanllengeTime,
 * todayTotalReward and townAcc, and selfKey and type.
 */
using GameAssist.Data.ParseData.datastruct;

namespace GameAssist.Data.ParseData.VO.Player
{
    public class SM_Get_Towns_Info
    {
        public int buyCount { get; set; }
        public int clearCDCount { get; set; }
        public int count { get; set; }
        public MyLong nextChanllengeTime { get; set; }
        public string selfKey { get; set; }
        public MyLong todayTotalReward { get; set; }
        public MyLong townAcc { get; set; }
        public int type { get; set; }
    }
}
