/*
 * Returns a result code, a MyLong nextTime and an untyped reward. packUpdate maps integer keys to
 * changed PackItems entries.
 */
using GameAssist.Data.ParseData.datastruct;
using GameAssist.Data.ParseData.VO.Player;
using System.Collections.Generic;

namespace GameAssist.Data.ParseData.VO.Item
{
    public class SM_UseItem
    {
        public int code { get; set; }
        public MyLong nextTime { get; set; }
        public Dictionary<int, PackItems> packUpdate { get; set; }
        public object reward { get; set; }
    }
}
