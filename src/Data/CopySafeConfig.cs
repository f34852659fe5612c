/*
 * Keeps each request thread's module settings, id and path, and turns named settings into on/off
 * flags and an upload folder. Settings must be assigned on the thread before any property is read,
 * or indexing it throws.
 */
namespace Sysato.Modules.CopySafeWeb.Data
{
    using System;
    using System.Collections;

    /// <summary>
    /// The module's settings, id and control path for the request's thread, and the flags read from the settings
    /// </summary>
    public static class CopySafeConfig
    {
        /// <summary>
        /// ThreadStatic fields start as null or zero on every thread until they are assigned.
        /// </summary>
        [ThreadStatic] public static Hashtable Settings;
        [ThreadStatic] public static int ModuleId;
        [ThreadStatic] public static string ModulePath;

        public static bool AllowASPS { get { return Flag("AllowASPS"); } }
        public static bool AllowChrome { get { return Flag("AllowChrome"); } }
        public static bool AllowFirefox { get { return Flag("AllowFirefox"); } }
        public static bool AllowIE { get { return Flag("AllowIE"); } }
        public static bool AllowOpera { get { return Flag("AllowOpera"); } }
        public static bool AllowSafari { get { return Flag("AllowSafari"); } }

        public static string UploadFolder { get { return Settings["UploadFolder"] as string; } }

        private static bool Flag(string name)
        {
            string value = Settings[name] as string;
            // Only "True" or "true" count; a missing key, a non-string value or "TRUE" gives
            // false.
            return value == "True" || value == "true";
        }
    }
}
