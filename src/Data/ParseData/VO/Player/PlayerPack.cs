/*
 * Describes an inventory with a PackItems list, integer size and state, enhanceLuckPoints keyed by
 * string, and an untyped enhanceLuckTime.
 */
using System.Collections.Generic;

namespace GameAssist.Data.ParseData.VO.Player
{
    public class PlayerPack
    {
        public Dictionary<string, int> enhanceLuckPoints { get; set; }
        public object enhanceLuckTime { get; set; }
        public List<PackItems> items { get; set; }
        public int size { get; set; }
        public int state { get; set; }
    }
}
