/*
 * Carries one integer whose property name, avaliable, is kept exactly as spelled.
 */
namespace GameAssist.Data.ParseData.VO.Other
{
    public class SM_Exercise_Status
    {
        public int avaliable { get; set; }
    }
}
