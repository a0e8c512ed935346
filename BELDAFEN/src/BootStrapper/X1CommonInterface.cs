/*
 * Reaches a helper library through reflection: it loads the library from an embedded resource and
 * calls its settings, licence manager and brand manager by name. A lazily created singleton does
 * the loading once. Its constructor initialises the library's settings with ProductLine, then
 * fetches the licence manager and brand manager instances that later calls invoke. Methods with
 * out or ref parameters pass an argument array and read the updated values back from it. Licence
 * flags and the data path are fetched on first use and then cached.
 */
using System;
using System.Reflection;

namespace BootStrapper
{
	// A class to go through BELDAFEN.Common.dll if possible to make calls to the x1 common library
	internal class X1CommonInterface
	{
		/// <summary>
		/// This field is static, but only the instance constructor assigns it; the other members
		/// read it after construction.
		/// </summary>
		static Assembly X1CommonAssembly = null;

		/// <summary>
		/// Set by Program before the first use of Instance; passed to the library's settings.
		/// </summary>
		public static string ProductLine { get; set; }

		object licenseManager;
		object brandManager;

		private X1CommonInterface()
		{
			// A load or lookup failure is logged and swallowed, so the instance still exists, with
			// any fields not yet reached left null.
			try
			{
				X1CommonAssembly = System.Reflection.Assembly.Load(global::BootStrapper.Properties.Resources.X1_Utilities);
				InitializeCommonSettings();
				LoadLicenseManagerInstance();
				LoadBrandManagerInstance();				
			}
			catch(Exception e)
			{
				Program.Log("Error loading X1Common reflection. " + e);
			}
		}

		void LoadLicenseManagerInstance()
		{
			Type t = X1CommonAssembly.GetType("BELDAFEN.Common.LicenseControls.LicenseManager");
			// Instance is a static property, so the target passed to GetValue is ignored.
			licenseManager = t.GetProperty("Instance").GetValue(t, null);
		}

		void LoadBrandManagerInstance()
		{
			Type t = X1CommonAssembly.GetType("BELDAFEN.Common.Branding.BrandManager");
			brandManager = t.GetProperty("Brand").GetValue(t, null);
		}

		void InitializeCommonSettings()
		{
			Type t = X1CommonAssembly.GetType("BELDAFEN.Common.Settings");
			var mi = t.GetMethod("Initialize", BindingFlags.Public | BindingFlags.Static);
			// Invoke ignores its target for a static method. The value ProductLine holds at the
			// first Instance access is what the library receives.
			mi.Invoke(X1CommonAssembly, new object[] { ProductLine });
		}

		public object LicenseManagerProperty(string name)
		{
			// Reads any public instance property of the licence manager by name and returns it
			// boxed.
			return licenseManager.GetType().GetProperty(name).GetValue(licenseManager, null);
		}

		bool? isBeta = null;
		public bool IsBeta { get { return LicenseManagerFlag("IsBeta", ref isBeta); } }

		bool? isEval = null;
		public bool IsEval { get { return LicenseManagerFlag("IsEval", ref isEval); } }

		bool? isEvalOffline = null;
		public bool IsEvalOffline { get { return LicenseManagerFlag("IsEvalOffline", ref isEvalOffline); } }

		bool? isProduction = null;
		public bool IsProduction { get { return LicenseManagerFlag("IsProduction", ref isProduction); } }

		bool? isAmazonWorkspace = null;
		public bool IsAmazonWorkspace { get { return LicenseManagerFlag("IsAmazonWorkspace", ref isAmazonWorkspace); } }

		/// <summary>
		/// Asks the licence manager's parameterless bool method once and caches the answer.
		/// </summary>
		bool LicenseManagerFlag(string methodName, ref bool? cached)
		{
			// Each flag has its own nullable field, where null means not asked yet. Once a value
			// is cached, later changes inside the licence manager are not seen.
			if (!cached.HasValue)
			{
				var mi = licenseManager.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.Instance);
				cached = (bool)mi.Invoke(licenseManager, null);
			}
			return cached.Value;
		}

