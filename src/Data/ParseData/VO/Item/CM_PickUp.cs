/*
 * Carries the MyLong objId of a single dropped object.
 */
using GameAssist.Data.ParseData.datastruct;

namespace GameAssist.Data.ParseData.VO.Item
{
    public class CM_PickUp
    {
        public MyLong objId { get; set; }
    }
}
