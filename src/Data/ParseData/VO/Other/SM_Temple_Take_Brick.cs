/*
 * Carries a single string id and no other field.
 */
namespace GameAssist.Data.ParseData.VO.Other
{
    public class SM_Temple_Take_Brick
    {
        public string id { get; set; }
    }
}