		public void InitializeBootstrapperLogging(string version)
		{
			Type t = X1CommonAssembly.GetType("BELDAFEN.Common.Settings");
			var mi = t.GetMethod("InitializeBootstrapperLogging", BindingFlags.Public | BindingFlags.Static);
			mi.Invoke(null, new object[] { version });
		}

		public void InitializeLicenseManager(bool isServer)
		{
            var args = new object[] { isServer };
			var mi = licenseManager.GetType().GetMethod("InitializeLicenseManager", BindingFlags.Public | BindingFlags.Instance);			
			mi.Invoke(licenseManager, args);			            
		}

		public bool ActivateLicense(int licenseID, string licensePwd, ref bool isTrial, out string err)
		{
			err = null;
			// Reflection writes ref and out results into this array, so isTrial and err are read
			// back from slots 2 and 3 after the call. A failed cast leaves them at their earlier
			// values.
			var args = new object[] { licenseID, licensePwd, isTrial, err };
			var mi = licenseManager.GetType().GetMethod("ActivateLicense", BindingFlags.Public | BindingFlags.Instance);
			bool ret = (bool)mi.Invoke(licenseManager, args);
			try
			{
				isTrial = (bool)args[2];
				err = (string)args[3];
			}
			catch { }
			return ret;
		}

		public bool HasValidLicense(out bool searchError, out string err)
		{
			searchError = false;
			err = null;
			// The out values come back through the array, as in ActivateLicense.
			var args = new object[] { searchError, err };
			var mi = licenseManager.GetType().GetMethod("HasValidLicense", BindingFlags.Public | BindingFlags.Instance);
			bool ret = (bool)mi.Invoke(licenseManager, args);
			try
			{
				searchError = (bool)args[0];
				err = (string)args[1];
			}
			catch { }
			return ret;
		}

		public void WaitForLicenseManager()
		{
			Type t = licenseManager.GetType();
			var args = new object[0];
			var mi = t.GetMethod("WaitForLicenseManager", BindingFlags.Public | BindingFlags.Instance);			
			mi.Invoke(licenseManager, args);
		}

		public bool ShouldRunApplication(out bool showActivationDialog, out string caption, out string message, 	out string buyUrl, out string buyButtonText)
		{
			showActivationDialog = false;
			caption = message = buyUrl = buyButtonText = "";
			Type t = brandManager.GetType();
			// The brand manager fills these five slots. The out values start as false and empty
			// strings, and they keep those values if reading back fails.
			var args = new object[] { showActivationDialog, caption, message, buyUrl, buyButtonText };
			var mi = t.GetMethod("ShouldRunApplication", BindingFlags.Public | BindingFlags.Instance);
			var ret = (bool)mi.Invoke(brandManager, args);
			try
			{
				showActivationDialog = (bool)args[0];
				caption = (string)args[1];
				message = (string)args[2];
				buyUrl = (string)args[3];
				buyButtonText = (string)args[4];
			}
			catch { }
			return ret;
		}

		string appdatadir = "";
		public string AppDataDir
		{
			get
			{
				// An empty string marks the path as not yet fetched, so an empty data path is
				// fetched again on every read.
				if (appdatadir == "")
				{
					Type t = X1CommonAssembly.GetType("BELDAFEN.Common.Settings");
					var mis = t.GetMethods(BindingFlags.Public | BindingFlags.Static);
					foreach (var mi in mis)
					{
						// The DataPath property is found through its getter among the public
						// static methods.
						if (mi.Name == "get_DataPath")
						{
							appdatadir = (string)mi.Invoke(t, null);
							break;
						}
					}
				}
				return appdatadir;
			}
		}

		static object instanceLock = new object();
		/// <summary>
		/// volatile stops other threads from seeing the reference before construction completes,
		/// and the lock makes construction happen only once.
		/// </summary>
		static volatile X1CommonInterface instance = null;
		public static X1CommonInterface Instance
		{
			get
			{
				// Double-Lock if statment to ensure instance is NOT created more 
				// than once and do this on multiple threads
				if (instance == null)
				{
					lock (instanceLock)
					{
						if (instance == null)
						{
							instance = new X1CommonInterface();
						}
					}
				}

				return instance;
			}
		}
	}
}
