/*
 * Holds two integers, count and country, for one temple quest message.
 */
namespace GameAssist.Data.ParseData.VO.Other
{
    public class SM_Temple_AccpetQuest
    {
        public int count { get; set; }
        public int country { get; set; }
    }
}
