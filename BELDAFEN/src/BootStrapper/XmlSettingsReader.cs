using System;
using System.Xml;

namespace BootStrapper
{
    /// <summary>
    /// Downloads and parses the setup settings file, of the form
    /// &lt;setup&gt;&lt;exeUrl&gt;address of the setup exe&lt;/exeUrl&gt;&lt;/setup&gt;.
    /// A failed download, text that is not XML, or another root element all leave it not loaded;
    /// the failure is logged, never thrown.
    /// </summary>
    class XmlSettingsReader
    {
        private const string ROOT_ELEMENT = "setup";
        private const string EXE_URL_ELEMENT = "exeUrl";

        private XmlDocument xmlDoc = null;

        public XmlSettingsReader(string url)
        {
            try
            {
                string text;
                using (ProxyNegotiatingWebClient client = new ProxyNegotiatingWebClient())
                {
                    text = client.DownloadString(url);
                }

                XmlDocument doc = new XmlDocument();
                doc.LoadXml(text);
                if (doc.DocumentElement.Name != ROOT_ELEMENT)
                {
                    Program.Log("XmlSettingsReader: unexpected root element <" + doc.DocumentElement.Name + "> in " + url);
                    return;
                }

                xmlDoc = doc;
                Program.Log("XmlSettingsReader: loaded " + url);
            }
            catch (Exception ex)
            {
                Program.LogError("XmlSettingsReader: could not load settings from " + url, ex);
            }
        }

        public bool IsXmlLoaded()
        {
            return xmlDoc != null;
        }

        /// <summary>
        /// The trimmed text of /setup/exeUrl; null when the file is not loaded or has no such
        /// element.
        /// </summary>
        public string GetExeUrl()
        {
            if (xmlDoc == null)
            {
                return null;
            }

            XmlNode node = xmlDoc.DocumentElement.SelectSingleNode(EXE_URL_ELEMENT);
            if (node == null)
            {
                Program.Log("XmlSettingsReader: no <" + EXE_URL_ELEMENT + "> in the settings file");
                return null;
            }
            return node.InnerText.Trim();
        }
    }
}
