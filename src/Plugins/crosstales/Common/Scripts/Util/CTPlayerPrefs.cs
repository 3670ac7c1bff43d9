using UnityEngine;

namespace Crosstales.Common.Util
{
    /// <summary>PlayerPrefs with bools.</summary>
    public static class CTPlayerPrefs
    {
        /// <summary>Is the key set?</summary>
        public static bool HasKey(string key)
        {
            return PlayerPrefs.HasKey(key);
        }

        /// <summary>Gets a bool.</summary>
        public static bool GetBool(string key)
        {
            // Only a stored 1 reads as true; any other int, or a key never set, reads as false.
            return PlayerPrefs.GetInt(key) == 1;
        }

        /// <summary>Sets a bool, as 1 or 0.</summary>
        public static void SetBool(string key, bool value)
        {
            PlayerPrefs.SetInt(key, value ? 1 : 0);
        }

        /// <summary>Saves the preferences.</summary>
        public static void Save()
        {
            PlayerPrefs.Save();
        }
    }
}
