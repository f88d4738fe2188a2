/*
 * Static module entry with id, name, type, dec, tips and guideArrowId strings, a list of
 * conditionIds, and bool flags isMilitary, isAccept and isGuide. isSkip, isOpenModule and
 * discarded are kept as untyped objects.
 */
using System.Collections.Generic;

namespace GameAssist.Data.ParseData.VO.Resource
{
    public class ModuleOpen
    {
        public object isSkip { get; set; }

        public List<string> conditionIds
        {
            get;
            set;
        }
        public object isOpenModule { get; set; }
        public string type { get; set; }
        public bool isMilitary { get; set; }
        public string dec { get; set; }
        public bool isAccept { get; set; }
        public string tips { get; set; }

        public string name
        {
            get;
            set;
        }
        public object discarded { get; set; }
        public bool isGuide { get; set; }
        public string id { get; set; }
        public string guideArrowId { get; set; }
    }
}
