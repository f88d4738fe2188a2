/*
 * Holds buildValue, grade and flagCount, a MyLong flagCountCDTime, and the name string
 * lastPlaceFlagPlayerName.
 */
using GameAssist.Data.ParseData.datastruct;

namespace GameAssist.Data.ParseData.VO.Player
{
    public class CountryTechnologyVo
    {
        public int buildValue { get; set; }
        public int flagCount { get; set; }
        public MyLong flagCountCDTime { get; set; }
        public int grade { get; set; }
        public string lastPlaceFlagPlayerName { get; set; }
    }
}
