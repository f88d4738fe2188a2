/*
 * Keeps history in string-keyed maps: enter and complete counts, overall and for today,
 * lastEnterTime as MyLong, and a MyProperty map to MyLong values. Ladder progress is held in
 * ladderCompleteIndex, ladderHisCompleteIndex, ladderResetCount and the ladderRewarded list.
 * bossRewarded, buyCounts and copyInfo stay untyped.
 */
using System.Collections.Generic;
using GameAssist.Data.ParseData.datastruct;

namespace GameAssist.Data.ParseData.VO.Player
{
    public class CopyHistoryVO
    {
        public List<object> bossRewarded { get; set; }
        public object buyCounts { get; set; }
        public Dictionary<string, int> completeHistory { get; set; }
        public Dictionary<string, MyLong> MyProperty { get; set; }
        public object copyInfo { get; set; }
        public Dictionary<string, int> enterHistory { get; set; }
        public int ladderCompleteIndex { get; set; }
        public int ladderHisCompleteIndex { get; set; }
        public int ladderResetCount { get; set; }
        public List<string> ladderRewarded { get; set; }
        public Dictionary<string, MyLong> lastEnterTime { get; set; }
        public Dictionary<string, int> todayCompleteHistory { get; set; }
        public Dictionary<string, int> todayEnterHistory { get; set; }
    }
}
