/*
 * Holds integer alliance and target, the attackCountries list and a MyLong startTime; FlagQuestVO
 * carries fields with the same names.
 */
using GameAssist.Data.ParseData.datastruct;
using System.Collections.Generic;

namespace GameAssist.Data.ParseData.VO.Other
{
    public class SM_CountryFlag_Start
    {
        public int alliance { get; set; }
        public List<int> attackCountries { get; set; }
        public MyLong startTime { get; set; }
        public int target { get; set; }
    }
}
