/*
 * Keeps the registry that maps numeric class ids and class names to serializers, and provides the
 * entry points for reading and writing tagged values. The constructor fills two fixed tables:
 * client type names to server class names, and server base class names to built-in serializers. It
 * then parses an embedded JSON resource into class definitions and registers each one. On the
 * wire, a tagged value is a short class id followed by that serializer's encoding, and -1 means
 * null. Every serializer calls back into the static instance, so the registry is built on first
 * use before any read or write.
 */
using System;
using System.Collections.Generic;
using System.Text;
using GameAssist.Data.ParseData.Classes;
using GameAssist.Data.ParseData.serializers;

namespace GameAssist.Data.ParseData.serializing
{
    using GameAssist.Data.ParseData.datastruct;

    public class SerializerManager
    {
        /// <summary>
        /// Backing field for instance. It is created on first get and can be replaced through the
        /// setter.
        /// </summary>
        private static SerializerManager m_instance;
        /// <summary>
        /// Lookup used when a class id is read from the stream.
        /// </summary>
        public Dictionary<int , SerializerRegistration > m_idRegistrations {get; set;}
        /// <summary>
        /// Lookup used when writing and when resolving field classes. A later registration under
        /// the same name replaces the earlier one.
        /// </summary>
        public Dictionary<string, SerializerRegistration> m_classRegistrations { get; set; }
        /// <summary>
        /// Only the names listed here get a built-in serializer. init gives every other defined
        /// class fieldSerializer, except Array.
        /// </summary>
        public Dictionary<string, Serializer> m_serverBaseClassToSerializer { get; set; }
        /// <summary>
        /// Keyed by a value's Type.Name. getServerClass uses it to pick the class name written to
        /// the stream.
        /// </summary>
        public Dictionary<string, string> m_clientClassToServerClass { get; set; }
        public int nextAvailableId { get; set; }
        /// <summary>
        /// Sentinel that readClass returns for id -1. Callers compare against it by reference.
        /// </summary>
        public SerializerRegistration NULL_CLASS { get; set; }
        /// <summary>
        /// Used only for the Array registration that getSerializerRegistrationByClass creates on
        /// demand.
        /// </summary>
        public ArraySerializer arraySerializer { get; set; }
        public FieldSerializer fieldSerializer { get; set; }
        /// <summary>
        /// The parsed class definitions keyed by int, kept after init has registered them.
        /// </summary>
        public Dictionary<int, ClassDefine> ClassList { get; set; }
        public static SerializerManager instance
        {
            get
            {
                // The first get runs the constructor, which parses the resource and registers
                // every class.
                if (m_instance == null)
                {
                    m_instance = new SerializerManager();
                }
                return m_instance;
            }
            set
            {
                m_instance = value;
            }
        }


