/*
 * Holds objId, lastId and skillID for a death message; both ids are MyLong values.
 */
using GameAssist.Data.ParseData.datastruct;

namespace GameAssist.Data.ParseData.VO.Boss
{
    public class SM_Die
    {
        public MyLong lastId { get; set; }
        public MyLong objId { get; set; }
        public int skillID { get; set; }
    }
}
