/*
 * Holds an integer openType and a MyLong endTime for one country quest.
 */
using GameAssist.Data.ParseData.datastruct;

namespace GameAssist.Data.ParseData.VO.Quest
{
    public class SM_Country_QuestOpen
    {
        public MyLong endTime { get; set; }
        public int openType { get; set; }
    }
}
