/*
 * Describes one window icon with id, folderName, belongsFolderId, styleClass and tipsI18nId
 * strings, a row and column, integer type and shine, and a list of conditionIds. plaintMark,
 * bigIcon and removeConditionIds are kept as untyped objects.
 */
using System.Collections.Generic;

namespace GameAssist.Data.ParseData.VO.Resource
{
    public class WindowIco
    {
        public List<string> conditionIds { get; set; }
        public string belongsFolderId { get; set; }
        public int column { get; set; }
        public string folderName { get; set; }
        public int shine { get; set; }
        public object plaintMark { get; set; }
        public int row { get; set; }
        public object bigIcon { get; set; }
        public int type { get; set; }
        public string tipsI18nId { get; set; }
        public string styleClass { get; set; }
        public object removeConditionIds { get; set; }
        public string id { get; set; }
    }
}
