/*
 * Static town entry with string id and cityType, integer mapId, rank and sort, a challengeMaxMin
 * value, and the feats values featsPerMin, baseFeatsPerMin, featsProduceMinLimit, featsCalcRate
 * and baseFeatsCalcRate.
 */
namespace GameAssist.Data.ParseData.VO.Resource
{
    public class TownRes
    {
        public int challengeMaxMin { get; set; }
        public string cityType { get; set; }
        public int featsPerMin { get; set; }
        public string id { get; set; }

        public int baseFeatsPerMin { get; set; }

        public int rank { get; set; }

        public int sort { get; set; }

        public int mapId { get; set; }

        public int featsProduceMinLimit { get; set; }

        public int featsCalcRate { get; set; }

        public int baseFeatsCalcRate { get; set; }
    }
}
