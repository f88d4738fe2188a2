/*
 * Holds a name, a position given by mapId with x and y, and a MyLong time.
 */
using GameAssist.Data.ParseData.datastruct;

namespace GameAssist.Data.ParseData.VO.Other
{
    public class SM_Gang_Ask_Help
    {
        public int mapId { get; set; }
        public string name { get; set; }
        public MyLong time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
    }
}
