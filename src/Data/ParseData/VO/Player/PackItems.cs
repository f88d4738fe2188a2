/*
 * Describes one inventory entry by its string key, MyLong objectId, integer size and state, and a
 * MyLong deprecatedTime.
 */
using GameAssist.Data.ParseData.datastruct;

namespace GameAssist.Data.ParseData.VO.Player
{
    public class PackItems
    {
        public MyLong deprecatedTime { get; set; }
        public string key { get; set; }
        public MyLong objectId { get; set; }
        public int size { get; set; }
        public int state { get; set; }
    }
}
