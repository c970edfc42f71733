// Stand-in for Unity's PlayerPrefs: key/value settings kept in a plain text file (key, type, value per line).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
    /// <summary>
    /// Only int and float values are kept here: there are no string values, no DeleteKey or
    /// DeleteAll, and no public Save as in Unity. Changes reach the file only through FlushIfDirty.
    /// </summary>
    public static class PlayerPrefs
    {
        static string path;
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        static bool loaded;
        static bool dirty;

        public static string Path
        {
            get
            {
                if (path == null)
                {
                    path = Environment.GetEnvironmentVariable("PLAYERPREFS_PATH");
                    if (string.IsNullOrEmpty(path))
                    {
                        path = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".local", "share", "sky-game", "playerprefs.txt");
                    }
                }
                return path;
            }
            set
            {
                path = value;
                Reload();
            }
        }

        internal static void Reload()
        {
            values.Clear();
            loaded = false;
            dirty = false;
        }

        static void Load()
        {
            if (loaded)
            {
                return;
            }
            loaded = true;
            if (!File.Exists(Path))
            {
                return;
            }
            foreach (string line in File.ReadAllLines(Path))
            {
                string[] parts = line.Split('\t');
                if (parts[1] == "int")
                {
                    values[parts[0]] = int.Parse(parts[2], CultureInfo.InvariantCulture);
                }
                else
                {
                    values[parts[0]] = float.Parse(parts[2], CultureInfo.InvariantCulture);
                }
            }
        }

        static T Get<T>(string key, T defaultValue)
        {
            Load();
            object v;
            if (values.TryGetValue(key, out v) && v is T t)
            {
                return t;
            }
            return defaultValue;
        }

        static void Set(string key, object value)
        {
            Load();
            values[key] = value;
            dirty = true;
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            return Get(key, defaultValue);
        }

        public static float GetFloat(string key, float defaultValue = 0f)
        {
            return Get(key, defaultValue);
        }

        public static void SetInt(string key, int value)
        {
            Set(key, value);
        }

        public static void SetFloat(string key, float value)
        {
            Set(key, value);
        }

        public static bool HasKey(string key)
        {
            Load();
            return values.ContainsKey(key);
        }

        static void Save()
        {
            Load();
            var sb = new StringBuilder();
            foreach (KeyValuePair<string, object> pair in values)
            {
                string type = pair.Value is int ? "int" : "float";
                string text = pair.Value is float f ? f.ToString("R", CultureInfo.InvariantCulture)
                    : ((int)pair.Value).ToString(CultureInfo.InvariantCulture);
                sb.Append(pair.Key).Append('\t').Append(type).Append('\t').Append(text).Append('\n');
            }
            Directory.CreateDirectory(System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(Path)));
            File.WriteAllText(Path, sb.ToString());
            dirty = false;
        }

        internal static void FlushIfDirty()
        {
            if (dirty)
            {
                try
                {
                    Save();
                }
                catch (Exception e)
                {
                    dirty = false;
                    Engine.ReportException(e);
                }
            }
        }
    }
}
