/*
 * Stores a boolean as one byte: writes 1 or 0, and reads any nonzero byte as true.
 * Convert.ToBoolean turns a null object into false when writing.
 */
using GameAssist.Data.ParseData.serializing;

namespace GameAssist.Data.ParseData.serializers
{
    public class BooleanSerializer : Serializer
    {
        public override object readObject(GameByteArray arg1, string arg2, serializers.FieldProperty arg3)
        {
            sbyte readByte = arg1.ReadByte();
            var result = System.Convert.ToBoolean(readByte);
            return result;
        }

        public override void writeObject(GameByteArray arg1, object arg2, int arg3)
        {
            // 将bool 映射成一个字节来存储
            arg1.WriteByte(System.Convert.ToBoolean(arg2) ? 1 : 0);
        }
    }
}
