/*
 * Maps string keys in openeds to bool flags, with loginOpeneds left untyped.
 */
using System.Collections.Generic;

namespace GameAssist.Data.ParseData.VO.Player
{
    public class ModuleOpenVO
    {
        public object loginOpeneds { get; set; }
        public Dictionary<string, bool> openeds { get; set; }
    }
}
