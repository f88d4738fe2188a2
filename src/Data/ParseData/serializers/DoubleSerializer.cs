/*
 * Reads a value with GameByteArray.ReadDouble and returns it boxed; the inherited writeObject does
 * nothing.
 */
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
    }
}
