/*
 * Reads one float from the stream for float fields. writeObject is not overridden here.
 */
using GameAssist.Data.ParseData.serializing;

namespace GameAssist.Data.ParseData.serializers
{
    using GameAssist.Data.ParseData.serializing;

    public class FloatSerializer : Serializer
    {
        public override object readObject(GameByteArray bytes, string className, FieldProperty property)
        {
            float value = bytes.ReadFloat();
            return value;
        }
    }
}
