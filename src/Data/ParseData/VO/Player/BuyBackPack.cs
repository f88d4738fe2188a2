/*
 * Holds untyped items, size and maxSize, and the MyLong times lastMergeTime, openTime and
 * waitTime, which match the fields of SM_Merge.
 */
using System.Collections.Generic;
using GameAssist.Data.ParseData.datastruct;

namespace GameAssist.Data.ParseData.VO.Player
{
    public class BuyBackPack
    {
        public List<object> items { get; set; }
        public MyLong lastMergeTime { get; set; }
        public int maxSize { get; set; }
        public MyLong openTime { get; set; }
        public int size { get; set; }
        public MyLong waitTime { get; set; }
    }
}
