/*
 * Static item entry with string id, type, specialType and equipmentType, integer quality and
 * soulLevel, and a list of Stat rows.
 */
using System.Collections.Generic;

namespace GameAssist.Data.ParseData.VO.Resource
{
    public class ItemRes
    {
        public int quality { get; set; }
        public string id { get; set; }
        public string type { get; set; }
        public string specialType { get; set; }
        public List<Stat> stats{ get; set; }

        public string equipmentType
        {
            get;
            set;
        }

        public int soulLevel
        {
            get;
            set;
        }
    }
}
