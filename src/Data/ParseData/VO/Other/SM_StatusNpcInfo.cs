/*
 * Describes an NPC by templateId, playerId, heading and x, y position; status is a plain 64-bit
 * long, not a MyLong.
 */
using GameAssist.Data.ParseData.datastruct;

namespace GameAssist.Data.ParseData.VO.Other
{
    public class SM_StatusNpcInfo
    {
        public int heading { get; set; }
        public MyLong playerId { get; set; }
        public long status { get; set; }
        public int templateId { get; set; }
        public int x { get; set; }
        public int y { get; set; }
    }
}
