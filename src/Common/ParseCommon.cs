/*
 * Lenient conversions of loosely typed values.
 */
using System;
using System.Globalization;

namespace GameAssist.Common
{
    public class ParseCommon
    {
        /// <summary>
        /// The value's text read as an int; null or text that is not a whole number gives 0.
        /// </summary>
        public static int IntParse(object value)
        {
            int result;
            int.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture), out result);
            return result;
        }
    }
}
