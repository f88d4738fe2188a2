/*
 * Reads and writes a record as a dictionary that maps field names to values, using the ordered
 * field list of its registered class. Both directions start with a presence byte, where 0 means
 * null, and then walk the fields in registration order, so the reader and the writer must see the
 * same field list. A field whose serializer is final is written bare. Any other field goes through
 * the manager with a class id in front of its value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameAssist.Data.ParseData.serializing;

namespace GameAssist.Data.ParseData.serializers
{
    public class FieldSerializer : Serializer
    {
        public override object readObject(GameByteArray bytes, string className, FieldProperty property)
        {
            int index;
            FieldProperty field;
            object value;
            Serializer serializer;
            Dictionary<string, object> result;
            // Any nonzero byte counts as present, not only 1.
            int flag = bytes.ReadByte();
			if(flag == 0)
			{
				return null;
			}
            result = new Dictionary<string, object>();
            SerializerRegistration registration = SerializerManager.instance.getSerializerRegistrationByClass(className);
            List<FieldProperty> properties = registration.getProperties();
            // getProperties also returns null for an empty list, so a class with no fields yields
            // an empty dictionary after consuming only the presence byte.
            if(properties == null)
            {
                return result;
            }
            index = 0;
            while(index < properties.Count)
            {
                field = registration.getProperties()[index];
                serializer = SerializerManager.instance.getSerializer(field.propClass);
                // A final serializer reads the value directly with no class id in front. Otherwise
                // a class id is read first, so a field can carry any registered type.
                if(serializer.isFinal())
                {
                    value = serializer.readObject(bytes,field.propClass,field);
                }
                else
                {
                    value = SerializerManager.instance.readClassAndObject(bytes);
                }
                result[field.propName] = value;
                index++;
            }
            return result;
        }

        public override void writeObject(GameByteArray bytes, object value, int classId)
        {
            int index;
            FieldProperty field;
            SerializerRegistration fieldRegistration;
            Serializer serializer;
            SerializerRegistration registration;
            bytes.WriteByte(value == null?0:1);
            if(value == null)
            {
                return;
            }
			// The registration comes from the id passed in, not from the value, so value must be a
			// Dictionary<string, object> shaped like readObject's result. A field name missing
			// from it throws KeyNotFoundException.
			registration = SerializerManager.instance.getSerializerRegistrationById(classId);
            if(registration.getProperties() == null)
            {
                return;
            }
            index = 0;
            while(index < registration.getProperties().Count)
            {
                field = registration.getProperties()[index];
                fieldRegistration = SerializerManager.instance.getSerializerRegistrationByClass(field.propClass);
                serializer = fieldRegistration.getSerializer();
                if(serializer.isFinal())
                {
                    serializer.writeObject(bytes,((Dictionary<string, object>)value)[field.propName],classId);
                }
                else
                {
                    // The field is prefixed with its own class's id, which is what
                    // readClassAndObject expects on the read side.
                    SerializerManager.instance.writeObjectById(bytes,((Dictionary<string, object>)value)[field.propName],fieldRegistration.getId());
                }
                index++;
            }
        }

        /// <summary>
        /// Returning false means a record nested inside a list, map or another record is always
        /// preceded by its class id.
        /// </summary>
        public override bool isFinal()
        {
            return false;
        }
    }
}
