/*
 * Carries one moduleId string naming the module the message refers to.
 */
using GameAssist.Data.ParseData.datastruct;

namespace GameAssist.Data.ParseData.VO.Module
{
    public class CM_Query_Module_Status
    {
        public string moduleId { get; set; }
    }
}
