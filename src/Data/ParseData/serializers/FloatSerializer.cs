/*
 * Reads and writes one float as its four IEEE bytes, for float fields.
 */
using System;
using GameAssist.Data.ParseData.serializing;

namespace GameAssist.Data.ParseData.serializers
{
    public class FloatSerializer : Serializer
    {
        public override object readObject(GameByteArray bytes, string className, FieldProperty property)
        {
            float value = bytes.ReadFloat();
            return value;
        }

        public override void writeObject(GameByteArray bytes, object value, int classId)
        {
            bytes.WriteInt(BitConverter.ToInt32(BitConverter.GetBytes((float)value), 0));
        }
    }
}
