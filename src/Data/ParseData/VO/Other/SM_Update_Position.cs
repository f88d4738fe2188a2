/*
 * Holds an instance number, a mapId and an x, y position as plain integers.
 */
namespace GameAssist.Data.ParseData.VO.Other
{
    public class SM_Update_Position
    {
        public int instance { get; set; }
        public int mapId { get; set; }
        public int x { get; set; }
        public int y { get; set; }
    }
}
