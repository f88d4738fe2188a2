/*
 * Carries selectLorry, a list of integers, as its only field.
 */
using System.Collections.Generic;

namespace GameAssist.Data.ParseData.VO.Other
{
    public class SM_Express_Reset
    {
        public List<int> selectLorry { get; set; }
    }
}
