/*
 * Describes one boss unit by templateId, playerId and level, its x, y position, heading and speed,
 * the integer die value, and hit points as the MyLong pair currentHp and maxHp; abnormalVo stays
 * an untyped object.
 */
using GameAssist.Data.ParseData.datastruct;

namespace GameAssist.Data.ParseData.VO.Boss
{
    public class SM_BossInfo
    {
        public object abnormalVo { get; set; }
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
