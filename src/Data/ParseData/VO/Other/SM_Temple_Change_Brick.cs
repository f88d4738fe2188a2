/*
 * Carries a string id together with a useGold flag.
 */
namespace GameAssist.Data.ParseData.VO.Other
{
    public class SM_Temple_Change_Brick
    {
        public string id { get; set; }
        public bool useGold { get; set; }
    }
}
