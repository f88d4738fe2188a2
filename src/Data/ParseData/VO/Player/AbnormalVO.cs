/*
 * Pairs a list of integer abnormals with a list of Effects entries.
 */
using System.Collections.Generic;

namespace GameAssist.Data.ParseData.VO.Player
{
    public class AbnormalVO
    {
        public List<int> abnormals { get; set; }
        public List<Effects> effects { get; set; }
    }
}
