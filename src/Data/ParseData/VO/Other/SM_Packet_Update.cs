/*
 * Returns a result code plus packUpdate, which maps integer keys to changed PackItems entries.
 */
using System.Collections.Generic;
using GameAssist.Data.ParseData.VO.Player;

namespace GameAssist.Data.ParseData.VO.Other
{
    public class SM_Packet_Update
    {
        public int code { get; set; }
        public Dictionary<int, PackItems> packUpdate { get; set; }
    }
}
