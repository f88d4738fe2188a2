/*
 * Carries one string id and nothing else; every member is a plain auto-property.
 */
using GameAssist.Data.ParseData.datastruct;

namespace GameAssist.Data.ParseData.VO.Boss
{
    public class CM_Enter_Copy
    {
        public string id { get; set; }
    }
}
