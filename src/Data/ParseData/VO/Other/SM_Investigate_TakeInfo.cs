/*
 * Holds an investigate id, its lastChangeTime as a MyLong and a useGold flag.
 */
using GameAssist.Data.ParseData.datastruct;

namespace GameAssist.Data.ParseData.VO.Other
{
    public class SM_Investigate_TakeInfo
    {
        public string id { get; set; }
        public MyLong lastChangeTime { get; set; }
        public bool useGold { get; set; }
    }
}
