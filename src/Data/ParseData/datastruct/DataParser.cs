/*
 * Fixed-width codec for a MyLong, used by ByteArrayUtil when compression is off. It uses eight
 * bytes in big-endian order: the four bytes of high first, then the four bytes of low, most
 * significant byte first in each group.
 */
namespace GameAssist.Data.ParseData.datastruct
{
    public class DataParser
    {
        public static MyLong readLong(GameByteArray arg1)
        {
            int i = 0;
            int m = 0;
            int k;
            MyLong l = new MyLong(0, 0);
            // With fewer than eight unread bytes it returns zero and consumes nothing.
            if (arg1.bytesAvailable < 8)
            {
                return l;
            }
            int x = 0;
            int mx = 0;
            for (i = 0; i < 4; i++)
            {
                k = arg1.ReadByte();
                // ReadByte sign-extends, so the mask m removes the extra one bits before the OR.
                // Example: 0xFF is read as -1, and for i = 3 the result is -1 & 255 = 255.
                k <<= (3 - i) * 8;
                m = 255 << ((3 - i) * 8);
                k = (k & m);
                x = x | k;
            }
            for (i = 0; i < 4; i++)
            {
                k = arg1.ReadByte();
                k <<= (3 - i) * 8;
                m = 255 << ((3 - i) * 8);
                k = (k & m);
                mx = mx | k;
            }

            l.high = (uint)x;
            l.low = (uint)mx;
            return l;
        }

        public static void writeLong(GameByteArray arg1, MyLong arg2)
        {
            int loc3 = 0;
            uint loc4 = 0;
            uint loc5 = 0;
            for(loc3=0;loc3<4;loc3++)
            {
                // The mask picks byte 3 - loc3 of high, so loc3 = 0 writes bits 24–31. 255 << 24
                // is negative as an int, and the cast turns it into 0xFF000000.
                loc4 = (uint)(255<<(3-loc3)*8);
                loc5 = (arg2.high&loc4);
				loc5=(loc5>>(3 - loc3) * 8);
                arg1.WriteByte((int)loc5);
            }
            
            for (loc3 = 0; loc3 < 4; loc3++)
            {
                loc4 = (uint)(255 << (3 - loc3) * 8);
                loc5 = (arg2.low & loc4);
                loc5 = (loc5 >> (3 - loc3) * 8);
                arg1.WriteByte((int)loc5);
            }
        }
    }
}
