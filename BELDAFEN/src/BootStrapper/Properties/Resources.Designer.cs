namespace BootStrapper.Properties
{
    using System.Reflection;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), global::System.Diagnostics.DebuggerNonUserCodeAttribute(), global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BootStrapper.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static string BUTTON_LAUNCH_X1
        {
            get
            {
                return ResourceManager.GetString("BUTTON_LAUNCH_X1", resourceCulture);
            }
        }

        internal static string BUTTON_TEXT_CHANGE
        {
            get
            {
                return ResourceManager.GetString("BUTTON_TEXT_CHANGE", resourceCulture);
            }
        }

        internal static string BUTTON_TEXT_CONTINUE
        {
            get
            {
                return ResourceManager.GetString("BUTTON_TEXT_CONTINUE", resourceCulture);
            }
        }

        internal static string BUTTON_TEXT_INSTALL
        {
            get
            {
                return ResourceManager.GetString("BUTTON_TEXT_INSTALL", resourceCulture);
            }
        }

        internal static string BUTTON_TXT_CLOSE
        {
            get
            {
                return ResourceManager.GetString("BUTTON_TXT_CLOSE", resourceCulture);
            }
        }

        internal static string CANCEL_BUTTON
        {
            get
            {
                return ResourceManager.GetString("CANCEL_BUTTON", resourceCulture);
            }
        }

        internal static string CHANNEL_NM
        {
            get
            {
                return ResourceManager.GetString("CHANNEL_NM", resourceCulture);
            }
        }

        internal static string CHANNEL_NM_DEFAULT_PRO
        {
            get
            {
                return ResourceManager.GetString("CHANNEL_NM_DEFAULT_PRO", resourceCulture);
            }
        }

        internal static string CHANNEL_NM_DEFAULT_SOCIAL_DISCOVERY
        {
            get
            {
                return ResourceManager.GetString("CHANNEL_NM_DEFAULT_SOCIAL_DISCOVERY", resourceCulture);
            }
        }

        internal static string CHANNEL_URL
        {
            get
            {
                return ResourceManager.GetString("CHANNEL_URL", resourceCulture);
            }
        }

        internal static string CHANNEL_URL_DEFAULT_PRO
        {
            get
            {
                return ResourceManager.GetString("CHANNEL_URL_DEFAULT_PRO", resourceCulture);
            }
        }

        internal static string CHANNEL_URL_DEFAULT_SOCIAL_DISCOVERY
        {
            get
            {
                return ResourceManager.GetString("CHANNEL_URL_DEFAULT_SOCIAL_DISCOVERY", resourceCulture);
            }
        }

        internal static string CLOSE_OUTLOOK_BUTTON
        {
            get
            {
                return ResourceManager.GetString("CLOSE_OUTLOOK_BUTTON", resourceCulture);
            }
        }

        internal static string DIALOG_TITLE_DISCOVERY
        {
            get
            {
                return ResourceManager.GetString("DIALOG_TITLE_DISCOVERY", resourceCulture);
            }
        }

        internal static string DIALOG_TITLE_PRO
        {
            get
            {
                return ResourceManager.GetString("DIALOG_TITLE_PRO", resourceCulture);
            }
        }

        internal static string DOT_NET_451_EULA
        {
            get
            {
                return ResourceManager.GetString("DOT_NET_451_EULA", resourceCulture);
            }
        }

        internal static string DOT_NET_EULA
        {
            get
            {
                return ResourceManager.GetString("DOT_NET_EULA", resourceCulture);
            }
        }

        internal static string DOT_NET_INSTALL_CHECKBOX_LICENSE
        {
            get
            {
                return ResourceManager.GetString("DOT_NET_INSTALL_CHECKBOX_LICENSE", resourceCulture);
            }
        }

        internal static string DOT_NET_INSTALL_LICENSE_LINK
        {
            get
            {
                return ResourceManager.GetString("DOT_NET_INSTALL_LICENSE_LINK", resourceCulture);
            }
        }

        internal static string DOT_NET_INSTALL_MSG
        {
            get
            {
                return ResourceManager.GetString("DOT_NET_INSTALL_MSG", resourceCulture);
            }
        }

        internal static string DOT_NET_INSTALL_TITLE
        {
            get
            {
                return ResourceManager.GetString("DOT_NET_INSTALL_TITLE", resourceCulture);
            }
        }

        internal static string DOT_NET_NEXT_BUTTON
        {
            get
            {
                return ResourceManager.GetString("DOT_NET_NEXT_BUTTON", resourceCulture);
            }
        }

        internal static string DOT_NET_PROGRESS_DOWNLOAD_DATA
        {
            get
            {
                return ResourceManager.GetString("DOT_NET_PROGRESS_DOWNLOAD_DATA", resourceCulture);
            }
        }

        internal static string DOT_NET_PROGRESS_INSTALL
        {
            get
            {
                return ResourceManager.GetString("DOT_NET_PROGRESS_INSTALL", resourceCulture);
            }
        }

        internal static string DOT_NET_RESTART_LATER
        {
            get
            {
                return ResourceManager.GetString("DOT_NET_RESTART_LATER", resourceCulture);
            }
        }

        internal static string DOT_NET_RESTART_MSG
        {
            get
            {
                return ResourceManager.GetString("DOT_NET_RESTART_MSG", resourceCulture);
            }
        }

        internal static string DOT_NET_RESTART_NOW
        {
            get
            {
                return ResourceManager.GetString("DOT_NET_RESTART_NOW", resourceCulture);
            }
        }

        internal static string DOT_NET_RESTART_TITLE
        {
            get
            {
                return ResourceManager.GetString("DOT_NET_RESTART_TITLE", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap DotNetLogo
        {
            get
            {
                object obj = ResourceManager.GetObject("DotNetLogo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string ERR_MSG_ALREADY_AT_LATEST
        {
            get
            {
                return ResourceManager.GetString("ERR_MSG_ALREADY_AT_LATEST", resourceCulture);
            }
        }

        internal static string ERR_MSG_DEFAULT_OS
        {
            get
            {
                return ResourceManager.GetString("ERR_MSG_DEFAULT_OS", resourceCulture);
            }
        }

        internal static string ERR_MSG_DEFAULT_UNKNOWN_ERR
        {
            get
            {
                return ResourceManager.GetString("ERR_MSG_DEFAULT_UNKNOWN_ERR", resourceCulture);
            }
        }

        internal static string ERR_MSG_DOT_NET_BAD_OS
        {
            get
            {
                return ResourceManager.GetString("ERR_MSG_DOT_NET_BAD_OS", resourceCulture);
            }
        }

        internal static string ERR_MSG_DOT_NET_CANCELLED
        {
            get
            {
                return ResourceManager.GetString("ERR_MSG_DOT_NET_CANCELLED", resourceCulture);
            }
        }

        internal static string ERR_MSG_DOT_NET_FATAL
        {
            get
            {
                return ResourceManager.GetString("ERR_MSG_DOT_NET_FATAL", resourceCulture);
            }
        }

        internal static string ERR_MSG_DOT_NET_NOT_ADMIN
        {
            get
            {
                return ResourceManager.GetString("ERR_MSG_DOT_NET_NOT_ADMIN", resourceCulture);
            }
        }

        internal static string ERR_MSG_DOT_NET_NOT_FOUND
        {
            get
            {
                return ResourceManager.GetString("ERR_MSG_DOT_NET_NOT_FOUND", resourceCulture);
            }
        }

        internal static string ERR_MSG_DOT_NET_SETUP_DL_FAILED
        {
            get
            {
                return ResourceManager.GetString("ERR_MSG_DOT_NET_SETUP_DL_FAILED", resourceCulture);
            }
        }

        internal static string ERR_MSG_DOT_NET_SETUP_NOT_FOUND
        {
            get
            {
                return ResourceManager.GetString("ERR_MSG_DOT_NET_SETUP_NOT_FOUND", resourceCulture);
            }
        }

        internal static string ERR_MSG_DOT_NET_STATE_FAILURE
        {
            get
            {
                return ResourceManager.GetString("ERR_MSG_DOT_NET_STATE_FAILURE", resourceCulture);
            }
        }

        internal static string ERR_MSG_MSI_DEFAULT
        {
            get
            {
                return ResourceManager.GetString("ERR_MSG_MSI_DEFAULT", resourceCulture);
            }
        }

        internal static string ERR_MSG_NO_INTERNET
        {
            get
            {
                return ResourceManager.GetString("ERR_MSG_NO_INTERNET", resourceCulture);
            }
        }

        internal static string ERR_MSG_NO_VERSION_FOUND
        {
            get
            {
                return ResourceManager.GetString("ERR_MSG_NO_VERSION_FOUND", resourceCulture);
            }
        }

        internal static string ERR_MSG_PROXY_REQUIRED
        {
            get
            {
                return ResourceManager.GetString("ERR_MSG_PROXY_REQUIRED", resourceCulture);
            }
        }

        internal static string ERR_MSG_SELF_UPDATE_FAILED
        {
            get
            {
                return ResourceManager.GetString("ERR_MSG_SELF_UPDATE_FAILED", resourceCulture);
            }
        }

        internal static string ERR_REPORT_NEXT_BUTTON
        {
            get
            {
                return ResourceManager.GetString("ERR_REPORT_NEXT_BUTTON", resourceCulture);
            }
        }

        internal static string ERR_TITLE_ALREADY_AT_LATEST
        {
            get
            {
                return ResourceManager.GetString("ERR_TITLE_ALREADY_AT_LATEST", resourceCulture);
            }
        }

        internal static string ERR_TITLE_DEFAULT
        {
            get
            {
                return ResourceManager.GetString("ERR_TITLE_DEFAULT", resourceCulture);
            }
        }

        internal static string FORM_TITLE
        {
            get
            {
                return ResourceManager.GetString("FORM_TITLE", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap install_complete
        {
            get
            {
                object obj = ResourceManager.GetObject("install_complete", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string INSTALLATION_COMPLETE_MSG
        {
            get
            {
                return ResourceManager.GetString("INSTALLATION_COMPLETE_MSG", resourceCulture);
            }
        }

        internal static byte[] log4net
        {
            get
            {
                object obj = ResourceManager.GetObject("log4net", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static string NAV_PANEL_DOT_NET_SETUP
        {
            get
            {
                return ResourceManager.GetString("NAV_PANEL_DOT_NET_SETUP", resourceCulture);
            }
        }

        internal static string NAV_PANEL_GETTING_STARTED
        {
            get
            {
                return ResourceManager.GetString("NAV_PANEL_GETTING_STARTED", resourceCulture);
            }
        }

        internal static string NAV_PANEL_INSTALL
        {
            get
            {
                return ResourceManager.GetString("NAV_PANEL_INSTALL", resourceCulture);
            }
        }

        internal static string NAV_PANEL_RUN
        {
            get
            {
                return ResourceManager.GetString("NAV_PANEL_RUN", resourceCulture);
            }
        }

        internal static byte[] PLUSManaged
        {
            get
            {
                object obj = ResourceManager.GetObject("PLUSManaged", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] PLUSManaged_XmlSerializers
        {
            get
            {
                object obj = ResourceManager.GetObject("PLUSManaged_XmlSerializers", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static string RELEASE_NM_PRO
        {
            get
            {
                return ResourceManager.GetString("RELEASE_NM_PRO", resourceCulture);
            }
        }

        internal static string RELEASE_NM_PRO_SHORT
        {
            get
            {
                return ResourceManager.GetString("RELEASE_NM_PRO_SHORT", resourceCulture);
            }
        }

        internal static string RELEASE_NM_SOCIAL_DISCOVERY
        {
            get
            {
                return ResourceManager.GetString("RELEASE_NM_SOCIAL_DISCOVERY", resourceCulture);
            }
        }

        internal static string SETUP_EXIT_MSG
        {
            get
            {
                return ResourceManager.GetString("SETUP_EXIT_MSG", resourceCulture);
            }
        }

        internal static string SETUP_EXIT_TITLE
        {
            get
            {
                return ResourceManager.GetString("SETUP_EXIT_TITLE", resourceCulture);
            }
        }

        internal static string TITLE_PRO
        {
            get
            {
                return ResourceManager.GetString("TITLE_PRO", resourceCulture);
            }
        }

        internal static string TITLE_SOCIAL_DISCOVERY
        {
            get
            {
                return ResourceManager.GetString("TITLE_SOCIAL_DISCOVERY", resourceCulture);
            }
        }

        internal static string TITLE_VIRTUAL_CLIENT
        {
            get
            {
                return ResourceManager.GetString("TITLE_VIRTUAL_CLIENT", resourceCulture);
            }
        }

        internal static string TITLE_VIRTUAL_SERVER
        {
            get
            {
                return ResourceManager.GetString("TITLE_VIRTUAL_SERVER", resourceCulture);
            }
        }

        internal static string WARNING_CLOSE_OUTLOOK_TITLE
        {
            get
            {
                return ResourceManager.GetString("WARNING_CLOSE_OUTLOOK_TITLE", resourceCulture);
            }
        }

        internal static string WARNING_DISABLE_X1
        {
            get
            {
                return ResourceManager.GetString("WARNING_DISABLE_X1", resourceCulture);
            }
        }

        internal static string WARNING_DISABLE_X1_CHECKBOX
        {
            get
            {
                return ResourceManager.GetString("WARNING_DISABLE_X1_CHECKBOX", resourceCulture);
            }
        }

        internal static string WARNING_PLUGIN_RESET_TITLE
        {
            get
            {
                return ResourceManager.GetString("WARNING_PLUGIN_RESET_TITLE", resourceCulture);
            }
        }

        internal static string WARNING_QUIT_OUTLOOK_CHECKBOX
        {
            get
            {
                return ResourceManager.GetString("WARNING_QUIT_OUTLOOK_CHECKBOX", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Warning_Red
        {
            get
            {
                object obj = ResourceManager.GetObject("Warning_Red", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Warning_Yellow
        {
            get
            {
                object obj = ResourceManager.GetObject("Warning_Yellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string X1_APPS_STILL_RUNNING_MSG
        {
            get
            {
                return ResourceManager.GetString("X1_APPS_STILL_RUNNING_MSG", resourceCulture);
            }
        }

        internal static string X1_APPS_STILL_RUNNING_TITLE
        {
            get
            {
                return ResourceManager.GetString("X1_APPS_STILL_RUNNING_TITLE", resourceCulture);
            }
        }

        internal static string X1_COMPLETE_MSG
        {
            get
            {
                return ResourceManager.GetString("X1_COMPLETE_MSG", resourceCulture);
            }
        }

        internal static string X1_COMPLETE_TITLE
        {
            get
            {
                return ResourceManager.GetString("X1_COMPLETE_TITLE", resourceCulture);
            }
        }

        internal static string X1_DOWNLOAD_LATEST_ERROR
        {
            get
            {
                return ResourceManager.GetString("X1_DOWNLOAD_LATEST_ERROR", resourceCulture);
            }
        }

        internal static string X1_OPTIONS_APPS_RUNNING_TITLE
        {
            get
            {
                return ResourceManager.GetString("X1_OPTIONS_APPS_RUNNING_TITLE", resourceCulture);
            }
        }

        internal static string X1_OPTIONS_BROWSE_BUTTON
        {
            get
            {
                return ResourceManager.GetString("X1_OPTIONS_BROWSE_BUTTON", resourceCulture);
            }
        }

        internal static string X1_OPTIONS_BROWSE_DESC_ADMIN
        {
            get
            {
                return ResourceManager.GetString("X1_OPTIONS_BROWSE_DESC_ADMIN", resourceCulture);
            }
        }

        internal static string X1_OPTIONS_BROWSE_DESC_NONADMIN
        {
            get
            {
                return ResourceManager.GetString("X1_OPTIONS_BROWSE_DESC_NONADMIN", resourceCulture);
            }
        }

        internal static string X1_OPTIONS_CLOSE_BUTTON_ALT
        {
            get
            {
                return ResourceManager.GetString("X1_OPTIONS_CLOSE_BUTTON_ALT", resourceCulture);
            }
        }

        internal static string X1_OPTIONS_HELPER_TEXT
        {
            get
            {
                return ResourceManager.GetString("X1_OPTIONS_HELPER_TEXT", resourceCulture);
            }
        }

        internal static string X1_OPTIONS_INSTALL_BUTTON
        {
            get
            {
                return ResourceManager.GetString("X1_OPTIONS_INSTALL_BUTTON", resourceCulture);
            }
        }

        internal static string X1_OPTIONS_LICENSE_CHECK_BOX
        {
            get
            {
                return ResourceManager.GetString("X1_OPTIONS_LICENSE_CHECK_BOX", resourceCulture);
            }
        }

        internal static string X1_OPTIONS_LICENSE_LINK
        {
            get
            {
                return ResourceManager.GetString("X1_OPTIONS_LICENSE_LINK", resourceCulture);
            }
        }

        internal static string X1_OPTIONS_MSG
        {
            get
            {
                return ResourceManager.GetString("X1_OPTIONS_MSG", resourceCulture);
            }
        }

        internal static string X1_OPTIONS_PLUGINS_RESET_FOOTER
        {
            get
            {
                return ResourceManager.GetString("X1_OPTIONS_PLUGINS_RESET_FOOTER", resourceCulture);
            }
        }

        internal static string X1_OPTIONS_PLUGINS_RESET_FOOTER_SOCIAL_DISCOVERY
        {
            get
            {
                return ResourceManager.GetString("X1_OPTIONS_PLUGINS_RESET_FOOTER_SOCIAL_DISCOVERY", resourceCulture);
            }
        }

        internal static string X1_OPTIONS_PLUGINS_RESET_HEADER
        {
            get
            {
                return ResourceManager.GetString("X1_OPTIONS_PLUGINS_RESET_HEADER", resourceCulture);
            }
        }

        internal static string X1_OPTIONS_PLUGINS_RESET_HEADER_SOCIAL_DISCOVERY
        {
            get
            {
                return ResourceManager.GetString("X1_OPTIONS_PLUGINS_RESET_HEADER_SOCIAL_DISCOVERY", resourceCulture);
            }
        }

        internal static string X1_OPTIONS_TITLE
        {
            get
            {
                return ResourceManager.GetString("X1_OPTIONS_TITLE", resourceCulture);
            }
        }

        internal static string X1_PROGRESS_HELPER_MSG
        {
            get
            {
                return ResourceManager.GetString("X1_PROGRESS_HELPER_MSG", resourceCulture);
            }
        }

        internal static string X1_PROGRESS_TITLE
        {
            get
            {
                return ResourceManager.GetString("X1_PROGRESS_TITLE", resourceCulture);
            }
        }

        internal static byte[] X1_Utilities
        {
            get
            {
                object obj = ResourceManager.GetObject("X1_Utilities", resourceCulture);
                return ((byte[])(obj));
            }
        }
    }
}
