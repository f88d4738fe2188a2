/*
 * One stat row with a string type, a 64-bit valueA and an integer moduleKey.
 */
namespace GameAssist.Data.ParseData.VO.Resource
{
    public class Stat
    {
        public int moduleKey { get; set; }
        public string type { get; set; }
        public long valueA { get; set; }
    }
}
