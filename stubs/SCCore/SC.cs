// Stand-in for the Torrozo.Core framework's system config (SC).
using System;
using System.Collections.Concurrent;
using System.Globalization;
using System.IO;

namespace Torrozo.Core.RT.SCCore
{
    /// <summary>
    /// System-config values by key, loaded from "key=value" lines and editable at run time.
    /// </summary>
    public static class SC
    {
        private static readonly ConcurrentDictionary<string, string> _values = new ConcurrentDictionary<string, string>();

        public static void Load(string path)
        {
            foreach (var line in File.ReadAllLines(path))
            {
                var pair = line.Split('=', 2);
                if (pair.Length == 2)
                    SetItem(pair[0].Trim(), pair[1].Trim());
            }
        }

        public static void SetItem(string key, string value)
        {
            _values[key] = value;
        }

        public static T GetValue<T>(string key) => (T)Convert.ChangeType(_values[key], typeof(T), CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Reads its key's current value on every read, so an edit shows on the next read.
    /// </summary>
    public class SCItem<T>
    {
        public SCItem(string key)
        {
            Key = key;
        }

        public string Key { get; }

        public T Value => SC.GetValue<T>(Key);
    }
}