        /*
         在类初始化的时候就从文件结合json转成类对象
         */
        public SerializerManager()
        {
            nextAvailableId = -2;
            this.m_idRegistrations = new Dictionary<int, SerializerRegistration>();
            this.m_classRegistrations = new Dictionary<string, SerializerRegistration>();
            this.m_serverBaseClassToSerializer = new Dictionary<string, Serializer>();
            this.m_clientClassToServerClass = new Dictionary<string, string>();
            this.fieldSerializer = new FieldSerializer();
            this.arraySerializer = new ArraySerializer();
            // Keys are compared with Type.Name. A type not listed here is written under its own
            // Type.Name.
            this.m_clientClassToServerClass["Int32"] = "java.lang.Integer";
            this.m_clientClassToServerClass["String"] = "java.lang.String";
            this.m_clientClassToServerClass["Number"] = "java.lang.Double";
            this.m_clientClassToServerClass["Uint"] = "java.lang.Integer";
            this.m_clientClassToServerClass["Boolean"] = "java.lang.Boolean";
            this.m_clientClassToServerClass["Date"] = "java.util.Date";
            this.m_clientClassToServerClass["Array"] = "java.util.Vector";
            this.m_clientClassToServerClass["Object"] = "java.util.HashMap";
            this.m_clientClassToServerClass["Dictionary"] = "java.util.HashMap";
            this.m_clientClassToServerClass["Byte"] = "byte";
            this.m_clientClassToServerClass["com.wenbei.nuclear.datastruct::Byte"] = "byte";
            this.m_clientClassToServerClass["com.wenbei.nuclear.datastruct::Long"] = "long";
            // The names of what the readers return, so each value read can be written back.
            this.m_clientClassToServerClass["Double"] = "java.lang.Double";
            this.m_clientClassToServerClass["Single"] = "java.lang.Float";
            this.m_clientClassToServerClass["DateTime"] = "java.util.Date";
            this.m_clientClassToServerClass["Dictionary`2"] = "java.util.HashMap";
            this.m_clientClassToServerClass["List`1"] = "java.util.Vector";
            this.m_clientClassToServerClass["SByte"] = "byte";
            this.m_clientClassToServerClass["MyLong"] = "long";
            // Enum values are carried as strings.
            this.m_serverBaseClassToSerializer["java.lang.Enum"] = new StringSerializer();
            this.m_serverBaseClassToSerializer["java.util.Date"] = new DateSerializer();
            this.m_serverBaseClassToSerializer["boolean"] = new BooleanSerializer();
            this.m_serverBaseClassToSerializer["byte"] = new ByteSerializer();
            this.m_serverBaseClassToSerializer["char"] = new CharSerializer();
            this.m_serverBaseClassToSerializer["short"] = new ShortSerializer();
            this.m_serverBaseClassToSerializer["int"] = new IntSerializer();
            this.m_serverBaseClassToSerializer["long"] = new LongSerializer();
            this.m_serverBaseClassToSerializer["float"] = new FloatSerializer();
            this.m_serverBaseClassToSerializer["double"] = new DoubleSerializer();
            this.m_serverBaseClassToSerializer["java.lang.Boolean"] = new BooleanSerializer();
            this.m_serverBaseClassToSerializer["java.lang.Byte"] = new ByteSerializer();
            this.m_serverBaseClassToSerializer["java.lang.Character"] = new CharSerializer();
            this.m_serverBaseClassToSerializer["java.lang.Short"] = new ShortSerializer();
            this.m_serverBaseClassToSerializer["java.lang.Integer"] = new IntSerializer();
            this.m_serverBaseClassToSerializer["java.lang.Long"] = new LongSerializer();
            this.m_serverBaseClassToSerializer["java.lang.Float"] = new FloatSerializer();
            this.m_serverBaseClassToSerializer["java.lang.String"] = new StringSerializer();
            this.m_serverBaseClassToSerializer["java.lang.Double"] = new DoubleSerializer();
            this.m_serverBaseClassToSerializer["java.util.Queue"] = new QueueSerializer();
            this.m_serverBaseClassToSerializer["java.util.AbstractList"] = new QueueSerializer();
            this.m_serverBaseClassToSerializer["java.util.AbstractCollection"] = new QueueSerializer();
            this.m_serverBaseClassToSerializer["java.util.ArrayList"] = new QueueSerializer();
            this.m_serverBaseClassToSerializer["java.util.AbstractSet"] = new QueueSerializer();
            this.m_serverBaseClassToSerializer["java.util.LinkedHashSet"] = new QueueSerializer();
            this.m_serverBaseClassToSerializer["java.util.HashSet"] = new QueueSerializer();
            this.m_serverBaseClassToSerializer["java.util.TreeSet"] = new QueueSerializer();
            this.m_serverBaseClassToSerializer["java.util.LinkedList"] = new QueueSerializer();
            this.m_serverBaseClassToSerializer["java.util.Vector"] = new QueueSerializer();
            this.m_serverBaseClassToSerializer["java.util.TreeMap"] = new MapSerializer();
            this.m_serverBaseClassToSerializer["java.util.WeakHashMap"] = new MapSerializer();
            this.m_serverBaseClassToSerializer["java.util.Hashtable"] = new MapSerializer();
            this.m_serverBaseClassToSerializer["java.util.IdentityHashMap"] = new MapSerializer();
            this.m_serverBaseClassToSerializer["java.util.jar.Attributes"] = new MapSerializer();
            this.m_serverBaseClassToSerializer["java.util.HashMap"] = new MapSerializer();
            this.m_serverBaseClassToSerializer["java.util.AbstractMap"] = new MapSerializer();
            this.m_serverBaseClassToSerializer["java.util.concurrent.ConcurrentHashMap"] = new MapSerializer();
            // Built with no serializer and no class, only id -1.
            NULL_CLASS = new SerializerRegistration(null, null, -1, null);
            // In .NET Framework, Encoding.Default is the system ANSI code page, so the resource
            // bytes are decoded with that code page.
            string jsonstring = System.Text.Encoding.Default.GetString(Properties.Resources.messageCode);
            ClassList = JsonParse.GetListClass(jsonstring);
            // This must run after both tables are filled, because init looks names up in
            // m_serverBaseClassToSerializer.
            this.init(ClassList);
        }

