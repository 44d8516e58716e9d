// Stand-in for Unity's UnityEngine.PlayerPrefs (engine not available here): kept in a JSON file
// "playerprefs.json" under Application.persistentDataPath, written at each change.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Newtonsoft.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        private static readonly object s_Lock = new object();
        private static Dictionary<string, object> s_Values;

        private static string FilePath
        {
            get { return Path.Combine(Application.persistentDataPath, "playerprefs.json"); }
        }

        private static Dictionary<string, object> Values
        {
            get
            {
                if (s_Values == null)
                {
                    s_Values = new Dictionary<string, object>();
                    try
                    {
                        if (File.Exists(FilePath))
                        {
                            Dictionary<string, object> read = JsonConvert.DeserializeObject<Dictionary<string, object>>(File.ReadAllText(FilePath));
                            if (read != null)
                            {
                                s_Values = read;
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        Debug.LogWarning("PlayerPrefs: cannot read " + FilePath + ": " + e.Message);
                    }
                }
                return s_Values;
            }
        }

        internal static void ClearCache()
        {
            lock (s_Lock)
            {
                s_Values = null;
            }
        }

        private static void Set(string key, object value)
        {
            lock (s_Lock)
            {
                Values[key] = value;
                Write();
            }
        }

        private static void Write()
        {
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
                File.WriteAllText(FilePath, JsonConvert.SerializeObject(Values, Formatting.Indented));
            }
            catch (Exception e)
            {
                Debug.LogWarning("PlayerPrefs: cannot write " + FilePath + ": " + e.Message);
            }
        }

        private static bool TryGet(string key, out object value)
        {
            lock (s_Lock)
            {
                return Values.TryGetValue(key, out value);
            }
        }

        public static void SetInt(string key, int value)
        {
            Set(key, (long)value);
        }

        public static int GetInt(string key)
        {
            return GetInt(key, 0);
        }

        public static int GetInt(string key, int defaultValue)
        {
            object v;
            if (TryGet(key, out v) && (v is long || v is int))
            {
                return (int)Convert.ToInt64(v);
            }
            return defaultValue;
        }

        public static void SetFloat(string key, float value)
        {
            Set(key, (double)value);
        }

        public static float GetFloat(string key)
        {
            return GetFloat(key, 0f);
        }

        public static float GetFloat(string key, float defaultValue)
        {
            object v;
            if (TryGet(key, out v) && (v is double || v is float))
            {
                return (float)Convert.ToDouble(v, CultureInfo.InvariantCulture);
            }
            return defaultValue;
        }

        public static void SetString(string key, string value)
        {
            Set(key, value ?? "");
        }

        public static string GetString(string key)
        {
            return GetString(key, "");
        }

        public static string GetString(string key, string defaultValue)
        {
            object v;
            if (TryGet(key, out v) && v is string)
            {
                return (string)v;
            }
            return defaultValue;
        }

        public static bool HasKey(string key)
        {
            object v;
            return TryGet(key, out v);
        }

        public static void DeleteKey(string key)
        {
            lock (s_Lock)
            {
                if (Values.Remove(key))
                {
                    Write();
                }
            }
        }

        public static void DeleteAll()
        {
            lock (s_Lock)
            {
                Values.Clear();
                Write();
            }
        }

        public static void Save()
        {
            lock (s_Lock)
            {
                Write();
            }
        }
    }
}
