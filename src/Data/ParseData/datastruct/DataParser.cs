/*
 * Fixed-width codec for a MyLong, used by ByteArrayUtil when compression is off. It uses eight
 * bytes in big-endian order: the four bytes of high first, then the four bytes of low, most
 * significant byte first in each group.
 */
namespace GameAssist.Data.ParseData.datastruct
{
    public class DataParser
    {
        public static MyLong readLong(GameByteArray buffer)
        {
            int i = 0;
            int mask = 0;
            int part;
            MyLong result = new MyLong(0, 0);
            // With fewer than eight unread bytes it returns zero and consumes nothing.
            if (buffer.bytesAvailable < 8)
            {
                return result;
            }
            int high = 0;
            int low = 0;
            for (i = 0; i < 4; i++)
            {
                part = buffer.ReadByte();
                // ReadByte sign-extends, so the mask removes the extra one bits before the OR.
                // Example: 0xFF is read as -1, and for i = 3 the masked part is -1 & 255 = 255.
                part <<= (3 - i) * 8;
                mask = 255 << ((3 - i) * 8);
                part = (part & mask);
                high = high | part;
            }
            for (i = 0; i < 4; i++)
            {
                part = buffer.ReadByte();
                part <<= (3 - i) * 8;
                mask = 255 << ((3 - i) * 8);
                part = (part & mask);
                low = low | part;
            }

            result.high = (uint)high;
            result.low = (uint)low;
            return result;
        }

        public static void writeLong(GameByteArray buffer, MyLong value)
        {
            int i = 0;
            uint mask = 0;
            uint part = 0;
            for(i=0;i<4;i++)
            {
                // The mask picks byte 3 - i of high, so i = 0 writes bits 24–31. 255 << 24
                // is negative as an int, and the cast turns it into 0xFF000000.
                mask = (uint)(255<<(3-i)*8);
                part = (value.high&mask);
                part = (part >> (3 - i) * 8);
                buffer.WriteByte((int)part);
            }
            
            for (i = 0; i < 4; i++)
            {
                mask = (uint)(255 << (3 - i) * 8);
                part = (value.low & mask);
                part = (part >> (3 - i) * 8);
                buffer.WriteByte((int)part);
            }
        }
    }
}
