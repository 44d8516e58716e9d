/*
 * Thin wrappers over Newtonsoft.Json's JsonConvert with its default settings; reading adds a guard
 * for empty text.
 */
using Newtonsoft.Json;

namespace SuperGoal
{
    /// <summary>
    /// JSON text of objects and back (Newtonsoft.Json).
    /// </summary>
    public static class CJsonConvert
    {
        public static string SerializeObject(object obj)
        {
            return JsonConvert.SerializeObject(obj);
        }

        public static T DeserializeObject<T>(string json)
        {
            // Null or empty text gives default(T), so null for classes and zero for numbers,
            // instead of reaching the parser.
            if (string.IsNullOrEmpty(json))
            {
                return default(T);
            }
            return JsonConvert.DeserializeObject<T>(json);
        }
    }
}
