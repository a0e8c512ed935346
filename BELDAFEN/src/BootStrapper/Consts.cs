/*
 * Holds the installer bootstrapper's shared settings: product and display names, registry keys,
 * resource and file names, timings, fonts, colours, layout points, installer exit codes, its own
 * error codes, and process and assembly lists. Static fields are set once when the class is first
 * used. The two lists are created lazily by their properties. The two URL helpers join a root
 * address from Program with a private file name.
 */
using System.Collections.Generic;
using System.Drawing;

using BootStrapper.Properties;

namespace BootStrapper
{
    internal static class Consts
    {
        /// <summary>
        /// Creates an empty list on first access and returns that same instance every time after.
        /// Nothing here fills it, so whatever callers add is shared by everyone who reads it.
        /// </summary>
        internal static List<string> PLUGIN_LIST
        {
            get
            {
                if (pluginList == null)
                {
                    pluginList = new List<string>();
                }

                return pluginList;
            }
        }

        /// <summary>
        /// Built on first access with three names, and the same list object is returned afterwards.
        /// Anything a caller adds or removes stays in the list for all later readers.
        /// </summary>
        internal static List<string> DISPLAY_NAMES
        {
            get
            {
                if (displayNames == null)
                {
                    displayNames = new List<string>();
                    displayNames.Add("BELDAFEN");
                    displayNames.Add("BELDAFEN Search");
                    displayNames.Add("BELDAFEN Social Discovery");
                }

                return displayNames;
            }
        }

