/*
 * Reads and writes 64-bit values as MyLong objects through ByteArrayUtil, rather than as a C#
 * long.
 */
using GameAssist.Data.ParseData.serializing;

namespace GameAssist.Data.ParseData.serializers
{
    using GameAssist.Data.ParseData.datastruct;

    public class LongSerializer : Serializer
    {
        public override object readObject(GameByteArray bytes, string className, FieldProperty property)
        {
            MyLong value = ByteArrayUtil.readLong(bytes);
            return value;
        }

        public override void writeObject(GameByteArray bytes, object value, int classId)
        {
            // The as cast turns any value that is not a MyLong into null before it reaches
            // writeLong.
            ByteArrayUtil.writeLong(bytes, value as MyLong);
        }
    }
}
