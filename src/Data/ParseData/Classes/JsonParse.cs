/*
 * Converts JSON text into the lookup tables the parser uses, and converts objects back to JSON,
 * with Newtonsoft.Json. Each reader builds its own JsonSerializer over a StringReader, so calls
 * share no state. Class definitions come back keyed by integer id and quests keyed by string.
 * GetDictionary deserializes to any requested type. ToJson writes indented text using the
 * invariant culture.
 */
using GameAssist.Data.ParseData.VO.Resource;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace GameAssist.Data.ParseData.Classes
{
    public class JsonParse
    {
        public static Dictionary<int, ClassDefine> GetListClass(String jsonStr)
        {
            var json = new JsonSerializer();
            json.ReferenceLoopHandling = ReferenceLoopHandling.Ignore;
            var sr = new StringReader(jsonStr);
            // JSON object keys are property names, so each must be text that converts to an int,
            // such as "12"; otherwise deserialization fails.
            var obj = json.Deserialize(new JsonTextReader(sr), typeof(Dictionary<int, ClassDefine>));
            // A JSON null literal gives null here.
            return obj as Dictionary<int, ClassDefine>;
        }
        public static Dictionary<string, QuestVO> GetListQuestVO(String jsonStr)
        {
            var json = new JsonSerializer();
            // Ignoring missing members lets the JSON carry fields that QuestVO does not declare;
            // ignoring nulls leaves those properties at their defaults.
            json.MissingMemberHandling = MissingMemberHandling.Ignore;
            json.NullValueHandling = NullValueHandling.Ignore;
            var sr = new StringReader(jsonStr);
            var obj = json.Deserialize(new JsonTextReader(sr), typeof(Dictionary<string, QuestVO>));
            return obj as Dictionary<string, QuestVO>;
        }

        /// <summary>
        /// Returns a plain object, so the caller must cast it to T.
        /// </summary>
        public static object GetDictionary<T>(String jsonStr)
        {
            var json = new JsonSerializer();
            json.MissingMemberHandling = MissingMemberHandling.Ignore;
            json.NullValueHandling = NullValueHandling.Ignore;
            var sr = new StringReader(jsonStr);
            return json.Deserialize(new JsonTextReader(sr), typeof(T));
        }

        public static string ToJson(object item)
        {
            // The invariant culture keeps number formatting the same on every machine locale.
            StringWriter textWriter = new StringWriter(CultureInfo.InvariantCulture);
            JsonSerializer jsonSerializer = new JsonSerializer();
            jsonSerializer.ReferenceLoopHandling = ReferenceLoopHandling.Ignore;
            using (JsonWriter jsonWriter = new JsonTextWriter(textWriter))
            {
                jsonWriter.Formatting = Formatting.Indented;
                jsonSerializer.Serialize(jsonWriter, item);
            }
            // StringWriter still returns its text after the using block has closed it.
            return textWriter.ToString();
        }

        public static T FromJsonTo<T>(string jsonString)
        {
            // Null or empty input returns default(T), which is null for reference types and zero
            // for numbers, without calling the parser.
            if (string.IsNullOrEmpty(jsonString))
                return default(T);
            JsonSerializerSettings serializerSettings = new JsonSerializerSettings()
            {
                NullValueHandling = NullValueHandling.Ignore,
                ReferenceLoopHandling = ReferenceLoopHandling.Serialize
            };
            return JsonConvert.DeserializeObject<T>(jsonString, serializerSettings);
        }
    }
}
