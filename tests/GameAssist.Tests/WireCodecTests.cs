/*
 * The wire codec: tagged values and messages, varints and fixed-width longs, and the
 * byte buffer they share.
 */
using System;
using System.Collections.Generic;
using GameAssist.Data.ParseData;
using GameAssist.Data.ParseData.Classes;
using GameAssist.Data.ParseData.datastruct;
using GameAssist.Data.ParseData.serializers;
using GameAssist.Data.ParseData.serializing;
using Xunit;

namespace GameAssist.Tests
{
    public class WireCodecTests
    {
        /// <summary>
        /// Manager is the shared SerializerManager.instance, whose registrations map class names to
        /// wire ids.
        /// </summary>
        private static SerializerManager Manager
        {
            get { return SerializerManager.instance; }
        }

        /// <summary>
        /// Id looks the class id up by name, so expected bytes never hard-code an id.
        /// </summary>
        private static int Id(string cls)
        {
            return Manager.getSerializerRegistrationByClass(cls).getId();
        }

        /// <summary>
        /// Written runs the writes on a fresh buffer and rewinds Position to 0, so the result can
        /// be read or dumped from its first byte.
        /// </summary>
        private static GameByteArray Written(Action<GameByteArray> write)
        {
            GameByteArray bytes = new GameByteArray(4);
            write(bytes);
            bytes.Position = 0;
            return bytes;
        }

        [Fact]
        public void ClientMessage_WrittenById_ReadsBackEqual()
        {
            var shopBuy = new Dictionary<string, object> { { "count", 3 }, { "id", "a1" } };
            // In the expected text, X4 with a space inserted gives the id as two bytes, high byte
            // first, and the zigzag varints turn count 3 into 06 and the string length 2 into 04.
            GameByteArray bytes = Written(b => Manager.writeObjectById(b, shopBuy, Id("CM_ShopBuy")));
            // class id, present, zigzag 3, string length 2, "a1"
            Assert.Equal(Id("CM_ShopBuy").ToString("X4").Insert(2, " ") + " 01 06 04 61 31 ", bytes.ToHexString());
            // The read gives back a dictionary equal, entry by entry, to the one written.
            Assert.Equal(shopBuy, Manager.readClassAndObject(bytes));

            // Low 0xFFFFFFFB with high 0xFFFFFFFF is -5, which must read back as -5 with no bytes
            // left over.
            var pickUp = new Dictionary<string, object> { { "objId", new MyLong(0xFFFFFFFB, 0xFFFFFFFF) } };
            bytes = Written(b => Manager.writeObjectById(b, pickUp, Id("CM_PickUp")));
            var read = (Dictionary<string, object>)Manager.readClassAndObject(bytes);
            Assert.Equal(-5, ((MyLong)read["objId"]).toNum());
            Assert.Equal(0, bytes.bytesAvailable);
        }

        [Fact]
        public void TaggedValues_WriteAndReadBack()
        {
            GameByteArray bytes = Written(b =>
            {
                // The first four values carry their tag from writeClassAndObject, and the last
                // three are built by hand as a class id short followed by the value's fixed-width
                // IEEE bits.
                Manager.writeClassAndObject(b, 300);
                Manager.writeClassAndObject(b, "文字");
                Manager.writeClassAndObject(b, (byte)7);
                Manager.writeClassAndObject(b, null);
                b.WriteShort((short)Id("java.util.Date"));
                b.WriteLong(0x4194997000000000L);                     // 86400000.0
                b.WriteShort((short)Id("double"));
                b.WriteLong(0x4004000000000000L);                     // 2.5
                b.WriteShort((short)Id("float"));
                b.WriteInt(0x3FC00000);                               // 1.5f
            });
            Assert.Equal(300, Manager.readClassAndObject(bytes));
            Assert.Equal("文字", Manager.readClassAndObject(bytes));
            // A byte written comes back as an sbyte.
            Assert.Equal((sbyte)7, Manager.readClassAndObject(bytes));
            Assert.Null(Manager.readClassAndObject(bytes));
            // The Date is a double of milliseconds since 1970-01-01 UTC: 86400000 is one day,
            // which gives 1970-01-02.
            Assert.Equal(new DateTime(1970, 1, 2, 0, 0, 0, DateTimeKind.Utc), Manager.readClassAndObject(bytes));
            Assert.Equal(2.5, Manager.readClassAndObject(bytes));
            Assert.Equal(1.5f, Manager.readClassAndObject(bytes));
            // No bytes left shows each read consumed exactly what its writer produced.
            Assert.Equal(0, bytes.bytesAvailable);
        }

