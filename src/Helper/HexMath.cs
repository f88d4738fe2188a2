/*
 * Turns integers into fixed-width big-endian hex strings and hex strings into bytes, the two steps
 * GameByteArray's typed writes take. The width follows the argument type: four digits for a
 * ushort, eight for an int and sixteen for a long; negative values come out in two's complement.
 */
using System;

namespace GameAssist.Helper
{
    public class HexMath
    {
        public static string Int2Hex(ushort value)
        {
            return value.ToString("X4");
        }

        public static string Int2Hex(int value)
        {
            return value.ToString("X8");
        }

        public static string Int2Hex(long value)
        {
            return value.ToString("X16");
        }

        /// <summary>
        /// Each pair of digits becomes one byte, in order, so "01FF" gives 01 FF.
        /// </summary>
        public static byte[] hex2Bytes(string hex)
        {
            byte[] bytes = new byte[hex.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            }
            return bytes;
        }
    }
}
