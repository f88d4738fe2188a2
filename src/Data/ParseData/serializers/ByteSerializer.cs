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
        public override object readObject(GameByteArray bytes, string className, FieldProperty property)
        {
            sbyte value = bytes.ReadByte();
            return value;
        }

        public override void writeObject(GameByteArray bytes, object value, int classId)
        {
            bytes.WriteByte(ParseCommon.IntParse(value));
        }
    }
}