        //初始化类
        public void init(Dictionary<int,ClassDefine> classes)
        {
            // Registers every class definition. A name found in the base table gets that
            // serializer, and every other name gets the shared fieldSerializer.
            int classId = 0;
            string className = null;
            ClassProperties[] classProperties = null;
            Serializer serializer = null;
            List<FieldProperty> fieldProperties = new List<FieldProperty>();
            foreach (KeyValuePair<int, ClassDefine> entry in classes)
            {
                var define = entry.Value;
                classId = define.id;
                className = define.name;
                classProperties = define.properties;

                if (this.m_serverBaseClassToSerializer.ContainsKey(className))
                {
                    serializer = this.m_serverBaseClassToSerializer[className];
                }
                else
                {
                    serializer = null;
                }
                if (serializer == null)
                {
                    // Array is matched case-insensitively and skipped, so it is registered later
                    // with arraySerializer when first looked up by name.
                    if (className.ToLower() == "Array".ToLower())
                        continue;
                    serializer = this.fieldSerializer;
                }
                fieldProperties = new List<FieldProperty>();
                if(classProperties != null)
                {
                    foreach(ClassProperties t in classProperties)
                    {
                        // Fields keep the order of the definition's property array, and that order
                        // is the field order on the wire for records.
                        fieldProperties.Add(new FieldProperty(t.key,t.name,t.arrayType));
                    }
                }
                this.registerSerializer(classId, className, serializer,fieldProperties);
            }
        }

        //根据消息的ID 来存储消息的相关属性ID 到m_idRegistrations
        internal SerializerRegistration registerSerializer(int id, string cls, Serializer serializer, List<FieldProperty> properties)
        {
            // Replaces any existing entry with the same id or name. fieldSerializer is shared by
            // every record class, so its initialize runs once for each of them.
            SerializerRegistration registration = new SerializerRegistration(serializer,cls,id,properties);
            
            this.m_idRegistrations[id] = registration;
            this.m_classRegistrations[cls] = registration;
            serializer.initialize(id,cls);
            return registration;
        }

        /// <summary>
        /// Always consumes two bytes. Returns NULL_CLASS for -1, the registration for a known id,
        /// and null for an unknown id.
        /// </summary>
        public SerializerRegistration readClass(GameByteArray bytes)
        {
            int classId = bytes.ReadShort();
            if (classId == -1)
            {
                return NULL_CLASS;
            }
            if(this.m_idRegistrations.ContainsKey(classId))
            {
                return this.m_idRegistrations[classId];
            }
            return null;
        }

        /// <summary>
        /// Returns null both for the null marker and for an unknown id. For an unknown id, the
        /// position is restored and the short read again, which leaves the stream just after the id
        /// with the value's body still unread.
        /// </summary>
        public object readClassAndObject(GameByteArray bytes)
        {
            int position = bytes.Position;
            SerializerRegistration registration = this.readClass(bytes);
            if(registration == NULL_CLASS)
            {
                return null;
            }
            if(registration == null)
            {
                bytes.Position = position;
                bytes.ReadShort();
                return null;
            }
            object value = registration.getSerializer().readObject(bytes,registration.getCls(),null);
            return value;
        }

