/*
 * Stores a boolean as one byte: writes 1 or 0, and reads any nonzero byte as true.
 * Convert.ToBoolean turns a null object into false when writing.
 */
using GameAssist.Data.ParseData.serializing;

namespace GameAssist.Data.ParseData.serializers
{
    public class BooleanSerializer : Serializer
    {
        public override object readObject(GameByteArray bytes, string className, FieldProperty property)
        {
            sbyte readByte = bytes.ReadByte();
            var result = System.Convert.ToBoolean(readByte);
            return result;
        }

        public override void writeObject(GameByteArray bytes, object value, int classId)
        {
            // 将bool 映射成一个字节来存储
            bytes.WriteByte(System.Convert.ToBoolean(value) ? 1 : 0);
        }
    }
}
