/*
 * Reads a value with GameByteArray.ReadDouble and returns it boxed, and writes one as the same
 * eight bytes.
 */
using System;
using GameAssist.Data.ParseData.serializing;

namespace GameAssist.Data.ParseData.serializers
{
    public class DoubleSerializer : Serializer
    {
        public override object readObject(GameByteArray bytes, string className, FieldProperty property)
        {
            double value = bytes.ReadDouble();
            return value;
        }

        public override void writeObject(GameByteArray bytes, object value, int classId)
        {
            bytes.WriteLong(BitConverter.DoubleToInt64Bits((double)value));
        }
    }
}
