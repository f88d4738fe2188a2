/*
 * Carries x, y and a roads list of packed step codes, matching the fields of SM_Move.
 */
using System.Collections.Generic;

namespace GameAssist.Data.ParseData.VO.Player
{
    public class CM_Move
    {
        public List<int> roads { get; set; }
        public int x { get; set; }
        public int y { get; set; }
    }
}
