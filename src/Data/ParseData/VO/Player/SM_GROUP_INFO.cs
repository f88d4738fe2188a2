/*
 * Declares no members, so an instance carries no data.
 */
namespace GameAssist.Data.ParseData.VO.Player
{
    public class SM_GROUP_INFO
    {
    }
}
