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
        public override object readObject(GameByteArray arg1, string arg2, serializers.FieldProperty arg3)
        {
            double loc4 = arg1.ReadDouble();
            System.DateTime loc2 = GameAssist.Helper.DateUtils.FromUnixTime((long)loc4);
            return loc2;
        }

        public override void writeObject(GameByteArray arg1, object arg2, int arg3)
        {
            arg1.WriteLong(BitConverter.DoubleToInt64Bits(DateUtils.ToUnixTime((DateTime)arg2)));
        }
    }
}
