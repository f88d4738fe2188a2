/*
 * Carries one integer, addExp, as the whole message.
 */
namespace GameAssist.Data.ParseData.VO.Other
{
    public class SM_Warship_Add_Exp
    {
        public int addExp { get; set; }
    }
}
