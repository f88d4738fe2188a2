/*
 * Maps string keys to BossView entries, each with an id, level, spawnId and status. An entry's
 * LeftTime turns its lastRefreshTime into a countdown against MainForm's current server time.
 */
using GameAssist.Data.ParseData.datastruct;
using System.Collections.Generic;
using System;

namespace GameAssist.Data.ParseData.VO.Boss
{
    public class SM_Boss_BossView
    {
        public Dictionary<string, BossView> bossViews { get; set; }
    }

    public class BossView
    {
        public string id { get; set; }
        public MyLong lastRefreshTime { get; set; }
        public int level { get; set; }
        public string spawnId { get; set; }
        public int status { get; set; }
        public TimeSpan LeftTime
        {
            get
            {
                // The difference is read as milliseconds, so a refresh time of 65000 and a server
                // time of 5000 give one minute. Once the refresh time has passed, the span is
                // negative.
                long leftTime = lastRefreshTime.toNum() - MainForm.Instance.ServerTime;
                return TimeSpan.FromMilliseconds(leftTime);
            }
        }

    }
}
