using UnityEngine;
using Crosstales.OnlineCheck.Util;

namespace Crosstales.OnlineCheck.Util
{
    /// <summary>Configuration for the OnlineChecker-asset.</summary>
    public static class Config
    {
        #region Variables

        /// <summary>Enable or disable debug logging for the OnlineChecker (default: false).</summary>
        public static bool DEBUG = false;
        /// <summary>Enable or disable name enforcement (default: true).</summary>
        public static bool ENSURE_NAME = true;

        /// <summary>Is the configuration loaded?</summary>
        public static bool isLoaded;

        #endregion

        #region Public static methods

        /// <summary>Resets all changeable variables to their default value.</summary>
        public static void Reset()
        {
            // Changes memory only; stored prefs stay until Save is called.
            DEBUG = false;
            ENSURE_NAME = true;
        }

        /// <summary>Loads the all changeable variables.</summary>
        public static void Load()
        {
            // Only keys that were saved overwrite a field; missing ones keep the current in-memory
            // value.
            if (Crosstales.Common.Util.CTPlayerPrefs.HasKey("ONLINECHECK_CFG_DEBUG"))
            {
                DEBUG = Crosstales.Common.Util.CTPlayerPrefs.GetBool("ONLINECHECK_CFG_DEBUG");
            }

            if (Crosstales.Common.Util.CTPlayerPrefs.HasKey("ONLINECHECK_CFG_ENSURE_NAME"))
            {
                ENSURE_NAME = Crosstales.Common.Util.CTPlayerPrefs.GetBool("ONLINECHECK_CFG_ENSURE_NAME");
            }

            // Marked loaded even when no key exists, since the defaults then apply.
            isLoaded = true;
        }

        /// <summary>Saves the all changeable variables.</summary>
        public static void Save()
        {
            // Keys must match those read in Load, or saved values are never picked up.
            Crosstales.Common.Util.CTPlayerPrefs.SetBool("ONLINECHECK_CFG_DEBUG", DEBUG);
            Crosstales.Common.Util.CTPlayerPrefs.SetBool("ONLINECHECK_CFG_ENSURE_NAME", ENSURE_NAME);
            Crosstales.Common.Util.CTPlayerPrefs.Save();
        }

        #endregion
    }
}
//EOF
