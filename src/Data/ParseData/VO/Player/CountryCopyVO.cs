/*
 * Holds an integer leftCount plus two MyLong times, copyStartTime and lastEnterTime.
 */
using GameAssist.Data.ParseData.datastruct;

namespace GameAssist.Data.ParseData.VO.Player
{
    public class CountryCopyVO
    {
        public MyLong copyStartTime { get; set; }
        public MyLong lastEnterTime { get; set; }
        public int leftCount { get; set; }
    }
}
