/*
 * Transport entry with an integer id, a destination given by targetMapId, targetX and targetY, and
 * string lists of conditionId and actionId.
 */
using System.Collections.Generic;

namespace GameAssist.Data.ParseData.VO.Resource
{
    public class PlayerTransportRes
    {
        public int targetY { get; set; }
        public List<string> actionId { get; set; }
        public List<string> conditionId { get; set; }
        public int targetX { get; set; }
        public int targetMapId { get; set; }
        public int id { get; set; }
    }
}
