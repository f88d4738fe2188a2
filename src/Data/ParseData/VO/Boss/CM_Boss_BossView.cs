/*
 * Carries a single integer, group, as the whole body of this message.
 */
using GameAssist.Data.ParseData.datastruct;

namespace GameAssist.Data.ParseData.VO.Boss
{
    public class CM_Boss_BossView
    {
        public int group { get; set; }
    }
}
