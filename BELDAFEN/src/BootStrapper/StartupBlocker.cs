/*
 * Runs slow startup work on background threads and lets callers block for up to 30 seconds until
 * it finishes. Instance requests return a blocker whose event is set when its thread completes.
 * The XML settings request keeps its event and result in static fields instead, so it supports
 * only one outstanding request at a time.
 */
using System.Threading;

namespace BootStrapper
{
	class StartupBlocker
	{
		private ManualResetEvent doneEvent;

		public StartupBlocker()
		{
			doneEvent = new ManualResetEvent(false);
		}

		/// <summary>
		/// Returns false if 30 seconds pass before the work signals; the background work keeps
		/// running either way.
		/// </summary>
		public bool Wait()
		{
			return doneEvent.WaitOne(30 * 1000);
		}

		public static StartupBlocker RequestBuildVersion()
		{
			StartupBlocker sb = new StartupBlocker();

			Thread t = new Thread(new ThreadStart(() =>
				{
					// Reading the property is the work itself; its value is not kept here.
					string latestVersion = Program.LatestOnlineVersion;
					sb.doneEvent.Set();
				}));
			t.IsBackground = true;
			t.Start();
			return sb;
		}

		static ManualResetEvent requestXMLSettings;
		static XmlSettingsReader settings;
		public static void RequestXMLSettings(string url)
		{
			Thread t = new Thread(new ThreadStart(() =>
			{
				settings = new XmlSettingsReader(url);
				requestXMLSettings.Set();
			}));
			// The event is created before Start, so the thread's Set always finds it.
			requestXMLSettings = new ManualResetEvent(false);
			t.IsBackground = true;
			t.Start();
		}

		public static bool WaitForXMLSettings(out XmlSettingsReader xsr)
		{
			bool ret = true;
			// With no earlier request there is nothing to wait for, so true is returned and
			// settings may still be null.
			if (requestXMLSettings!=null)
			{
				ret = requestXMLSettings.WaitOne(30 * 1000);
			}
			xsr = settings;
			return ret;
		}

		public static StartupBlocker RequestLicenseInitialize()
		{
			StartupBlocker sb = new StartupBlocker();
            // Beta builds skip licence setup and return a blocker that is already signalled.
            if (!X1CommonInterface.Instance.IsBeta)
            {
                new Thread(new ThreadStart(() =>
                    {
						Program.Log("Initializing License Manager");
						X1CommonInterface.Instance.InitializeLicenseManager(false);
						X1CommonInterface.Instance.WaitForLicenseManager();
						sb.doneEvent.Set();
					})){IsBackground = true}.Start();		
            }
            else
            {
                sb.doneEvent.Set();
            }
			return sb;
		}
	}
}
