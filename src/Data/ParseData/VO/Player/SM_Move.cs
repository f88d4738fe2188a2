/*
 * Holds a moving object's MyLong objId, its moveType, x and y, and roads, a list of packed step
 * codes in the form that MapUnitInfo.calServerDirToWorldPos decodes.
 */
using GameAssist.Data.ParseData.datastruct;
using System.Collections.Generic;

namespace GameAssist.Data.ParseData.VO.Player
{
    public class SM_Move
    {
        public int moveType { get; set; }
        public MyLong objId { get; set; }
        public List<int> roads { get; set; }
        public int x { get; set; }
        public int y { get; set; }
    }
}
