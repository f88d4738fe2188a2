/*
 * Holds three string-keyed maps: countryNpcHpMap to bool flags, deadTime to MyLong times and
 * hiterCountry to integer country values.
 */
using GameAssist.Data.ParseData.datastruct;
using System.Collections.Generic;

namespace GameAssist.Data.ParseData.VO.Other
{
    public class SM_Country_Open_Diplomacy
    {
        public Dictionary<string, bool> countryNpcHpMap { get; set; }
        public Dictionary<string, MyLong> deadTime { get; set; }
        public Dictionary<string, int> hiterCountry { get; set; }
    }
}
