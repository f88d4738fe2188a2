/*
 * One entry of the quest table that JsonParse.GetListQuestVO reads; no field of it is read.
 */
namespace GameAssist.Data.ParseData.VO.Resource
{
    public class QuestVO
    {
    }
}
