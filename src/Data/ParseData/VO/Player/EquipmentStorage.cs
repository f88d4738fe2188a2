/*
 * Holds the equipments list of PackItems plus integer smeltLevel and smeltValue.
 */
using System.Collections.Generic;

namespace GameAssist.Data.ParseData.VO.Player
{
    public class EquipmentStorage
    {
        public List<PackItems> equipments { get; set; }
        public int smeltLevel { get; set; }
        public int smeltValue { get; set; }
    }
}
