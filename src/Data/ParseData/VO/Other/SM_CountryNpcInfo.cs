/*
 * Has the same fields as SM_BossInfo plus a country number: position, heading, speed, level, die,
 * templateId, playerId, MyLong currentHp and maxHp, and an untyped abnormalVo.
 */
using GameAssist.Data.ParseData.datastruct;

namespace GameAssist.Data.ParseData.VO.Other
{
    public class SM_CountryNpcInfo
    {
        public object abnormalVo { get; set; }
        public int country { get; set; }
        public MyLong currentHp { get; set; }
        public int die { get; set; }
        public int heading { get; set; }
        public int level { get; set; }
        public MyLong maxHp { get; set; }
        public MyLong playerId { get; set; }
        public int speed { get; set; }
        public int templateId { get; set; }
        public int x { get; set; }
        public int y { get; set; }
    }
}
