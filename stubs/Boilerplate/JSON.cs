// Stand-in for the Boilerplate JSON helper (Boilerplate.Scripts.General.JSON), handed on to Newtonsoft.Json.
using System.Collections;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Boilerplate.Scripts.General
{
    /// <summary>
    /// Decodes JSON text into plain values: objects become Hashtable, arrays ArrayList, numbers
    /// double, and strings, true/false and null stay as they are.
    /// </summary>
    public class JSON
    {
        public static object JsonDecode(string json)
        {
            bool success = true;
            return JsonDecode(json, ref success);
        }

        /// <summary>
        /// success is false, and the result null, when the text is not valid JSON.
        /// </summary>
        public static object JsonDecode(string json, ref bool success)
        {
            success = false;
            if (json == null)
                return null;
            JToken token;
            try
            {
                token = Parse(json);
            }
            catch (JsonException)
            {
                return null;
            }
            success = true;
            return ToPlain(token);
        }

        /// <summary>
        /// Parses one JSON value; strings stay strings (no date conversion) and nothing may follow.
        /// </summary>
        internal static JToken Parse(string json)
        {
            using (var reader = new JsonTextReader(new System.IO.StringReader(json)))
            {
                reader.DateParseHandling = DateParseHandling.None;
                var token = JToken.ReadFrom(reader);
                if (reader.Read())
                    throw new JsonReaderException("Unexpected text after the JSON value.");
                return token;
            }
        }

        private static object ToPlain(JToken token)
        {
            switch (token.Type)
            {
                case JTokenType.Object:
                    var table = new Hashtable();
                    foreach (var property in ((JObject)token).Properties())
                        table[property.Name] = ToPlain(property.Value);
                    return table;
                case JTokenType.Array:
                    var list = new ArrayList();
                    foreach (var item in (JArray)token)
                        list.Add(ToPlain(item));
                    return list;
                case JTokenType.Integer:
                case JTokenType.Float:
                    return (double)token;
                case JTokenType.Boolean:
                    return (bool)token;
                case JTokenType.Null:
                case JTokenType.Undefined:
                    return null;
                default:
                    return token.ToString();
            }
        }
    }
}
