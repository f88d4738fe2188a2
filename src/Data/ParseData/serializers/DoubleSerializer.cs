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
        public override object readObject(GameByteArray arg1, string arg2, serializers.FieldProperty arg3)
        {
            double loc3 = arg1.ReadDouble();
            return loc3;
        }

        public override void writeObject(GameByteArray arg1, object arg2, int arg3)
        {
            arg1.WriteLong(BitConverter.DoubleToInt64Bits((double)arg2));
        }
    }
}
