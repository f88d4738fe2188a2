/*
 * Holds beenRob and beenNotifyFail flags, lorryCount and robCount, a MyLong lastRefreshTime, and
 * currentLorry, reward and selectLorrys as untyped objects.
 */
using GameAssist.Data.ParseData.datastruct;

namespace GameAssist.Data.ParseData.VO.Player
{
    public class ExpressVO
    {
        public bool beenNotifyFail { get; set; }
        public bool beenRob { get; set; }
        public object currentLorry { get; set; }
        public MyLong lastRefreshTime { get; set; }
        public int lorryCount { get; set; }
        public object reward { get; set; }
        public int robCount { get; set; }
        public object selectLorrys { get; set; }
    }
}
