/*
 * One effect entry with skillId, level and overlyCount, a MyLong elapsedTime and an untyped
 * context.
 */
using GameAssist.Data.ParseData.datastruct;

namespace GameAssist.Data.ParseData.VO.Player
{
    public class Effects
    {
        public object context { get; set; }
        public MyLong elapsedTime { get; set; }
        public int level { get; set; }
        public int overlyCount { get; set; }
        public int skillId { get; set; }
    }
}
