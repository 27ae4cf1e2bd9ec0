/*
 * Exposes the application's settings as static properties stored in the [config] section of
 * config.ini in the application base directory. Each getter reads the file again and each setter
 * writes straight back, so nothing is cached and a change is seen by the next read anywhere in the
 * process. Most getters turn missing or unparsable text into a fixed default, so callers do not
 * have to handle a parse failure.
 */
namespace TaldaZo.Util
{
    public class ClientUtil
    {

        /// <summary>
        /// Text that does not parse as an integer yields 0. Frm_Set uses this number directly as a
        /// combo box index, and Frm_ScanFollow picks its API host by it.
        /// </summary>
        public static int clientType
        {
            get
            {
                return int.TryParse(ini.IniReadValue("config", "clientType"), out int value) ? value : 0;
            }
            set
            {
                ini.IniWriteValue("config", "clientType", value.ToString());
            }
        }

        public static string uniacid
        {
            get
            {
                return ini.IniReadValue("config", "uniacid") is string result && !string.IsNullOrEmpty(result) ? result : "";
            }
            set
            {
                ini.IniWriteValue("config", "uniacid", value);
            }
        }

        public static string gid
        {
            get
            {
                return ini.IniReadValue("config", "gid") is string result && !string.IsNullOrEmpty(result) ? result : "";
            }
            set
            {
                ini.IniWriteValue("config", "gid", value);
            }
        }

        /// <summary>
        /// Unlike the other string settings, this returns whatever the INI read gives, with no
        /// empty-string fallback.
        /// </summary>
        public static string netbarName
        {
            get
            {
                return ini.IniReadValue("config", "netbarName");
            }
            set
            {
                ini.IniWriteValue("config", "netbarName", value);
            }
        }

        /// <summary>
        /// Read-only here; a missing or non-numeric entry gives 7899.
        /// </summary>
        public static int httpPort
        {
            get
            {
                return int.TryParse(ini.IniReadValue("config", "httpPort"), out int value) ? value : 7899;
            }
        }

        /// <summary>
        /// Stored as "1" or "0". The getter is true only when the text parses to exactly 1, so
        /// "true" or "2" read as false.
        /// </summary>
        public static bool mqEvent
        {
            get
            {
                return int.TryParse(ini.IniReadValue("config", "mqEvent"), out int value) && value == 1;
            }
            set
            {
                ini.IniWriteValue("config", "mqEvent", value ? "1" : "0");
            }
        }

        public static bool outMqLog
        {
            get
            {
                return int.TryParse(ini.IniReadValue("config", "outMqLog"), out int value) && value == 1;
            }
        }

        public static bool scanFollowSlaveShow
        {
            get
            {
                return int.TryParse(ini.IniReadValue("config", "scanFollowSlaveShow"), out int value) && value == 1;
            }
            set
            {
                ini.IniWriteValue("config", "scanFollowSlaveShow", value ? "1" : "0");
            }
        }

        public static int importMode
        {
            get
            {
                return int.TryParse(ini.IniReadValue("config", "importMode"), out int value) ? value : 0;
            }
            set
            {
                ini.IniWriteValue("config", "importMode", value.ToString());
            }
        }

        /// <summary>
        /// An empty or missing entry falls back to the built-in level name instead of an empty
        /// string.
        /// </summary>
        public static string tmpUserLevel
        {
            get
            {
                return ini.IniReadValue("config", "tmpUserLevel") is string result && !string.IsNullOrEmpty(result) ? result : "临时会员";
            }
            set
            {
                ini.IniWriteValue("config", "tmpUserLevel", value);
            }
        }

        public static string pushUrl
        {
            get
            {
                return ini.IniReadValue("config", "pushUrl") is string result && !string.IsNullOrEmpty(result) ? result : string.Empty;
            }
            set
            {
                ini.IniWriteValue("config", "pushUrl", value);
            }
        }

        /// <summary>
        /// Static initialisers finish before this field is first read, so declaring it after the
        /// properties does not matter.
        /// </summary>
        private static IniFileUtil ini = new IniFileUtil(System.AppDomain.CurrentDomain.BaseDirectory + "config.ini");
    }
}
