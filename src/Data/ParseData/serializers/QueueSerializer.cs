/*
 * Reads and writes list-like collections as an int count, a flag byte and then the items. Flag 1
 * means every item has the same class, so that class id is written once and each item follows
 * bare. Otherwise every item carries its own class id. The writer uses the shared form only when
 * every item maps to the same server class name.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using GameAssist.Data.ParseData.serializing;

namespace GameAssist.Data.ParseData.serializers
{
    public class QueueSerializer : Serializer
    {
        public override object readObject(GameByteArray bytes, string className, FieldProperty property)
        {
            int index = 0;
            SerializerRegistration registration = null;
            string itemClass = null;
            Serializer itemSerializer = null;
            int count = ByteArrayUtil.readInt(bytes);
            List<object> result = new List<object>();
            if(count == 0)
            {
                return result;
            }
            // The flag byte is present only when count is nonzero. An empty list is just the int
            // 0.
            int flag = bytes.ReadByte();
            // Any value other than 1 is read as the per-item form, so the reader accepts more than
            // the writer's 0.
            if(flag != 1)
            {
                index = 0;
                while(index < count)
                {
                    result.Add(SerializerManager.instance.readClassAndObject(bytes));
                    index++;
                }
            }
            else
            {
                registration = SerializerManager.instance.readClass(bytes);
                itemClass = registration.getCls();
                itemSerializer = registration.getSerializer();
                index = 0;
                while(index < count)
                {
                    // Items are read with the shared class's serializer and null property, so no
                    // class id precedes each one.
                    result.Add(itemSerializer.readObject(bytes,itemClass,null));
                    index++;
                }
            }
            return result;
        }

        public override void writeObject(GameByteArray bytes, object value, int classId)
        {
            int index;
            SerializerRegistration registration;
            // Any collection is taken, an array or the List<object> that readObject returns alike.
            object[] items = ((IEnumerable)value).Cast<object>().ToArray();
            int count = items.Length;
            ByteArrayUtil.writeInt(bytes, count);
            if(count == 0)
            {
                return;
            }
            // Example: items {1, 2} both map from Int32 to the same server name, so the writer
            // sends flag 1, one class id and two bare ints. Items {1, "a"} differ at index 1, so
            // serverClass becomes null and the per-item form is used.
            string serverClass = items[0] == null ? null : SerializerManager.instance.getServerClass(items[0]);
            index = 1;
            while(index < count)
            {
                if(items[index] == null || serverClass != SerializerManager.instance.getServerClass(items[index]))
                {
                    serverClass = null;
                    break;
                }
                index++;
            }
            if(serverClass == null)
            {
                // Flag 0 is followed by a class id and a value for each item, or by -1 for a null
                // item.
                bytes.WriteByte(0);
                index = 0;
                while(index < count)
                {
                    SerializerManager.instance.writeClassAndObject(bytes,items[index]);
                    index++;
                }
                return;
            }
            bytes.WriteByte(1);
            // writeClass throws if the shared class name has no registration, before any item is
            // written.
            SerializerManager.instance.writeClass(bytes,serverClass);
            registration = SerializerManager.instance.getSerializerRegistrationByClass(serverClass);
            index = 0;
            while(index < count)
            {
                // Each item is written with the shared class's id, so nested records resolve their
                // fields through that registration.
                registration.getSerializer().writeObject(bytes,items[index],registration.getId());
                index++;
            }
        }

        public override bool isFinal()
        {
            return false;
        }
    }
}
