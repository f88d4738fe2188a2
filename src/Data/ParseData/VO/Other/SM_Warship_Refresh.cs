/*
 * Carries one integer, currentSelect, as the whole message.
 */
namespace GameAssist.Data.ParseData.VO.Other
{
    public class SM_Warship_Refresh
    {
        public int currentSelect { get; set; }
    }
}
