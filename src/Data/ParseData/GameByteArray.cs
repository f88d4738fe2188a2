/*
 * A growable byte buffer shared by all the codecs, with a write end (DataCount) and a separate
 * read cursor (Position). Writes append at DataCount and enlarge the array when needed. The typed
 * Write methods also move Position to DataCount, so Position must be moved back before written
 * data can be read. Reads advance Position and throw once they pass DataCount. Multi-byte reads
 * are big-endian and go through hex strings parsed by Convert. Clear(count) drops a prefix that
 * has already been consumed by moving the remaining bytes to the front.
 */
using GameAssist.Common;
using GameAssist.Helper;
using System;
using System.Text;
namespace GameAssist.Data.ParseData
{
    public class GameByteArray
    {
        /// <summary>
        /// Capacity can exceed DataCount; bytes past DataCount are not data.
        /// </summary>
        public byte[] Buffer { get; set; }


        /// <summary>
        /// 数据已经存储的长度
        /// </summary>
        public int DataCount { get; set; }

        /// <summary>
        /// 当前可读取的数据量
        /// </summary>
        public int bytesAvailable
        {
            get
            {
                return DataCount - Position;
            }
        }

        /// <summary>
        /// 当前数据读取的位置
        /// </summary>
        public int Position { get; set; }


        /// <summary>
        /// Position starts at 0 by default.
        /// </summary>
        public GameByteArray(int bufferSize)
        {
            DataCount = 0;
            this.Buffer = new byte[bufferSize];
        }

        /// <summary>
        /// 获取数据缓冲区中，已存储的数据长度，
        /// </summary>
        /// <returns></returns>
        public int GetDataCount()
        {
            return DataCount;
        }

        /// <summary>
        /// 获取缓存区剩余容量
        /// </summary>
        /// <returns></returns>
        public int GetReserveCount()
        {
            return Buffer.Length - DataCount;
        }

        /// <summary>
        /// 清空数据
        /// </summary>
        public void Clear()
        {
            // Only DataCount is reset; Position is left unchanged.
            DataCount = 0;
        }

        /// <summary>
        /// 清空数据
        /// </summary>
        /// <param name="count">要清除的数据长度</param>
        public void Clear(int count)
        {
            if (count >= DataCount)
            {
                DataCount = 0;
                Position = 0;
                return;
            }
            // Example: with DataCount 10 and count 4, bytes 4–9 move to 0–5 and DataCount becomes
            // 6. A Position of 7 becomes 3, and a Position of 2 becomes 0.
            for (int i = 0; i < DataCount - count; i++)
            {
                Buffer[i] = Buffer[count + i];
            }
            DataCount -= count;
            if (count >= Position)
            {
                Position = 0;
            }
            else if (count < Position)
            {
                Position -= count;
            }
        }

        /// <summary>
        /// 设置数据缓冲区的大小
        /// </summary>
        /// <param name="size"></param>
        public void SetBufferSize(int size)
        {
            // Only grows the array, keeping the first DataCount bytes; a smaller size has no
            // effect.
            if (Buffer.Length < size)
            {
                byte[] newArr = new byte[size];
                Array.Copy(Buffer, 0, newArr, 0, DataCount);
                Buffer = newArr;
            }
        }

        /// <summary>
        /// 重设数据缓冲区的大小
        /// </summary>
        /// <param name="size"></param>
        public void ReSetBufferSize(int size)
        {
            // Discards all contents; Position is not reset.
            Buffer = new byte[size];
            DataCount = 0;
        }

        /// <summary>
        /// 写入数据到缓存区
        /// </summary>
        /// <param name="buffer"></param>
        /// <param name="offset"></param>
        /// <param name="count">长度</param>
        public void WriteBuffer(byte[] buffer, int offset, int count)
        {
            // 缓冲区剩的数据足够存放新加的数据
            if (GetReserveCount() >= count)
            {
                Array.Copy(buffer, offset, this.Buffer, DataCount, count);
                DataCount += count;
                return;
            }

            // 新的 缓冲区  = 旧缓冲区的大小 + 当前要存的-缓冲区剩余的
            int tempSize = Buffer.Length + count - GetReserveCount();
            byte[] tempArr = new byte[tempSize];
            Array.Copy(this.Buffer, 0, tempArr, 0, DataCount);
            Array.Copy(buffer, offset, tempArr, DataCount, count);
            DataCount += count;
            Buffer = tempArr;
        }

