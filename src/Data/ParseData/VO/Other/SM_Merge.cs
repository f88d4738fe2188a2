/*
 * Returns a result code with the resulting storage PlayerPack, its size and maxSize, and three
 * MyLong times: lastMergeTime, openTime and waitTime.
 */
using GameAssist.Data.ParseData.datastruct;
using GameAssist.Data.ParseData.VO.Player;

namespace GameAssist.Data.ParseData.VO.Other
{
    public class SM_Merge
    {
        public int code { get; set; }
        public PlayerPack storage { get; set; }
        public MyLong lastMergeTime { get; set; }
        public int maxSize { get; set; }
        public MyLong openTime { get; set; }
        public int size { get; set; }
        public MyLong waitTime { get; set; }
    }
}
