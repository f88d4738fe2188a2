/*
 * Decodes a map into a Dictionary<object, object>. After an int count, a flags byte says whether
 * all keys share one class (bit 1) and whether all values do (bit 2). A typed side sends one class
 * id up front and then bare entries. An untyped side puts a class id before every entry, which is
 * the form the writer sends.
 */
using System.Collections;
using System.Collections.Generic;
using GameAssist.Data.ParseData.serializing;

namespace GameAssist.Data.ParseData.serializers
{
    public class MapSerializer : Serializer
    {
        //同步服务器返回的数据
        public override object readObject(GameByteArray bytes, string className, FieldProperty property)
        {
            int count = ByteArrayUtil.readInt(bytes);
            Dictionary<object, object> result = new Dictionary<object, object>();
            if(count == 0)
            {
                return result;
            }
            int flags = bytes.ReadByte();
            // Example: flags 3 means two class ids follow and every entry is bare. Flags 1 means
            // one key class id follows, then each value brings its own id.
            bool keysUntyped = (flags & 1) == 0;
            bool valuesUntyped = (flags & 2) == 0;
            SerializerRegistration registration = null;
            Serializer keySerializer = null;
            string keyClass = null;
            Serializer valueSerializer = null;
            string valueClass = null;
            // The key class id is read before the value class id, matching their order in the
            // stream.
            if(!keysUntyped)
            {
                registration = SerializerManager.instance.readClass(bytes);
                keyClass = registration.getCls();
                keySerializer = registration.getSerializer();
            }
            if(!valuesUntyped)
            {
                registration = SerializerManager.instance.readClass(bytes);
                valueClass = registration.getCls();
                valueSerializer = registration.getSerializer();
            }
            int index = 0;
            while(index < count)
            {
                object key;
                if(keysUntyped)
                {
                    key = SerializerManager.instance.readClassAndObject(bytes);
                }
                else
                {
                    key = keySerializer.readObject(bytes, keyClass, null);
                }
                object value;
                if(valuesUntyped)
                {
                    value = SerializerManager.instance.readClassAndObject(bytes);
                }
                else
                {
                    value = valueSerializer.readObject(bytes, valueClass, null);
                }
                // A repeated key overwrites the earlier entry. A key read as a null class arrives
                // as null, and the Dictionary indexer throws ArgumentNullException for a null key.
                result[key] = value;
                index++;
            }
            return result;
        }
        
        public override void writeObject(GameByteArray bytes, object value, int classId)
        {
            IDictionary map = (IDictionary)value;
            ByteArrayUtil.writeInt(bytes, map.Count);
            if(map.Count == 0)
            {
                return;
            }
            bytes.WriteByte(0);
            foreach(DictionaryEntry entry in map)
            {
                SerializerManager.instance.writeClassAndObject(bytes, entry.Key);
                SerializerManager.instance.writeClassAndObject(bytes, entry.Value);
            }
        }

        public override bool isFinal()
        {
            return false;
        }
    }
}
