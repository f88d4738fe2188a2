/*
 * Holds a single list of integers named shoeId.
 */
using System.Collections.Generic;

namespace GameAssist.Data.ParseData.VO.Resource
{
    public class QuestHangUpRes
    {
        public List<int> shoeId { get; set; }
    }
}