        /// <summary>
        /// 写入数据到缓存区
        /// </summary>
        /// <param name="buffer"></param>
        public void WriteBuffer(byte[] buffer)
        {
            WriteBuffer(buffer, 0, buffer.Length);
        }

        public void WriteBufferChangePos(byte[] buffer)
        {
            WriteBuffer(buffer, 0, buffer.Length);
            // Moves the read cursor to the end, so nothing just written is counted in
            // bytesAvailable.
            this.Position = DataCount;
        }

        public void WriteBufferChangePos(byte[] buffer, int offset, int count)
        {
            WriteBuffer(buffer, offset, count);
            this.Position = DataCount;
        }
        public sbyte ReadByte()
        {

            int len = 1;
            // Returns sbyte, so stored values 128–255 come back negative; the varint readers
            // depend on this.
            if (Position < 0 || Position >= DataCount)
            {
                throw new IndexOutOfRangeException(string.Format("ReadByte out of range |DataCount:{0} Position:{1}", DataCount, Position));
            }
            sbyte myByte = (sbyte)Buffer[Position];
            Position += len;
            return myByte;
        }
        /// <summary>
        /// Four bytes become eight hex digits, and Convert.ToInt32 with base 16 reads them as two's
        /// complement, so FF FF FF FE gives -2.
        /// </summary>
        public int ReadInt()
        {
            int len = 4;
            var readBuff = TakeBytes(Position, len);
            string hexString = Bytes2Hex(readBuff);
            int value = Convert.ToInt32(hexString, 16);
            Position += len;
            return value;
        }

        /// <summary>
        /// Same method as ReadInt over two bytes, so FF FE gives -2.
        /// </summary>
        public short ReadShort()
        {
            int len = 2;
            var readBuff = TakeBytes(Position, len);
            string hexString = Bytes2Hex(readBuff);
            Int16 value = Convert.ToInt16(hexString, 16);
            Position += len;
            return value;
        }

        public Double ReadDouble()
        {
            int len = 8;
            var readBuff = TakeBytes(Position, len);
            string hexString = Bytes2Hex(readBuff);
            Int64 value = Convert.ToInt64(hexString, 16);
            Position += len;
            return BitConverter.Int64BitsToDouble(value);
        }

         public float ReadFloat()
        {

            int len = 4;
            var readBuff = TakeBytes(Position, len);
            string hexString = Bytes2Hex(readBuff);
            var value = Convert.ToInt32(hexString, 16);
            Position += len;
            return BitConverter.ToSingle(BitConverter.GetBytes(value), 0);
        }
        /// <summary>
        /// Decodes exactly length bytes as UTF-8; TakeBytes throws if fewer are left.
        /// </summary>
        public string ReadUTFBytes(int length)
        {
            int len = length;
            var readBuff = TakeBytes(Position, len);
            string value = Encoding.UTF8.GetString(readBuff);
            Position += len;
            return value;
        }
        /// <summary>
        /// start is an offset from Position. Bytes Position+start up to Position+start+length are
        /// appended to the target with WriteBuffer, which leaves the target's Position unchanged.
        /// Position then moves past both the skipped and the copied bytes.
        /// </summary>
        public void ReadBytes(GameByteArray TargetBuffManager, int start, int length)
        {
            if (TargetBuffManager == null)
            {
                throw new ArgumentException("参数错误，TargetBuffManager is null");
            }
            int endpos = start + length;
            if (endpos > this.bytesAvailable)
            {
                throw new ArgumentException(string.Format("参数错误，length > DataCount-(Position + start) |DataCount:{0} Position:{1} start:{2} length:{3}",
                    DataCount, Position, start, length
                    ));
            }

            var readBuff = TakeBytes(Position + start, length);
            TargetBuffManager.WriteBuffer(readBuff);

            Position += endpos;

        }

