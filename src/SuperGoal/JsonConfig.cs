/*
 * Keeps settings in hashTable, which readFile fills from a JSON object at the given path and
 * saveFile writes back there; callers change hashTable between the two. Neither method throws: an
 * error is logged and the table stays as it was.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace SuperGoal
{
    /// <summary>
    /// A small settings file: a table of values kept as a JSON object at the given path.
    /// </summary>
    public class JsonConfig
    {
        private string _path;

        public Hashtable hashTable = new Hashtable();

        public JsonConfig(string path)
        {
            _path = path;
        }

        /// <summary>
        /// Reads the file into hashTable (which is left as it is when there is no readable file).
        /// </summary>
        public void readFile()
        {
            try
            {
                if (!File.Exists(_path))
                {
                    return;
                }
                // Newtonsoft reads JSON numbers as long or double, so {"a":1} gives hashTable["a"]
                // = 1L, and nested objects as JObject.
                Dictionary<string, object> values = JsonConvert.DeserializeObject<Dictionary<string, object>>(File.ReadAllText(_path));
                // A file holding just JSON null parses to null.
                if (values == null)
                {
                    return;
                }
                // The table is cleared only after a successful parse, so a malformed file keeps
                // the old values.
                hashTable.Clear();
                foreach (KeyValuePair<string, object> pair in values)
                {
                    hashTable[pair.Key] = pair.Value;
                }
            }
            catch (Exception ex)
            {
                CustomDebug.DebugLogError("[JsonConfig] cannot read " + _path + ": " + ex.Message);
            }
        }

        public void saveFile()
        {
            try
            {
                string folder = Path.GetDirectoryName(_path);
                // A bare file name gives an empty folder, and the file is written to the current
                // directory.
                if (!string.IsNullOrEmpty(folder) && !Directory.Exists(folder))
                {
                    Directory.CreateDirectory(folder);
                }
                Dictionary<string, object> values = new Dictionary<string, object>();
                foreach (DictionaryEntry entry in hashTable)
                {
                    // Keys are saved as text: an int key 5 becomes "5" and reads back as the
                    // string "5".
                    values[entry.Key.ToString()] = entry.Value;
                }
                File.WriteAllText(_path, JsonConvert.SerializeObject(values));
            }
            catch (Exception ex)
            {
                CustomDebug.DebugLogError("[JsonConfig] cannot save " + _path + ": " + ex.Message);
            }
        }
    }
}
