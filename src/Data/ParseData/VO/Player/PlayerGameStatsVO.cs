/*
 * Holds one map, stats, from string keys to MyLong values.
 */
using GameAssist.Data.ParseData.datastruct;
using System.Collections.Generic;

namespace GameAssist.Data.ParseData.VO.Player
{
    public class PlayerGameStatsVO
    {
        public Dictionary<string, MyLong> stats { get; set; }
    }
}
