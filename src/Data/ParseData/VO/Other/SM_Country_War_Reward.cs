/*
 * Holds countryValue, leftCount, lost and type as integers, with reward left as an untyped object.
 */
namespace GameAssist.Data.ParseData.VO.Other
{
    public class SM_Country_War_Reward
    {
        public int countryValue { get; set; }
        public int leftCount { get; set; }
        public int lost { get; set; }
        public object reward { get; set; }
        public int type { get; set; }
    }
}
