/*
 * Pairs an integer country with an integer value; there are no other fields.
 */
namespace GameAssist.Data.ParseData.VO.Other
{
    public class SM_Country_Close_Event
    {
        public int country { get; set; }
        public int value { get; set; }
    }
}
