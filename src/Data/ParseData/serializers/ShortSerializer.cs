/*
 * Reads a 16-bit short and returns it boxed as an int, so callers receive int rather than short.
 */
using GameAssist.Data.ParseData.serializing;

namespace GameAssist.Data.ParseData.serializers
{
    public class ShortSerializer : Serializer
    {
        public override object readObject(GameByteArray bytes, string className, FieldProperty property)
        {
            int value = bytes.ReadShort();
            return value;
        }
    }
}
