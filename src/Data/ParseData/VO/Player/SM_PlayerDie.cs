/*
 * Describes a player death with MyLong objId and deadTime, lastId, lastName, attackerCountry and
 * skillId, buyCount, and buyRelive and inBossRange flags.
 */
using GameAssist.Data.ParseData.datastruct;

namespace GameAssist.Data.ParseData.VO.Player
{
    public class SM_PlayerDie
    {
        public int attackerCountry { get; set; }
        public int buyCount { get; set; }
        public bool buyRelive { get; set; }
        public MyLong deadTime { get; set; }
        public bool inBossRange { get; set; }
        public MyLong lastId { get; set; }
        public string lastName { get; set; }
        public MyLong objId { get; set; }
        public int skillId { get; set; }
    }
}
