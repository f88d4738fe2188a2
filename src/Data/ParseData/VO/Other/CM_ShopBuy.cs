/*
 * Carries a string id and an integer purchase count.
 */
namespace GameAssist.Data.ParseData.VO.Other
{
    public class CM_ShopBuy
    {
        public int count { get; set; }
        public string id { get; set; }
    }
}
