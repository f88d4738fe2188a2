/*
 * Holds appLevel and level, nowBlessValue, an open flag, and the MyLong times buffEndTime and
 * clearTime.
 */
using GameAssist.Data.ParseData.datastruct;

namespace GameAssist.Data.ParseData.VO.Player
{
    public class ArtifactVO
    {
        public int appLevel { get; set; }
        public MyLong buffEndTime { get; set; }
        public MyLong clearTime { get; set; }
        public int level { get; set; }
        public int nowBlessValue { get; set; }
        public bool open { get; set; }
    }
}