        /// <summary>
        /// Each kind of value the readers return is written back under its class and reads the
        /// same, a list holding a null and a map of lists among them.
        /// </summary>
        [Fact]
        public void ValuesAsRead_WriteBackUnderTheirClass()
        {
            var values = new List<object>
            {
                2.5, 1.5f, (sbyte)-3, new MyLong(7, 1), new DateTime(2026, 12, 16, 2, 0, 0, DateTimeKind.Utc),
                new List<object> { 1, null, "b" },
                new Dictionary<object, object> { { "a", new List<object> { 4, 5 } }, { 6, null } },
            };
            GameByteArray bytes = Written(b => Manager.writeClassAndObject(b, values));
            var read = (List<object>)Manager.readClassAndObject(bytes);
            Assert.Equal(0, bytes.bytesAvailable);
            // The double, float and sbyte keep their types on the way back.
            Assert.Equal(values.GetRange(0, 3), read.GetRange(0, 3));
            // MyLong(7, 1) puts 1 in the high half: 1 × 2^32 + 7 = 0x100000007.
            Assert.Equal(0x100000007L, ((MyLong)read[3]).toNum());
            Assert.Equal(values[4], read[4]);
            Assert.Equal(values[5], read[5]);
            Assert.Equal(values[6], read[6]);
        }

        [Fact]
        public void ArrayOfTwoDimensions_ReadsEachInnerArrayInPlace()
        {
            GameByteArray bytes = Written(b =>
            {
                b.WriteByte(2);                                       // dimensions
                foreach (int value in new[] { 2, 1, 1, 5, 1, 6, 9 })
                {
                    ByteArrayUtil.writeInt(b, value);                 // lengths, each row's count and item, next field
                }
            });
            // Read as an int grid, the data give outer length 2 and inner length 1, then each
            // row's count and item, so the rows come back as [5] and [6] and the stream stops at
            // the 9.
            object read = Manager.getSerializer("Array").readObject(bytes, "Array", new FieldProperty("grid", "Array", "int"));
            Assert.Equal(new List<object> { new List<object> { 5 }, new List<object> { 6 } }, read);
            // The 9 read next shows the array took exactly its own bytes.
            Assert.Equal(9, ByteArrayUtil.readInt(bytes));
        }

        [Fact]
        public void ClassWithoutProperties_HasNoFieldsOfTheClassBefore()
        {
            // A fresh manager is used, not the shared instance; registration goes by
            // ClassDefine.id rather than by the dictionary key, and a class with no properties
            // gets null rather than the previous class's list.
            var manager = new SerializerManager();
            manager.init(new Dictionary<int, ClassDefine>
            {
                { 1, new ClassDefine { id = 9001, name = "WithFields", properties = new[] { new ClassProperties { key = "a", name = "int" } } } },
                { 2, new ClassDefine { id = 9002, name = "WithoutFields" } },
            });
            Assert.Null(manager.getSerializerRegistrationById(9002).getProperties());
        }

        [Fact]
        public void UnknownClassId_ReadsAsNullAfterTheId()
        {
            GameByteArray bytes = Written(b =>
            {
                b.WriteShort(0x7FF0);
                b.WriteByte(1);
            });
            // Reading an unregistered id returns null after taking only the two id bytes, which
            // leaves the 1 unread at Position 2; writing a value or id with no serializer throws.
            Assert.Null(Manager.readClassAndObject(bytes));
            Assert.Equal(2, bytes.Position);
            Assert.Throws<Exception>(() => Manager.writeClassAndObject(new GameByteArray(4), Guid.Empty));
            Assert.Throws<Exception>(() => Manager.writeObjectById(new GameByteArray(4), 1, 0x7FF0));
        }

