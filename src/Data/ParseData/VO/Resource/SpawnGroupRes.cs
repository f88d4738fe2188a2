/*
 * A spawn group id with an x, y position on the map named by the string mapId.
 */
namespace GameAssist.Data.ParseData.VO.Resource
{
    public class SpawnGroupRes
    {
        public string id { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string mapId { get; set; }
    }
}
