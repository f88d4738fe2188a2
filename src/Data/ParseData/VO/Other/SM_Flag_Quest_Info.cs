/*
 * Declares no members, so an instance carries no data of its own.
 */
namespace GameAssist.Data.ParseData.VO.Other
{
    public class SM_Flag_Quest_Info
    {
    }
}
