/*
 * Describes one dropped object by its MyLong objId, code and type strings, count num, x and y
 * position, an isNew flag and a list of MyLong ownership ids.
 */
using GameAssist.Data.ParseData.datastruct;
using System.Collections.Generic;

namespace GameAssist.Data.ParseData.VO.Item
{
    public class SM_DropObjectInfo
    {
        public string code { get; set; }
        public bool isNew { get; set; }
        public int num { get; set; }
        public MyLong objId { get; set; }
        public List<MyLong> ownership { get; set; }
        public string type { get; set; }
        public int x { get; set; }
        public int y { get; set; }
    }
}
