/*
 * Reads a date as the ReadDouble value truncated to long and passed to DateUtils.FromUnixTime, and
 * writes one as its milliseconds since 1970 in the same double.
 */
using System;
using GameAssist.Data.ParseData.serializing;
using GameAssist.Helper;

namespace GameAssist.Data.ParseData.serializers
{
    public class DateSerializer : Serializer
    {
        public override object readObject(GameByteArray bytes, string className, FieldProperty property)
        {
            double milliseconds = bytes.ReadDouble();
            DateTime value = DateUtils.FromUnixTime((long)milliseconds);
            return value;
        }

        public override void writeObject(GameByteArray bytes, object value, int classId)
        {
            bytes.WriteLong(BitConverter.DoubleToInt64Bits(DateUtils.ToUnixTime((DateTime)value)));
        }
    }
}
