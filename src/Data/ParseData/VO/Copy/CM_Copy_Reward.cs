/*
 * Carries one string id and no other field.
 */
namespace GameAssist.Data.ParseData.VO.Copy
{
    public class CM_Copy_Reward
    {
        public string id { get; set; }
    }
}
