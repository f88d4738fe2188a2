/*
 * Pairs an object id with its current hit points, both held as MyLong values.
 */
using GameAssist.Data.ParseData.datastruct;

namespace GameAssist.Data.ParseData.VO.Boss
{
    public class SM_ATTACK_STATUS
    {
        public MyLong currentHp { get; set; }
        public MyLong objId { get; set; }
    }
}
