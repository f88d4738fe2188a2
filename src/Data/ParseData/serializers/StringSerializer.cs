/*
 * Reads and writes a string as an int byte length followed by that many UTF-8 bytes, decoded by
 * ReadUTFBytes.
 */
using System;
using System.Text;
using GameAssist.Data.ParseData.serializing;

namespace GameAssist.Data.ParseData.serializers
{
    public class StringSerializer : Serializer
    {
        public override object readObject(GameByteArray bytes, string className, FieldProperty property)
        {
            int length = ByteArrayUtil.readInt(bytes);
            // A length of -1 throws. A length of 0 returns an empty string without reading any
            // more bytes.
            if(length == -1)
            {
                throw new Exception("StringSerializer:could not read String");
            }
            if(length == 0)
            {
                return "";
            }
            string value = bytes.ReadUTFBytes(length);
            return value;
        }

        public override void writeObject(GameByteArray bytes, object value, int classId)
        {
            string text = (string)value;
            ByteArrayUtil.writeInt(bytes, Encoding.UTF8.GetByteCount(text));
            bytes.WriteString(text);
        }
    }
}
