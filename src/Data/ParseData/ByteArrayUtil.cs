/*
 * Reads and writes integers in a GameByteArray, choosing between a compact form and a fixed-width
 * big-endian form through the static compress flag. In compact mode a signed value is first
 * zigzag-mapped so that small negative numbers become small unsigned ones. The result is then
 * written as a base-128 varint: seven data bits per byte, with the high bit set on every byte
 * except the last. Reading undoes the two steps in reverse order. 32-bit values use plain int
 * arithmetic and 64-bit values go through MyLong methods. Writer and reader must agree on
 * compress, because nothing on the wire marks which encoding was used.
 */
using GameAssist.Data.ParseData.datastruct;

namespace GameAssist.Data.ParseData
{
    public class ByteArrayUtil
    {
        /// <summary>
        /// Fixed to true here, so every public read and write takes the varint branch; the
        /// fixed-width branches run only if this field is changed.
        /// </summary>
        private static bool compress = true;

        public static void writeLong(GameByteArray buffer, MyLong value)
        {
            if (compress)
            {
                // Zigzag first, so that a small negative value such as -1 becomes 1 and takes one
                // byte instead of ten.
                ByteArrayUtil.writeRawVarint64(buffer, ByteArrayUtil.encodeZigZag64(value));
            }
            else
            {
                DataParser.writeLong(buffer, value);
            }
        }

        public static void writeRawVarint64(GameByteArray buffer, MyLong value)
        {
            // Each pass emits the low seven bits of value. When value masked with MyLong.MARK is
            // zero, that byte is written without the continuation bit and the loop ends.
            while (true)
            {
                uint lowByte = value.byteValue();
                if ((value.and(MyLong.MARK)).equal(MyLong.ZERO))
                {
                    ByteArrayUtil.writeRawByte(buffer, lowByte);
                    return;
                }
                // Keeps the low seven bits and sets bit 7 to tell the reader another byte follows,
                // then moves on to the next seven bits with shiftRightNo.
                ByteArrayUtil.writeRawByte(buffer, lowByte & 127 | 128);
                value = value.shiftRightNo(7);
            }
        }

        public static MyLong encodeZigZag64(MyLong value)
        {
            // Built the same way as encodeZigZag32, using MyLong shift and xor on a 64-bit value.
            MyLong shifted = value.shiftLeft(1);
            MyLong sign = value.shiftRight(63);
            return shifted.xor(sign);
        }

        public static void writeInt(GameByteArray buffer, int value)
        {
            if (compress)
            {
                ByteArrayUtil.writeRawVarint32(buffer, ByteArrayUtil.encodeZigZag32(value));
            }
            else
            {
                buffer.WriteInt(value);
            }
        }

        /// <summary>
        /// Example: 300 is written as 0xAC (low seven bits 0x2C plus the continuation bit), then
        /// 300 &gt;&gt; 7 = 2 is written as 0x02. Working on a uint makes the shift logical, so a
        /// negative int always takes five bytes: -1 becomes FF FF FF FF 0F.
        /// </summary>
        public static void writeRawVarint32(GameByteArray buffer, int value)
        {
            uint bits = (uint)value;
            while (true)
            {
                if ((bits & -128) == 0)
                {
                    ByteArrayUtil.writeRawByte(buffer, bits);
                    return;
                }
                ByteArrayUtil.writeRawByte(buffer, bits & 127 | 128);
                bits = bits >> 7;
            }
        }

        /// <summary>
        /// Narrows to the int that GameByteArray.WriteByte expects; callers pass values already
        /// limited to 0–255.
        /// </summary>
        private static void writeRawByte(GameByteArray buffer, uint value)
        {
            buffer.WriteByte((int)value);
            return;
        }

        public static int encodeZigZag32(int value)
        {
            // Maps 0, -1, 1, -2 to 0, 1, 2, 3. For -1: -1 << 1 = -2, -1 >> 31 = -1 (arithmetic
            // shift), and -2 ^ -1 = 1.
            return value << 1 ^ value >> 31;
        }

        public static int readInt(GameByteArray buffer)
        {
            if (compress)
            {
                return decodeZigZag32(readRawVarint32(buffer));
            }
            return buffer.ReadInt();
        }

        public static int decodeZigZag32(int value)
        {
            // Example: 3 >> 1 = 1 and -(3 & 1) = -1, so the result is 1 ^ -1 = -2; for 2 the mask
            // is 0 and the result is 1.
            uint bits = (uint)value;
            uint shifted = bits >> 1;
            int mask = -(value & 1);
            return (int)(shifted ^ mask);
        }

        /// <summary>
        /// ReadByte returns sbyte, so a byte with its high bit set comes back negative; each &gt;=
        /// 0 test therefore marks the final byte. Every earlier byte adds its low seven bits at
        /// offsets 0, 7, 14 and 21. Example: 0xAC then 0x02 gives 0x2C | 2 &lt;&lt; 7 = 300.
        /// </summary>
        private static int readRawVarint32(GameByteArray buffer)
        {
            int current = 0;
            int result = 0;
            int skipped = 0;
            current = buffer.ReadByte();
            if (current >= 0)
            {
                return current;
            }
            result = current & 127;
            if ((current = buffer.ReadByte()) >= 0)
            {
                result = result | current << 7;
                return result;
            }
            result = result | (current & 127) << 7;
            if ((current = buffer.ReadByte()) >= 0)
            {
                result = result | current << 14;
                return result;
            }
            result = result | (current & 127) << 14;
            if ((current = buffer.ReadByte()) >= 0)
            {
                result = result | current << 21;
                return result;
            }
            result = result | (current & 127) << 21;
            // The fifth byte is shifted by 28, so only its low four bits fit in the int.
            result = result | (current = buffer.ReadByte()) << 28;
            // If the fifth byte still has its high bit set, up to five more bytes are read and
            // dropped, so the position ends after the varint; they do not change the result.
            if (current < 0)
            {
                skipped = 0;
                while (skipped < 5)
                {
                    if ((current = buffer.ReadByte()) >= 0)
                    {
                        return result;
                    }
                    skipped = skipped + 1;
                }
            }
            return result;
        }

        /// <summary>
        /// The low bit of low selects MyLong.SIGN or MyLong.ZERO as the xor mask, reversing
        /// encodeZigZag64.
        /// </summary>
        public static MyLong decodeZigZag64(MyLong value)
        {
            MyLong shifted = value.shiftRightNo(1);
            MyLong mask = (value.low & 1) != 0 ? (MyLong.SIGN) : (MyLong.ZERO);
            return shifted.xor(mask);
        }

        public static MyLong readLong(GameByteArray buffer)
        {
            if (compress)
            {
                return decodeZigZag64(readRawVarint64(buffer));
            }
            return DataParser.readLong(buffer);
        }

        /// <summary>
        /// Each byte's low seven bits are ORed in at offsets 0, 7, 14 and so on, stopping at the
        /// first byte whose bit 7 is clear. Masking with 127 and 128 works on the sign-extended
        /// sbyte because only the low bits are tested. At most ten bytes are read before the offset
        /// reaches 64.
        /// </summary>
        public static MyLong readRawVarint64(GameByteArray buffer)
        {
            int current = 0;
            MyLong part = null;
            int shift = 0;
            MyLong result = new MyLong(0, 0);
            while (shift < 64)
            {
                current = buffer.ReadByte();
                int bits = current & 127;
                part = new MyLong((uint)bits, 0);
                part = part.shiftLeft((uint)shift);
                result = result.or(part);
                if ((current & 128) == 0)
                {
                    return result;
                }
                shift = shift + 7;
            }
            return result;
        }
    }
}