        /// <summary>
        /// Peeks at the next class id and restores the position, so the stream does not move.
        /// </summary>
        public int tryReadClassId(GameByteArray bytes)
        {
            int position = bytes.Position;
            int classId = bytes.ReadShort();
            bytes.Position = position;
            return classId;
        }

        /// <summary>
        /// Unknown names return null. The first lookup of Array in any case registers
        /// arraySerializer under id -999 with that spelling, so later lookups of the same spelling
        /// find it in the map.
        /// </summary>
        public SerializerRegistration getSerializerRegistrationByClass(string cls)
        {
            SerializerRegistration registration = null;
            if(this.m_classRegistrations.ContainsKey(cls))
            {
                registration = this.m_classRegistrations[cls];
            }
            if(registration != null)
            {
                return registration;
            }
            if(cls.ToLower() == "Array".ToLower())
            {
                return this.registerSerializer(-999,cls,this.arraySerializer,null);
            }
            return null;
        }

        /// <summary>
        /// Returns null for an unknown id instead of throwing.
        /// </summary>
        public SerializerRegistration getSerializerRegistrationById(int id)
        {
            SerializerRegistration registration = null;
            if(this.m_idRegistrations.ContainsKey(id))
            {
                registration = this.m_idRegistrations[id];
            }

            return registration;
        }

        /// <summary>
        /// An unregistered name makes the lookup return null, so the call throws
        /// NullReferenceException.
        /// </summary>
        public Serializer getSerializer(string cls)
        {
            return this.getSerializerRegistrationByClass(cls).getSerializer();
        }

        /// <summary>
        /// An unknown id throws NullReferenceException in the same way.
        /// </summary>
        public Serializer getSerializerById(int id)
        {
            return this.getSerializerRegistrationById(id).getSerializer();
        }

        /// <summary>
        /// True only for names in the base table, not for record classes loaded from the resource.
        /// </summary>
        public bool isServerBaseClass(string cls)
        {
            Serializer serializer = null;
            if(this.m_serverBaseClassToSerializer.ContainsKey(cls))
            {
                serializer = this.m_serverBaseClassToSerializer[cls];
            }
            if(serializer == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// value must not be null. Example: a boxed int has Type.Name Int32 and maps to the table's
        /// integer class name, and a Dictionary&lt;string, object&gt; has Type.Name Dictionary`2,
        /// which maps to the map class. A type not in the table keeps its own name, and writeClass
        /// then needs a registration under it.
        /// </summary>
        public string getServerClass(object value)
        {
            string typeName = value.GetType().Name;
            if(this.m_clientClassToServerClass.ContainsKey(typeName) && this.m_clientClassToServerClass[typeName] != null)
            {
                return this.m_clientClassToServerClass[typeName];
            }
            return typeName;
        }

        /// <summary>
        /// Throws for an unregistered name. The id is cast to short, so -999 for Array is written
        /// as -999.
        /// </summary>
        public SerializerRegistration writeClass(GameByteArray bytes, string cls)
        {
            var registration = this.getSerializerRegistrationByClass(cls);
            if(registration == null)
            {
                throw new Exception("Class not registered:" + cls);
            }
            bytes.WriteShort((short)registration.getId());
            return registration;
        }

        public void writeClassAndObject(GameByteArray bytes, object value)
        {
            // Null is written as -1, the same marker readClass turns into NULL_CLASS.
            if(value == null)
            {
                bytes.WriteShort(-1);
                return;
            }
            var registration = this.writeClass(bytes, getServerClass(value));
            registration.getSerializer().writeObject(bytes, value, registration.getId());
        }

        public void writeObjectById(GameByteArray bytes, object value, int id)
        {
            if(value == null)
            {
                bytes.WriteShort(-1);
                return;
            }
            SerializerRegistration registration = null;
            registration = this.getSerializerRegistrationById(id);
            // An unknown id throws as an unknown class name does, since the reader would otherwise
            // see the next value in its place.
            if(registration == null)
            {
                throw new Exception("Class not registered:" + id);
            }
            // The id written is looked up again by class name, so if two ids share one name, the
            // id of the most recent registration for that name goes out.
            this.writeClass(bytes,registration.getCls());
            registration.getSerializer().writeObject(bytes,value,registration.getId());
        }
    }
}
