/*
 * Holds a count, the currentInvestigate and currentNpc strings, and a MyLong lastChangeTime.
 */
using GameAssist.Data.ParseData.datastruct;

namespace GameAssist.Data.ParseData.VO.Player
{
    public class InvestigateVO
    {
        public int count { get; set; }
        public string currentInvestigate { get; set; }
        public string currentNpc { get; set; }
        public MyLong lastChangeTime { get; set; }
    }
}
