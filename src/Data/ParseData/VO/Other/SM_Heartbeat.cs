/*
 * Carries one MyLong time value with each heartbeat message.
 */
using GameAssist.Data.ParseData.datastruct;

namespace GameAssist.Data.ParseData.VO.Other
{
    public class SM_Heartbeat
    {
        public MyLong time { get; set; }
    }
}
