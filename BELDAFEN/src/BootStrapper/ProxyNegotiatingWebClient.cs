/*
 * A WebClient subclass that shares one proxy setting, the static cachedProxy, across all
 * instances. ProbeProxy first tries a direct request to a test URL and clears the cached proxy if
 * that works. If it fails, it caches the system proxy with whichever default credentials get a
 * reply. DownloadString, DownloadFile and OpenRead apply the cached proxy. On a network failure or
 * an HTTP 407 they probe again and retry once, while other HTTP errors are rethrown.
 */
using System;
using System.Net;
using System.IO;

namespace BootStrapper
{
    class ProxyNegotiatingWebClient : WebClient
    {
        /// <summary>
        /// Null means no proxy override, so requests use WebClient's default proxy.
        /// </summary>
        public static IWebProxy cachedProxy { get; private set; }

        public static void ProbeProxy()
        {
            using (ProxyNegotiatingWebClient client = new ProxyNegotiatingWebClient())
            {
                client.InternalProbeProxy();
            }
        }

        /// <summary>
        /// Probes with a separate plain WebClient, so this instance's Proxy does not affect the
        /// result.
        /// </summary>
        private void InternalProbeProxy()
        {
            string testUrl = "http://www.google.com";
            Uri src = new Uri(testUrl);
            using (WebClient client = new WebClient())
            {
                try
                {
                string reply = client.DownloadString(src);
                    // A reply that succeeds but is empty matches neither branch and leaves
                    // cachedProxy as it was. Exceptions other than WebException propagate.
                    if (reply.Length > 0)
                    {
                        cachedProxy = null;
                        Program.Log("InternalProbeProxy: Using default IE proxy settings.");
                        return;
                    }
                }
                catch (WebException)
                {
                    // The proxy is cached before the credentials are worked out, so it stays set
                    // even if DetermineCredentials returns null.
                    Program.Log("Proxy required; Looking for proxy credentials");
                    cachedProxy = WebRequest.GetSystemWebProxy();
                    cachedProxy.Credentials = DetermineCredentials(client, src);
                }
            }
        }

        /// <summary>
        /// Changes the Proxy of the client passed in. DefaultCredentials is tried first and
        /// DefaultNetworkCredentials second, and the first one that gets a non-empty reply is
        /// returned.
        /// </summary>
        private ICredentials DetermineCredentials(WebClient client, Uri src)
        {
            client.Proxy = WebRequest.GetSystemWebProxy();
            client.Proxy.Credentials = CredentialCache.DefaultCredentials;
            try
            {
                string reply = client.DownloadString(src);
                if (reply.Length > 0)
                {
                    Program.Log("DetermineCredentials: Using proxy CredentialCache.DefaultCredentials");
                    return CredentialCache.DefaultCredentials;
                }
            }
            catch (WebException)
            {
                // The second attempt happens only when the first one threw; an empty first reply
                // goes straight to returning null. Any exception from this attempt is swallowed.
                client.Proxy.Credentials = CredentialCache.DefaultNetworkCredentials;
                try
                {
                    string reply = client.DownloadString(src);
                    if (reply.Length > 0)
                    {
                        Program.Log("DetermineCredentials: Using proxy CredentialCache.DefaultNetworkCredentials");
                        return CredentialCache.DefaultNetworkCredentials;
                    }
                }
                catch { }
            }
            Program.Log("DetermineCredentials Error: could not detect appropriate credentials for proxy server.");
            return null;
        }

        /// <summary>
        /// WebClient.DownloadString is not virtual, so this method hides it rather than overriding
        /// it. The proxy logic runs only when the call goes through a ProxyNegotiatingWebClient
        /// reference.
        /// </summary>
        public string DownloadString(string address)
        {
            if (ProxyNegotiatingWebClient.cachedProxy != null)
            {
                base.Proxy = ProxyNegotiatingWebClient.cachedProxy;
            }

            try
            {
                return base.DownloadString(address);
            }
            catch (WebException e)
            {
                // For example, a 404 is rethrown unchanged, while a 407 or a non-HTTP failure such
                // as a timeout leads to a new probe and one retry. If the retry fails, its
                // exception propagates.
                if (e.Status == WebExceptionStatus.ProtocolError
                    && ((HttpWebResponse)e.Response).StatusCode != HttpStatusCode.ProxyAuthenticationRequired)
                {
                    throw e;
                }
                Program.Log(e.Message);
                InternalProbeProxy();
                if (ProxyNegotiatingWebClient.cachedProxy != null)
                {
                    base.Proxy = ProxyNegotiatingWebClient.cachedProxy;
                }
                return base.DownloadString(address);
            }
        }

        /// <summary>
        /// Same proxy handling and single retry as DownloadString; like that method, it hides the
        /// base method.
        /// </summary>
        public void DownloadFile(string address, string fileName)
        {
            if (ProxyNegotiatingWebClient.cachedProxy != null)
            {
                base.Proxy = ProxyNegotiatingWebClient.cachedProxy;
            }

            try
            {
                base.DownloadFile(address, fileName);
            }
            catch (WebException e)
            {
                if (e.Status == WebExceptionStatus.ProtocolError
                    && ((HttpWebResponse)e.Response).StatusCode != HttpStatusCode.ProxyAuthenticationRequired)
                {
                    throw e;
                }
                Program.Log(e.Message);
                InternalProbeProxy();
                if (ProxyNegotiatingWebClient.cachedProxy != null)
                {
                    base.Proxy = ProxyNegotiatingWebClient.cachedProxy;
                }
                base.DownloadFile(address, fileName);
            }
        }

        /// <summary>
        /// Same proxy handling and single retry as DownloadString. The caller owns the stream that
        /// is returned.
        /// </summary>
        public Stream OpenRead(string address)
        {
            if (ProxyNegotiatingWebClient.cachedProxy != null)
            {
                base.Proxy = ProxyNegotiatingWebClient.cachedProxy;
            }

            try
            {
                return base.OpenRead(address);
            }
            catch (WebException e)
            {
                if (e.Status == WebExceptionStatus.ProtocolError
                    && ((HttpWebResponse)e.Response).StatusCode != HttpStatusCode.ProxyAuthenticationRequired)
                {
                    throw e;
                }
                Program.Log(e.Message);
                InternalProbeProxy();
                if (ProxyNegotiatingWebClient.cachedProxy != null)
                {
                    base.Proxy = ProxyNegotiatingWebClient.cachedProxy;
                }
                return base.OpenRead(address);
            }
        }
    }
}