        /// <summary>
        /// SM_Merge as the server sends it: its fields in order, the PlayerPack record with a typed
        /// map, an untyped field left null and a list of PackItems records sharing one class id.
        /// </summary>
        [Fact]
        public void ServerRecord_WithListMapAndNestedRecord_Reads()
        {
            // The fields are written in the order the reader expects, which in each record here
            // runs by name.
            GameByteArray bytes = Written(b =>
            {
                b.WriteShort((short)Id("SM_Merge"));
                // The 1 after each class id marks the record as present, as in the CM_ShopBuy
                // bytes.
                b.WriteByte(1);
                ByteArrayUtil.writeInt(b, 1);                         // code
                ByteArrayUtil.writeLong(b, new MyLong(1000, 1));      // lastMergeTime
                ByteArrayUtil.writeInt(b, 80);                        // maxSize
                ByteArrayUtil.writeLong(b, new MyLong(5, 0));         // openTime
                ByteArrayUtil.writeInt(b, 40);                        // size
                b.WriteShort((short)Id("PlayerPack"));                // storage
                b.WriteByte(1);
                // The map has one entry, and its key and value classes come once ahead of the
                // entries, so the key is a bare string and the value a bare varint.
                b.WriteShort((short)Id("java.util.HashMap"));         // enhanceLuckPoints
                ByteArrayUtil.writeInt(b, 1);
                b.WriteByte(3);
                b.WriteShort((short)Id("java.lang.String"));
                b.WriteShort((short)Id("int"));
                Manager.getSerializer("java.lang.String").writeObject(b, "sword", 0);
                ByteArrayUtil.writeInt(b, 7);
                // A class id of -1 in the untyped field reads as null.
                b.WriteShort(-1);                                     // enhanceLuckTime
                // The list holds one PackItems record, whose class id is written before its
                // present byte and fields.
                b.WriteShort((short)Id("java.util.ArrayList"));       // items
                ByteArrayUtil.writeInt(b, 1);
                b.WriteByte(1);
                b.WriteShort((short)Id("PackItems"));
                b.WriteByte(1);
                ByteArrayUtil.writeLong(b, MyLong.ZERO);              // deprecatedTime
                Manager.getSerializer("java.lang.String").writeObject(b, "k1", 0);
                ByteArrayUtil.writeLong(b, new MyLong(99, 0));        // objectId
                ByteArrayUtil.writeInt(b, 2);                         // size
                ByteArrayUtil.writeInt(b, 0);                         // state
                ByteArrayUtil.writeInt(b, 20);                        // storage size
                ByteArrayUtil.writeInt(b, 1);                         // storage state
                // MyLong.SIGN reads back through toNum as -1.
                ByteArrayUtil.writeLong(b, MyLong.SIGN);              // waitTime
            });

            var merge = (Dictionary<string, object>)Manager.readClassAndObject(bytes);
            Assert.Equal(0, bytes.bytesAvailable);
            Assert.Equal(1, merge["code"]);
            // High 1 and low 1000 (0x3E8) give 0x1000003E8.
            Assert.Equal(0x1000003E8L, ((MyLong)merge["lastMergeTime"]).toNum());
            Assert.Equal(-1, ((MyLong)merge["waitTime"]).toNum());
            var storage = (Dictionary<string, object>)merge["storage"];
            Assert.Equal(7, ((Dictionary<object, object>)storage["enhanceLuckPoints"])["sword"]);
            Assert.Null(storage["enhanceLuckTime"]);
            // The size of 20 is the storage record's own field, not the merge's size of 40.
            Assert.Equal(20, storage["size"]);
            var item = (Dictionary<string, object>)Assert.Single((List<object>)storage["items"]);
            Assert.Equal("k1", item["key"]);
            Assert.Equal(99, ((MyLong)item["objectId"]).toNum());
        }

        [Fact]
        public void Varints_AreSevenBitGroupsWithZigzagSigns()
        {
            // 300 is 0x12C: its low seven bits 0x2C plus the continuation bit give AC, and 300 >>
            // 7 = 2 gives 02; writeInt zigzags -1 to 1 before encoding.
            Assert.Equal("AC 02 ", Written(b => ByteArrayUtil.writeRawVarint32(b, 300)).ToHexString());
            Assert.Equal("01 ", Written(b => ByteArrayUtil.writeInt(b, -1)).ToHexString());

            // Ints round trip through the zigzag varint at both ends of their range.
            foreach (int value in new[] { 0, -1, 300, -70000, int.MaxValue, int.MinValue })
            {
                Assert.Equal(value, ByteArrayUtil.readInt(Written(b => ByteArrayUtil.writeInt(b, value))));
            }
            foreach (long value in new[] { -1L, -300L, 1L << 40, long.MinValue })
            {
                MyLong myLong = TestHost.MyLongOf(value);
                Assert.Equal(value, ByteArrayUtil.readLong(Written(b => ByteArrayUtil.writeLong(b, myLong))).toNum());
            }
            // A high half of 0x80000000 with a low half of 0 is long.MinValue, which zigzags to
            // all 64 bits set and needs ten 7-bit groups.
            Assert.Equal(10, Written(b => ByteArrayUtil.writeLong(b, new MyLong(0, 0x80000000))).DataCount);
        }

