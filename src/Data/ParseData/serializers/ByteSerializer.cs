/*
 * Handles one signed byte: reads return a boxed sbyte in the range -128 to 127, and writes convert
 * the object to an int with ParseCommon.IntParse first.
 */
using GameAssist.Common;
using GameAssist.Data.ParseData.serializing;

namespace GameAssist.Data.ParseData.serializers
{
    public class ByteSerializer : Serializer
    {
        public override object readObject(GameByteArray arg1, string arg2, serializers.FieldProperty arg3)
        {
            sbyte loc3 = arg1.ReadByte();
            return loc3;
        }

        public override void writeObject(GameByteArray arg1, object arg2, int arg3)
        {
            arg1.WriteByte(ParseCommon.IntParse(arg2));
        }
    }
}
