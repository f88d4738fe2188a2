/*
 * Holds civilSalary, officialSalary and haveTraitor flags, and for both express and temple a left
 * count and a MyLong end time.
 */
using GameAssist.Data.ParseData.datastruct;

namespace GameAssist.Data.ParseData.VO.Player
{
    public class CountryQuestStatus
    {
        public bool civilSalary { get; set; }
        public MyLong expressEndTime { get; set; }
        public int expressLeft { get; set; }
        public bool haveTraitor { get; set; }
        public bool officialSalary { get; set; }
        public MyLong templeEndTime { get; set; }
        public int templeLeft { get; set; }
    }
}
