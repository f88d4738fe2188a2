/*
 * Holds two string-keyed maps of MyLong amounts: currencies and totalCurrencies.
 */
using System.Collections.Generic;
using GameAssist.Data.ParseData.datastruct;

namespace GameAssist.Data.ParseData.VO.Player
{
    public class PurseVO
    {
        public Dictionary<string, MyLong> currencies { get; set; }
        public Dictionary<string, MyLong> totalCurrencies { get; set; }
    }
}
