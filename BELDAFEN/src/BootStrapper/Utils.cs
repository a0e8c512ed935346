using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;

namespace BootStrapper
{
    internal static class Utils
    {
        private const string REG_NM_INSTALL_DIR = "InstallDir";

        /// <summary>
        /// Set by GetCurrentX1Version from the same registry key; empty when nothing is installed.
        /// </summary>
        internal static string lastDetectedInstallLocation = "";

        /// <summary>
        /// True when the page can't be had directly but can through the system proxy, or when the
        /// proxy asks for credentials.
        /// </summary>
        internal static bool IsProxyRequired(string url)
        {
            if (GetAnswer(url, null) != null)
            {
                return false;
            }

            HttpStatusCode? viaProxy = GetAnswer(url, WebRequest.GetSystemWebProxy());
            return viaProxy == HttpStatusCode.OK || viaProxy == HttpStatusCode.ProxyAuthenticationRequired;
        }

        /// <summary>
        /// The status that the server answered with, or null when none answered.
        /// </summary>
        private static HttpStatusCode? GetAnswer(string url, IWebProxy proxy)
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Proxy = proxy;
                request.Timeout = 15000;
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    return response.StatusCode;
                }
            }
            catch (WebException e)
            {
                HttpWebResponse response = e.Response as HttpWebResponse;
                return response == null ? (HttpStatusCode?)null : response.StatusCode;
            }
        }

        internal static Version GetSetupVersion()
        {
            return Assembly.GetExecutingAssembly().GetName().Version;
        }

        internal static bool IsUrlOK(string url)
        {
            try
            {
                using (HttpWebResponse response = Head(url))
                {
                    return response.StatusCode == HttpStatusCode.OK;
                }
            }
            catch (Exception e)
            {
                Program.Log("IsUrlOK(" + url + "): " + e.Message);
                return false;
            }
        }

        private static HttpWebResponse Head(string url)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "HEAD";
            if (ProxyNegotiatingWebClient.cachedProxy != null)
            {
                request.Proxy = ProxyNegotiatingWebClient.cachedProxy;
            }
            return (HttpWebResponse)request.GetResponse();
        }

        internal static bool DownloadFile(string url, string path)
        {
            try
            {
                using (ProxyNegotiatingWebClient client = new ProxyNegotiatingWebClient())
                {
                    client.DownloadFile(url, path);
                }
                return true;
            }
            catch (Exception e)
            {
                Program.LogError("DownloadFile(" + url + "): ", e);
                return false;
            }
        }

        /// <summary>
        /// Takes a URL or a local path; -1 when the size is unknown.
        /// </summary>
        internal static long GetFileDownloadSize(string url)
        {
            if (IsLocalPath(url))
            {
                return new FileInfo(url).Length;
            }

            using (HttpWebResponse response = Head(url))
            {
                return response.ContentLength;
            }
        }

        /// <summary>
        /// Takes a URL or a local path.
        /// </summary>
        internal static Stream OpenDownloadStream(string url)
        {
            if (IsLocalPath(url))
            {
                return File.OpenRead(url);
            }

            ProxyNegotiatingWebClient client = new ProxyNegotiatingWebClient();
            return client.OpenRead(url);
        }

        internal static bool IsLocalPath(string url)
        {
            return !url.StartsWith("http://", StringComparison.OrdinalIgnoreCase)
                && !url.StartsWith("https://", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// The installed build, or null when none is recorded or it can't be read.
        /// </summary>
        internal static BuildVersion GetCurrentX1Version
        {
            get
            {
                lastDetectedInstallLocation = "";
                try
                {
                    using (RegistryKey key = Registry.CurrentUser.OpenSubKey(Consts.REG_KEY_X1_PRO))
                    {
                        if (key == null)
                        {
                            return null;
                        }

                        lastDetectedInstallLocation = Convert.ToString(key.GetValue(REG_NM_INSTALL_DIR, ""));
                        string ver = Convert.ToString(key.GetValue(Consts.REG_KEY_NM_VER, ""));
                        return ver == "" ? null : new BuildVersion(ver);
                    }
                }
                catch (Exception e)
                {
                    Program.LogError("GetCurrentX1Version: ", e);
                    return null;
                }
            }
        }

        /// <summary>
        /// The Windows helper that drops elevation is not part of this program, so the program is
        /// started as the current user. With onlyIfExists, a missing file is logged and skipped.
        /// </summary>
        internal static void RunProgramUnelevated(string path, bool onlyIfExists)
        {
            if (onlyIfExists && !File.Exists(path))
            {
                Program.Log("Not starting missing program: " + path);
                return;
            }

            Program.Log("Starting program: " + path);
            Process.Start(new ProcessStartInfo(path) { UseShellExecute = false, WorkingDirectory = Path.GetDirectoryName(path) });
        }

        /// <summary>
        /// Puts a screen's title and message in their places, in the content fonts and colour.
        /// </summary>
        internal static void StyleTitleAndMessage(Label title, Label message)
        {
            title.Font = Consts.FONT_TITLE;
            title.ForeColor = Consts.COLOR_TEXT_DEFAULT;
            title.Location = Consts.LOCATION_CONTENT_TITLE;
            message.Font = Consts.FONT_CONTENT;
            message.ForeColor = Consts.COLOR_TEXT_DEFAULT;
            message.Location = Consts.LOCATION_CONTENT_MSG;
        }

        internal static void CenterControl(Control ctrl, Control parent)
        {
            ctrl.Left = (parent.Width - ctrl.Width) / 2;
        }

        /// <summary>
        /// Centers the check box and the link that follows it as one line.
        /// </summary>
        internal static void CenterControlAndLinkLabel(Control parent, CheckBox checkBox, LinkLabel linkLabel)
        {
            checkBox.Left = (parent.Width - checkBox.Width - linkLabel.Width) / 2;
            linkLabel.Left = checkBox.Right;
        }
    }
}
