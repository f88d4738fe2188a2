/*
 * Reads and writes an int with ByteArrayUtil, the same encoding used for the length prefixes of
 * strings, lists and maps.
 */
using GameAssist.Data.ParseData.serializing;

namespace GameAssist.Data.ParseData.serializers
{
    public class IntSerializer : Serializer
    {
        public override object readObject(GameByteArray bytes, string className, FieldProperty property)
        {
            int value = ByteArrayUtil.readInt(bytes);
            return value;
        }

        public override void writeObject(GameByteArray bytes, object value, int classId)
        {
            // The cast unboxes, so value must be a boxed int. A long or short in the box throws
            // InvalidCastException.
            ByteArrayUtil.writeInt(bytes, (int) value);
        }
    }
}