        /// <summary>
        /// Uses ordinal, case-sensitive string equality, so "outlook" would not match. "Outlook"
        /// itself returns false, because it appears only in APPS_TO_CLOSE_LIST. A null argument
        /// also returns false, since no entry is null.
        /// </summary>
        internal static bool IsAppInAutoCloseList(string appNm)
        {
            foreach (string s in APPS_TO_CLOSE_AUTOMATICALLY)
            {
                if (s == appNm)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Plain concatenation with no separator added, so any slash between the root and the file
        /// name must already end Program.rootUrlCommon.
        /// </summary>
        internal static string GetDotNetEulaUrl()
        {
            return Program.rootUrlCommon + DOT_NET_EULA_FILE;
        }

        internal static string GetPluginResetsUrl()
        {
            return Program.rootUrlCommon + PLUGIN_RESETS_FILE;
        }

        /// <summary>
        /// Read from the resource file once, when the class is first initialised.
        /// </summary>
        internal static readonly string RELEASE_NM = Resources.RELEASE_NM_PRO;
        internal static readonly string RELEASE_NM_SHORT = Resources.RELEASE_NM_PRO_SHORT;
        private static List<string> pluginList = null;
        private static List<string> displayNames = null;

        internal const string RUN_ONCE_REGKEY = @"Software\Microsoft\Windows\CurrentVersion\RunOnce";

        internal static readonly string REG_KEY_X1_PRO = @"Software\BELDAFEN Search";
        internal static readonly string REG_KEY_NM_VER = "Ver";

        /// <summary>
        /// 512 * 1024 = 524,288 bytes.
        /// </summary>
        internal static readonly int MAX_LOG_FILE_SIZE = 512 * 1024;

        /// <summary>
        /// The name of the embedded resource, the file name it gets on disk, and a function name
        /// are kept together here.
        /// </summary>
        internal static readonly string PROGRAM_LOADER_RESOURCE = @"BootStrapper.Properties.ProgramLoader.exe";
        internal static readonly string PROGRAM_LOADER_FILE_NM = @"ProgramLoader.exe";
        internal static readonly string PROGRAM_LOADER_FUNC = @"CreateProcessUnelevated";

        internal static readonly int SPLASH_SCREEN_DISPLAY_TIME_MS = 2000;

        /// <summary>
        /// 2 * 60 * 1000 + 30 * 1000 = 150,000 ms, two and a half minutes. This field is not
        /// readonly, so other code can reassign it at run time.
        /// </summary>
        internal static int ESTIMATED_INSTALL_TIME_IN_MS = 2 * 60 * 1000 + 30 * 1000;

        private const string FONT = "Segoe UI";

        /// <summary>
        /// Each Font is created once and shared by every control that uses it. Aliases such as
        /// FONT_NAV point to the same object, so disposing one disposes the other.
        /// </summary>
        internal static readonly Font FONT_BUTTON = new Font(FONT, 9f);
        internal static readonly Font FONT_CONTENT = new Font(FONT, 10f);
        internal static readonly Font FONT_TITLE = new Font(FONT, 10f, FontStyle.Bold);
        internal static readonly Font FONT_HELPER = new Font(FONT, 9F, FontStyle.Italic);
        /// <summary>
        /// Static initialisers run in the order they are written. This alias, and the others below,
        /// must stay below the field it copies, or it would be read as null.
        /// </summary>
        internal static readonly Font FONT_NAV = FONT_TITLE;
        internal static readonly Font FONT_PRODUCT_TOUR = new Font(FONT, 12f, FontStyle.Regular);
        internal static readonly Font FONT_PRODUCT_TOUR_TITLE = new Font(FONT, 12f, FontStyle.Bold);
        internal static readonly Font FONT_WARNING_TITLE = new Font(FONT, 10f, FontStyle.Bold);
        internal static readonly Font FONT_PLUGIN_RESET_NM = FONT_WARNING_TITLE;
        internal static readonly Font FONT_HELPER_LABELS = new Font(FONT, 9F);
        internal static readonly Font FONT_ERR_TITLE = FONT_PLUGIN_RESET_NM;

        internal static readonly Color COLOR_TEXT_DEFAULT = Color.Black;
        internal static readonly Color COLOR_TEXT_HELPER = Color.FromArgb(100, 100, 100);
        internal static readonly Color COLOR_NAV_SELECTED = Color.FromArgb(152, 254, 255);
        internal static readonly Color COLOR_PANEL_HIGHLIGHT = Color.FromArgb(243, 237, 237);
        internal static readonly Color COLOR_ERROR = Color.FromArgb(244, 0, 0);
        internal static readonly Color COLOR_PRODUCT_TOUR_BKGRND = Color.White;
        internal static readonly Color COLOR_PRODUCT_TOUR_BORDER = Color.FromArgb(193, 195, 201);
        internal static readonly Color COLOR_PRODUCT_TOUR_FONT = Color.FromArgb(47, 82, 118);
        internal static readonly Color COLOR_PRODUCT_TOUR_FONT_TITLE = COLOR_PRODUCT_TOUR_FONT;
        internal static readonly Color COLOR_TITLE = Color.White;
        internal static readonly Color COLOR_BUTTON_TEXT = COLOR_TEXT_DEFAULT;
        /// <summary>
        /// Title and message share the left edge at x = 26 pixels, and the message sits 40 pixels
        /// below the title.
        /// </summary>
        internal static readonly Point LOCATION_CONTENT_TITLE = new Point(26, 22);
        internal static readonly Point LOCATION_CONTENT_MSG = new Point(26, 62);

        /// <summary>
        /// Two different codes, 1614 and 3010, both mean a successful install that needs a restart,
        /// so callers must test for both.
        /// </summary>
        internal const int DOT_NET_RETURN_CD_SUCCESS = 0;
        internal const int DOT_NET_RETURN_CD_USER_CANCELED = 1602;
        internal const int DOT_NET_RETURN_CD_FATAL_ERR = 1603;
        internal const int DOT_NET_RETURN_CD_SUCCESS_RESTART_NEEDED_1 = 1614;
        internal const int DOT_NET_RETURN_CD_SUCCESS_RESTART_NEEDED_2 = 3010;
        internal const int DOT_NET_RETURN_CD_BAD_OS = 5100;
        internal const int DOT_NET_RETURN_CD_INTERNAL_STATE_FAILURE = 5101;

        internal const int MSI_RETURN_CD_SUCCESS = 0;
        internal const int MSI_RETURN_CD_SUCCESS_RESTART_NEEDED = 3010;
        internal const int MSI_RETURN_CD_USER_CANCELED = 1602;

        /// <summary>
        /// The bootstrapper's own error codes start at 10000, above every installer exit code
        /// listed above, so the two sets cannot be mistaken for each other.
        /// </summary>
        internal const int ERR_CD_DOT_NET_SETUP_NOT_FOUND = 10000;
        internal const int ERR_CD_DOT_NET_MISSING_AND_NOT_ADMIN = 10001;
        internal const int ERR_CD_DOT_NET_DOWNLOAD_FAILED = 10002;
        internal const int ERR_CD_DOT_NET_INSTALL_NOT_FOUND = 10003;
        internal const int ERR_CD_LATEST_VER_ALREADY_INSTALLED = 10004;
        internal const int ERR_CD_NO_INTERNET_CONNECTION = 10005;
        internal const int ERR_CD_PROXY_REQUIRED = 10006;
        internal const int ERR_CD_SELF_UPDATE_FAILED = 10007;
        internal const int ERR_CD_NO_VERSION_FOUND_ONLINE = 10008;
        internal const int ERR_CD_BAD_OS = 10009;
        internal const int ERR_CD_BAD_SP = 10010;
        internal const int ERR_APPS_RUNNING = 10011;
        internal const int ERR_SD_DETECTED = 10012;

        internal static readonly string X1_USER_APP_DIR = @"Application";
        internal static readonly string X1_DATA_DIR = @"BELDAFEN Search";
        internal static readonly string X1_APP_NM = @"BELDAFEN.exe";

        /// <summary>
        /// Equals APPS_TO_CLOSE_AUTOMATICALLY plus "Outlook", so the two arrays need to be edited
        /// together.
        /// </summary>
        internal static readonly string[] APPS_TO_CLOSE_LIST = new string[] 
            {
                "BELDAFEN", "X1Social", "X1UI", "X1UI2", "X1FileMonitor", "X1MasterService", "X1Service", "X1ServiceHost",
                "Outlook"
            };

        internal static readonly string[] APPS_TO_CLOSE_AUTOMATICALLY = new string[] 
            {
                "BELDAFEN", "X1Social", "X1UI", "X1UI2", "X1FileMonitor", "X1MasterService", "X1Service", "X1ServiceHost"
            };

        /// <summary>
        /// Paths are relative; the plugin entries sit in a Plugins subfolder.
        /// </summary>
        internal static readonly string[] ASSEMBLIES_TO_NGEN = new string[]
            {
                "BELDAFEN.exe", "X1ServiceHost.exe", "X1Viewer.exe", "X1ContentExtraction.exe", "X1MasterService.exe",
                @"Plugins\BELDAFEN.OutlookPlugin.dll", @"Plugins\BELDAFEN.FacebookPlugin.dll", @"Plugins\BELDAFEN.FilesPlugin.dll", 
                @"Plugins\BELDAFEN.ImapPlugin.dll", @"Plugins\X1UI2.TwitterScanner.dll", @"Plugins\X1UI2.WebBrowser2.dll"
            };

        /// <summary>
        /// A single bit, 0x1000 = 4096.
        /// </summary>
        internal const int X1_DOWNLOAD_ERROR = 0x00001000;

        /// <summary>
        /// Private and only reached through GetDotNetEulaUrl and GetPluginResetsUrl. Like the
        /// fields below it, it is not readonly.
        /// </summary>
        private static string DOT_NET_EULA_FILE = "dotNetv4_5_1_EULA.html";
        private static string PLUGIN_RESETS_FILE = "plugin_resets.ini";
        internal static string SUPPORT_URL = "http://forums.example";
        internal static string RUN_ONCE_DESC = "X1Setup";
    }
}
