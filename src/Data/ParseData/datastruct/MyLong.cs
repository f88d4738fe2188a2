/*
 * A 64-bit value held as two unsigned 32-bit halves, low and high, as the wire codecs use it.
 * Every operation returns a new MyLong and leaves its operands unchanged. shiftRight keeps the
 * sign bit and shiftRightNo fills with zeros.
 */
namespace GameAssist.Data.ParseData.datastruct
{
    public class MyLong
    {
        /// <summary>
        /// 0
        /// </summary>
        public static readonly MyLong ZERO = new MyLong(0, 0);

        /// <summary>
        /// All 64 bits set, which is -1.
        /// </summary>
        public static readonly MyLong SIGN = new MyLong(0xFFFFFFFF, 0xFFFFFFFF);

        /// <summary>
        /// Every bit above the low seven; a value masked with it is zero when it fits in one
        /// varint byte.
        /// </summary>
        public static readonly MyLong MARK = new MyLong(0xFFFFFF80, 0xFFFFFFFF);

        public MyLong(uint low, uint high)
        {
            this.low = low;
            this.high = high;
        }

        /// <summary>
        /// 低32位
        /// </summary>
        public uint low { get; set; }

        /// <summary>
        /// 高32位
        /// </summary>
        public uint high { get; set; }

        /// <summary>
        /// The lowest eight bits.
        /// </summary>
        public uint byteValue()
        {
            return low & 0xFF;
        }

        public MyLong and(MyLong value)
        {
            return new MyLong(low & value.low, high & value.high);
        }

        public MyLong or(MyLong value)
        {
            return new MyLong(low | value.low, high | value.high);
        }

        public MyLong xor(MyLong value)
        {
            return new MyLong(low ^ value.low, high ^ value.high);
        }

        public bool equal(MyLong value)
        {
            return low == value.low && high == value.high;
        }

        public MyLong shiftLeft(uint count)
        {
            return FromBits((ulong)toNum() << (int)count);
        }

        public MyLong shiftRight(uint count)
        {
            return FromBits((ulong)(toNum() >> (int)count));
        }

        public MyLong shiftRightNo(uint count)
        {
            return FromBits((ulong)toNum() >> (int)count);
        }

        /// <summary>
        /// The two halves as one signed long, high first.
        /// </summary>
        public long toNum()
        {
            return (long)((ulong)high << 32 | low);
        }

        private static MyLong FromBits(ulong bits)
        {
            return new MyLong((uint)bits, (uint)(bits >> 32));
        }
    }
}
