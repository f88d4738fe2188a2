/*
 * Pairs a class id, a class name, a serializer and an ordered field list. All four are set only by
 * the constructor, which registerSerializer calls, and are read back through getters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameAssist.Data.ParseData.serializers;

namespace GameAssist.Data.ParseData.serializing
{
    public class SerializerRegistration
    {
        private Serializer serializer { get; set; }
        private string cls { get; set; }
        private int id { get; set; }
        private List<FieldProperty> properties { get; set; }

        /// <summary>
        /// properties may be null, as for NULL_CLASS and the Array registration.
        /// </summary>
        public SerializerRegistration(Serializer serializer, string cls, int id, List<FieldProperty> properties)
        {
            this.serializer = serializer;
            this.cls = cls;
            this.id = id;
            this.properties = properties;
        }

        public Serializer getSerializer()
        {
            return this.serializer;
        }

        public string getCls()
        {
            return this.cls;
        }

        public int getId()
        {
            return this.id;
        }

        /// <summary>
        /// An empty list is returned as null, so callers only need a null test. A non-empty list is
        /// returned as the stored instance, so changes a caller makes to it reach the registration.
        /// </summary>
        public List<FieldProperty> getProperties()
        {
            if(this.properties == null)
            {
                return null;
            }
            if(this.properties.Count <= 0)
            {
                return null;
            }
            return this.properties;
        }
    }
}
