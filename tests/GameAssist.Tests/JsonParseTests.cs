/*
 * JSON tables and objects.
 */
using System.Collections.Generic;
using GameAssist.Data.ParseData.Classes;
using GameAssist.Data.ParseData.datastruct;
using GameAssist.Data.ParseData.VO.Player;
using Xunit;

namespace GameAssist.Tests
{
    public class JsonParseTests
    {
        [Fact]
        public void ClassTable_IsKeyedById()
        {
            // The top-level keys become int keys, so classes[7] finds the entry; in each property,
            // key is the field name and name is its type.
            Dictionary<int, ClassDefine> classes = JsonParse.GetListClass(
                "{\"7\": {\"id\": 7, \"name\": \"CM_ShopBuy\", \"properties\": [{\"key\": \"count\", \"name\": \"int\", \"arrayType\": null}]}}");
            ClassDefine define = classes[7];
            Assert.Equal("CM_ShopBuy", define.name);
            Assert.Equal("count", Assert.Single(define.properties).key);
            Assert.Equal("int", define.properties[0].name);
            // A quest entry made only of unknown fields still yields one item.
            Assert.Single(JsonParse.GetListQuestVO("{\"q1\": {\"unknown\": 1}}"));
            var map = (Dictionary<string, int>)JsonParse.GetDictionary<Dictionary<string, int>>("{\"a\": 1}");
            Assert.Equal(1, map["a"]);
        }

        [Fact]
        public void Object_ToJsonAndBack()
        {
            // The objectId has a low half of all ones but its last bit and a high half at the
            // largest positive int, so the round trip must keep each half exactly.
            PackItems item = new PackItems { key = "k1", size = 3, objectId = new MyLong(0xFFFFFFFE, 0x7FFFFFFF) };
            PackItems back = JsonParse.FromJsonTo<PackItems>(JsonParse.ToJson(item));
            Assert.Equal("k1", back.key);
            Assert.Equal(3, back.size);
            Assert.True(item.objectId.equal(back.objectId));
            // An unset deprecatedTime comes back null, empty text gives null, and null text gives
            // the default 0 of a value type.
            Assert.Null(back.deprecatedTime);
            Assert.Null(JsonParse.FromJsonTo<PackItems>(""));
            Assert.Equal(0, JsonParse.FromJsonTo<int>(null));
        }
    }
}
