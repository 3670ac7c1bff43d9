// Stand-in for Unity's PlayerPrefs that keeps values in memory.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>Keeps the values in memory.</summary>
    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, int> values = new Dictionary<string, int>();

        public static bool HasKey(string key)
        {
            return values.ContainsKey(key);
        }

        public static int GetInt(string key)
        {
            values.TryGetValue(key, out int value);
            return value;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        /// <summary>
        /// Empty here, so values last only in memory until the process ends, unlike Unity, which
        /// writes them to storage.
        /// </summary>
        public static void Save()
        {
        }
    }
}