        public void ReadBytes(byte[] TargetArray, int start, int length)
        {
            int endpos = start + length;
            if (endpos > this.bytesAvailable)
            {
                throw new ArgumentException(string.Format("参数错误，length > DataCount-(Position + start) |DataCount:{0} Position:{1} start:{2} length:{3}",
                    DataCount, Position, start, length
                    ));
            }

            Array.Copy(TakeBytes(Position + start, length), TargetArray, length);

            Position += endpos;

        }

        /// <summary>
        /// 提取部分数据出来独立存放
        /// </summary>
        /// <param name="start"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        public byte[] TakeBytes(int start, int length)
        {
            // Comparing length with DataCount - start keeps the check from overflowing the way
            // start + length could. The returned array is a separate copy.
            if (start < 0 || length < 0 || start > DataCount || length > DataCount - start)
            {
                throw new ArgumentOutOfRangeException("length", string.Format("TakeBytes out of range |DataCount:{0} start:{1} length:{2}", DataCount, start, length));
            }
            byte[] tempBytes = new byte[length];
            Array.Copy(Buffer, start, tempBytes, 0, length);
            return tempBytes;
        }
        public void WriteShort(Int16 value)
        {
            UInt16 val = (UInt16)value;
            string hex = HexMath.Int2Hex(val);
            byte[] byts = HexMath.hex2Bytes(hex);
            WriteBufferChangePos(byts);
        }

        public void WriteInt(int value)
        {
            string hex = HexMath.Int2Hex(value);
            byte[] byts = HexMath.hex2Bytes(hex);
            WriteBufferChangePos(byts);
        }

        public void WriteLong(Int64 value)
        {
            string hex = HexMath.Int2Hex(value);
            byte[] byts = HexMath.hex2Bytes(hex);
            WriteBufferChangePos(byts);
        }

        /// <summary>
        /// Writes raw UTF-8 with no length prefix, so the reader must know the byte count to pass
        /// to ReadUTFBytes.
        /// </summary>
        public void WriteString(string value)
        {
            byte[] byts = Encoding.UTF8.GetBytes(value);
            WriteBufferChangePos(byts);
        }

        public void WriteByte(int value)
        {
            string hex = HexMath.Int2Hex(value).Substring(6);
            byte[] byts = HexMath.hex2Bytes(hex);
            WriteBufferChangePos(byts);
        }
        /// <summary>
        /// 将ByteArr转为UTF8 String
        /// </summary>
        /// <returns></returns>
        public string ToUTFString()
        {
            // Covers only the unread bytes from Position to DataCount and does not move Position.
            var bytes = TakeBytes(Position, bytesAvailable);
            string msg = Encoding.UTF8.GetString(bytes);
            return msg;
        }
        /// <summary>
        /// 将ByteArr转为16进制String
        /// </summary>
        /// <returns></returns>
        public string ToHexString()
        {
            var bytes = TakeBytes(Position, bytesAvailable);
            string msg = Bytes2HexBySpace(bytes);
            return msg;
        }





        /// <summary>
        /// Always produces two uppercase digits. Example: 172 / 16 = 10 gives 'A' and 172 % 16 = 12
        /// gives 'C', so the result is "AC".
        /// </summary>
        private static string Byte2Hex(byte wbyte)
        {
            string strHex = null;

            string hexString = "0123456789ABCDEF";
            int strHexLen = hexString.Length;
            strHex += hexString[wbyte / strHexLen].ToString();
            strHex += hexString[wbyte % strHexLen].ToString();
            return strHex;
        }

        private static string Bytes2Hex(byte[] buffer)
        {
            StringBuilder res = new StringBuilder("");
            foreach (byte b in buffer)
            {
                res.Append(Byte2Hex(b));
            }
            return res.ToString();
        }
        /// <summary>
        /// A space follows every byte, including the last.
        /// </summary>
        private static string Bytes2HexBySpace(byte[] buffer)
        {
            StringBuilder res = new StringBuilder("");
            foreach (byte b in buffer)
            {
                res.Append(Byte2Hex(b));
                res.Append(" ");
            }
            return res.ToString();
        }
    }
}
