/*
 * Holds adult and open flags, a double rate, and the MyLong values onlineTime and unlineTime, with
 * names kept as spelled.
 */
using GameAssist.Data.ParseData.datastruct;

namespace GameAssist.Data.ParseData.VO.Player
{
    public class AddicationVO
    {
        public bool adult { get; set; }
        public MyLong onlineTime { get; set; }
        public bool open { get; set; }
        public double rate { get; set; }
        public MyLong unlineTime { get; set; }
    }
}
