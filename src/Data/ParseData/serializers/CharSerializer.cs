/*
 * Reads a character as exactly two bytes decoded as UTF-8 and returned as a string; writing is
 * inherited and does nothing.
 */
using GameAssist.Data.ParseData.serializing;

namespace GameAssist.Data.ParseData.serializers
{
    public class CharSerializer : Serializer
    {
        public override object readObject(GameByteArray bytes, string className, FieldProperty property)
        {
            string result = bytes.ReadUTFBytes(2);
            return result;
        }
    }
}
