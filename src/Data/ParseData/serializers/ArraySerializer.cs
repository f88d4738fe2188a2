/*
 * Encodes an array as a dimension-count byte, then each dimension length as a zigzag varint, then
 * the elements. Elements use the registered serializer for their class when SerializerManager
 * reports it as a server base class. Otherwise each element carries its own class through
 * readClassAndObject or writeClassAndObject. A null array is written as one zero byte and read
 * back as null.
 */
using GameAssist.Data.ParseData.serializing;
using GameAssist.Helper;

namespace GameAssist.Data.ParseData.serializers
{
    using System;
    using System.Collections.Generic;

    public class ArraySerializer : Serializer
    {
        /// <summary>
        /// The top level takes its count from lengths[0] because the header already holds it;
        /// deeper levels read their own count, and each becomes a list inside its parent. With one
        /// dimension, needDeep is false and n elements are read. Example: header byte 1 and length
        /// 3 give three elements.
        /// </summary>
        internal void readArray(Serializer serializer, string serializerClazz, GameByteArray input, ref List<object> obj, int deep, List<int> lengths)
        {
            int n = 0;
            int i = 0;
            bool needDeep = deep < lengths.Count - 1;
            if (deep != 0)
            {
                n = ByteArrayUtil.readInt(input);
            }
            else
            {
                n = lengths[0];
            }
            i = 0;
            while (i < n)
            {
                if (!needDeep)
                {
                    if (serializer == null)
                    {
                        obj.Add(SerializerManager.instance.readClassAndObject(input));
                    }
                    else
                    {
                        obj.Add(serializer.readObject(input, serializerClazz, null));
                    }
                }
                else
                {
                    List<object> inner = new List<object>();
                    this.readArray(serializer, serializerClazz, input, ref inner, deep + 1, lengths);
                    obj.Add(inner);
                }
                i++;
            }
        }

        public override object readObject(GameByteArray bytes, string className, FieldProperty property)
        {
            int arrIndex = 0;
            if (property == null)
            {
                // property is required because its arrayType names the element class.
                throw new System.ArgumentException("property could not be null!");
            }
            // The dimension count is a single sbyte; 0 stands for a null array.
            sbyte arrLength = bytes.ReadByte();
            if (arrLength == 0)
            {
                return null;
            }
            List<int> lengths = new List<int>();
            arrIndex = 0;
            while (arrIndex < arrLength)
            {
                lengths.Add(ByteArrayUtil.readInt(bytes));
                arrIndex++;
            }
            Serializer serializer = null;
            string serializerClazz = property.arrayType;
            if (SerializerManager.instance.isServerBaseClass(serializerClazz))
            {
                serializer = SerializerManager.instance.getSerializer(serializerClazz);
            }
            List<object> result = new List<object>();
            this.readArray(serializer, serializerClazz, bytes, ref result, 0, lengths);
            return result;
        }

        /// <summary>
        /// Only object[] is accepted. Reference-type arrays such as string[] pass the check, but
        /// value-type arrays such as int[] are not object[] and throw.
        /// </summary>
        public override void writeObject(GameByteArray bytes, object value, int classId)
        {
            int index = 0;
            string arrType = string.Empty;
            if (value == null)
            {
                bytes.WriteByte(0);
                return;
            }
            if (!(value is object[]))
            {
                throw new Exception("ArraySerializer writeObject: must is Array");
            }
            var arr = value as object[];
            object[] dimensionArr = getDimensions(arr);
            bytes.WriteByte(dimensionArr.Length);
            index = 0;
            while (index < dimensionArr.Length)
            {
                ByteArrayUtil.writeInt(bytes, (int)dimensionArr[index]);
                index++;
            }

            SerializerRegistration serializer = null;
            if (arr.Length > 0)
            {
                // The element class comes from arr[0] alone; an empty array keeps an empty type
                // name.
                arrType = SerializerManager.instance.getServerClass(arr[0]);
            }
            if (SerializerManager.instance.isServerBaseClass(arrType))
            {
                serializer = SerializerManager.instance.getSerializerRegistrationByClass(arrType);
            }
            this.writeArray(serializer, bytes, arr, 0, dimensionArr.Length);
        }

        /// <summary>
        /// Levels below the top write their own length, since the top-level length is already in
        /// the header. Nested null elements are skipped and no marker is written for them.
        /// </summary>
        internal void writeArray(SerializerRegistration serializerRegistration, GameByteArray output, object[] arr, int deep, int length)
        {
            int index;
            if (deep > 0)
            {
                ByteArrayUtil.writeInt(output, arr.Length);
            }
            var needDeep = deep < length - 1;
            index = 0;
            while (index < arr.Length)
            {
                object obj = arr[index];
                if (needDeep)
                {
                    if (obj != null)
                    {
                        // 多维数组
                        object[] objArr = obj as object[];
                        this.writeArray(serializerRegistration, output, objArr, deep + 1, length);
                    }
                }
                else if (serializerRegistration == null)
                {
                    SerializerManager.instance.writeClassAndObject(output, obj);
                }
                else
                {
                    serializerRegistration.getSerializer().writeObject(output, obj, serializerRegistration.getId());
                }
                index++;
            }
        }

        internal object[] getDimensions(object[] arr)
        {
            // Always reports one dimension, so writeArray is always called with length 1 and never
            // recurses.
            return new object[] { arr.Length };
        }
    }
}
