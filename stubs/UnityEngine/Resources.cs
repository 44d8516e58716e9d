// Stand-in for Unity's UnityEngine.Resources (engine not available here): reads the folder "Resources" next to the
// running program. GameObject (or a component of its root) from "<path>.prefab" (see PrefabLoader.cs), TextAsset from
// "<path>.txt/.json/.bytes/.lua/.csv/.xml", and for art (Sprite, Texture2D, AudioClip, Material, Font...) a blank
// placeholder named after the path, since art is not shipped. A missing prefab or text file gives null, as in Unity.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Resources
    {
        private static readonly string[] TextExtensions = { ".txt", ".json", ".bytes", ".lua", ".csv", ".xml", ".html", ".htm", ".yaml", ".fnt" };
        private static readonly Dictionary<string, Object> s_Cache = new Dictionary<string, Object>();

        internal static string RootFolder
        {
            get { return Path.Combine(AppContext.BaseDirectory, "Resources"); }
        }

        internal static void ClearCache()
        {
            foreach (Object o in s_Cache.Values)
            {
                GameObject go = o as GameObject;
                if (go != null)
                {
                    foreach (Transform t in go.GetComponentsInChildren<Transform>(true))
                    {
                        t.m_GameObject.m_Destroyed = true;
                    }
                }
            }
            s_Cache.Clear();
        }

        public static T Load<T>(string path) where T : Object
        {
            return (T)Load(path, typeof(T));
        }

        public static Object Load(string path)
        {
            return Load(path, typeof(Object));
        }

        public static Object Load(string path, Type systemTypeInstance)
        {
            if (path == null)
            {
                return null;
            }
            path = path.Replace('\\', '/').Trim('/');
            Type type = systemTypeInstance ?? typeof(Object);
            if (type == typeof(Object) || type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
            {
                GameObject prefab = LoadPrefab(path);
                if (prefab != null)
                {
                    if (type == typeof(Object) || type == typeof(GameObject))
                    {
                        return prefab;
                    }
                    return prefab.GetComponent(type);
                }
                if (type != typeof(Object))
                {
                    return null;
                }
            }
            if (type == typeof(Object) || typeof(TextAsset).IsAssignableFrom(type))
            {
                return LoadText(path);
            }
            return Placeholder(path, type);
        }

        public static T[] LoadAll<T>(string path) where T : Object
        {
            List<T> list = new List<T>();
            foreach (Object o in LoadAll(path, typeof(T)))
            {
                list.Add((T)o);
            }
            return list.ToArray();
        }

        public static Object[] LoadAll(string path)
        {
            return LoadAll(path, typeof(Object));
        }

        public static Object[] LoadAll(string path, Type systemTypeInstance)
        {
            List<Object> list = new List<Object>();
            string dir = FindPath(Path.Combine(RootFolder, (path ?? "").Trim('/')), true);
            if (dir == null)
            {
                return list.ToArray();
            }
            string rel = Path.GetRelativePath(RootFolder, dir).Replace('\\', '/');
            if (rel == ".")
            {
                rel = "";
            }
            foreach (string file in Directory.GetFiles(dir))
            {
                string name = Path.GetFileNameWithoutExtension(file);
                Object o = Load(rel.Length == 0 ? name : rel + "/" + name, systemTypeInstance);
                if (o != null && systemTypeInstance.IsInstanceOfType(o) && !list.Contains(o))
                {
                    list.Add(o);
                }
            }
            return list.ToArray();
        }

        public static AsyncOperation UnloadUnusedAssets()
        {
            // Unloads nothing and hands back an operation that is already complete, so cached
            // objects stay in memory. Unity instead frees assets that are no longer referenced,
            // finishing over later frames.
            AsyncOperation op = new AsyncOperation();
            op.Complete();
            return op;
        }

        private static GameObject LoadPrefab(string path)
        {
            string key = "prefab:" + path;
            Object cached;
            if (s_Cache.TryGetValue(key, out cached) && cached != null)
            {
                return (GameObject)cached;
            }
            string file = FindPath(Path.Combine(RootFolder, path + ".prefab"), false);
            if (file == null)
            {
                return null;
            }
            GameObject go = PrefabLoader.Build(File.ReadAllText(file), file);
            s_Cache[key] = go;
            return go;
        }

        private static TextAsset LoadText(string path)
        {
            string key = "text:" + path;
            Object cached;
            if (s_Cache.TryGetValue(key, out cached))
            {
                return (TextAsset)cached;
            }
            foreach (string ext in TextExtensions)
            {
                string file = FindPath(Path.Combine(RootFolder, path + ext), false);
                if (file != null)
                {
                    TextAsset t = new TextAsset(File.ReadAllBytes(file));
                    t.m_Name = Path.GetFileName(path);
                    s_Cache[key] = t;
                    return t;
                }
            }
            return null;
        }

        /// <summary>
        /// Never looks for a file at the path, so a path with nothing stored at it still yields a
        /// blank object of one of the types below. Unity returns null when no asset exists at the
        /// path.
        /// </summary>
        private static Object Placeholder(string path, Type type)
        {
            string key = type.FullName + ":" + path;
            Object cached;
            if (s_Cache.TryGetValue(key, out cached))
            {
                return cached;
            }
            string name = Path.GetFileName(path);
            Object o;
            if (type == typeof(Sprite))
            {
                o = Sprite.Blank(name);
            }
            else if (type == typeof(Texture2D) || type == typeof(Texture))
            {
                o = new Texture2D(2, 2);
            }
            else if (type == typeof(AudioClip))
            {
                o = AudioClip.Blank(name);
            }
            else if (type == typeof(Material))
            {
                o = new Material(Shader.Find("Default"));
            }
            else if (type == typeof(Font))
            {
                o = new Font(name);
            }
            else if (typeof(ScriptableObject).IsAssignableFrom(type))
            {
                o = ScriptableObject.CreateInstance(type);
            }
            else
            {
                return null;
            }
            o.m_Name = name;
            s_Cache[key] = o;
            return o;
        }

        // The file or folder, matching names without regard to case where the exact one is missing.
        private static string FindPath(string full, bool directory)
        {
            if (directory ? Directory.Exists(full) : File.Exists(full))
            {
                return full;
            }
            string root = RootFolder;
            if (!Directory.Exists(root))
            {
                return null;
            }
            string rel = Path.GetRelativePath(root, full);
            string current = root;
            string[] parts = rel.Split('/', '\\');
            for (int i = 0; i < parts.Length; i++)
            {
                bool last = i == parts.Length - 1;
                string found = null;
                IEnumerable<string> entries = last && !directory ? Directory.EnumerateFiles(current) : Directory.EnumerateDirectories(current);
                foreach (string e in entries)
                {
                    if (string.Equals(Path.GetFileName(e), parts[i], StringComparison.OrdinalIgnoreCase))
                    {
                        found = e;
                        break;
                    }
                }
                if (found == null)
                {
                    return null;
                }
                current = found;
            }
            return current;
        }
    }
}
