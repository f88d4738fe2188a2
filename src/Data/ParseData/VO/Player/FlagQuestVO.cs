/*
 * Holds alliance, target and type, the attendFlag and isInAct flags, and MyLong startTime and
 * nextStartTime; attackCountries is an untyped object here, while SM_CountryFlag_Start holds it as
 * a list.
 */
using GameAssist.Data.ParseData.datastruct;

namespace GameAssist.Data.ParseData.VO.Player
{
    public class FlagQuestVO
    {
        public int alliance { get; set; }
        public object attackCountries { get; set; }
        public bool attendFlag { get; set; }
        public bool isInAct { get; set; }
        public MyLong nextStartTime { get; set; }
        public MyLong startTime { get; set; }
        public int target { get; set; }
        public int type { get; set; }
    }
}