        [Fact]
        public void FixedWidthLong_IsEightBigEndianBytes()
        {
            // The high half 0x01234567 goes first, and each half is written high byte first.
            GameByteArray bytes = Written(b => DataParser.writeLong(b, new MyLong(0x89ABCDEF, 0x01234567)));
            Assert.Equal("01 23 45 67 89 AB CD EF ", bytes.ToHexString());
            MyLong read = DataParser.readLong(bytes);
            Assert.Equal(0x0123456789ABCDEFL, read.toNum());

            GameByteArray tooShort = Written(b => b.WriteInt(-1));
            // With only four bytes available, readLong returns 0 and leaves Position where it was.
            Assert.Equal(0, DataParser.readLong(tooShort).toNum());
            Assert.Equal(0, tooShort.Position);
        }

        [Fact]
        public void Buffer_TypedWritesAndReadsAreBigEndian()
        {
            GameByteArray bytes = Written(b =>
            {
                b.WriteShort(-2);
                b.WriteInt(-2);
                b.WriteLong(0x0102030405060708L);
                b.WriteString("汉a");
            });
            // -2 is FF FE as a short and FF FF FF FE as an int; the string goes out as UTF-8 with
            // no length prefix, and 汉 takes three bytes.
            Assert.Equal("FF FE FF FF FF FE 01 02 03 04 05 06 07 08 E6 B1 89 61 ", bytes.ToHexString());
            Assert.Equal(-2, bytes.ReadShort());
            Assert.Equal(-2, bytes.ReadInt());
            // Skipping the eight bytes of the long reaches the string.
            bytes.Position += 8;
            // ToUTFString decodes from Position without moving it, since ReadUTFBytes then reads
            // the same four bytes.
            Assert.Equal("汉a", bytes.ToUTFString());
            Assert.Equal("汉a", bytes.ReadUTFBytes(4));
        }

        [Fact]
        public void Buffer_ClearDropsTheReadPrefixAndKeepsThePosition()
        {
            GameByteArray bytes = Written(b => b.WriteBuffer(new byte[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 }));
            bytes.Position = 7;
            // Clear(4) drops the first four bytes and pulls Position back by four, so 7 becomes 3,
            // where byte 7 now sits.
            bytes.Clear(4);
            Assert.Equal(6, bytes.DataCount);
            Assert.Equal(3, bytes.Position);
            Assert.Equal(7, bytes.ReadByte());

            bytes.Position = 2;
            // Clearing past Position leaves it at 0: the six bytes 4 to 9 lose 4, 5 and 6, and
            // byte 7 comes first.
            bytes.Clear(3);
            Assert.Equal(0, bytes.Position);
            Assert.Equal(7, bytes.ReadByte());

            // Clearing more than remains empties the buffer, and ReadByte and ReadInt then throw
            // different exception types.
            bytes.Clear(100);
            Assert.Equal(0, bytes.DataCount);
            Assert.Throws<IndexOutOfRangeException>(() => bytes.ReadByte());
            Assert.Throws<ArgumentOutOfRangeException>(() => bytes.ReadInt());
        }

        [Fact]
        public void Buffer_ReadBytesFillsTheCallersArrayOrBuffer()
        {
            GameByteArray bytes = Written(b => b.WriteBuffer(new byte[] { 10, 11, 12, 13, 14, 15 }));
            bytes.ReadByte();
            byte[] target = new byte[3];
            // With Position at 1 after the ReadByte, this call fills target with 12, 13 and 14 and
            // leaves Position at 5.
            bytes.ReadBytes(target, 1, 3);
            Assert.Equal(new byte[] { 12, 13, 14 }, target);
            Assert.Equal(5, bytes.Position);

            GameByteArray copy = new GameByteArray(1);
            // A GameByteArray can take the bytes instead, and its dump shows 15 as 0F.
            bytes.ReadBytes(copy, 0, 1);
            Assert.Equal("0F ", copy.ToHexString());
            // Once the last byte has been read, asking for one more throws ArgumentException.
            Assert.Throws<ArgumentException>(() => bytes.ReadBytes(target, 0, 1));
        }
    }
}
