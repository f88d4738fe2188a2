/*
 * Reads a date as the ReadDouble value truncated to long and passed to DateUtils.FromUnixTime; the
 * inherited writeObject does nothing.
 */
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
    }
}
