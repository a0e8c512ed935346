/*
 * Acts as the entry point of a setup bootstrapper: it reads command-line switches, picks download
 * locations from a registry mode flag and the product edition, starts licensing, and loads a
 * remote settings XML unless the run is offline. Main then builds a Settings object and either
 * shows MainForm or runs a headless silent install that polls for the download and the installer
 * to finish. Most state is static and shared: Main's argument loop sets the flags that IsOffline,
 * LatestOnlineVersion, UpdateBootstrapper and the silent-install callback read later. The order of
 * steps matters, because later steps read the results of earlier ones. Each path ends by returning
 * an ErrorCode value as the process exit code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Drawing;
using BootStrapper.Properties;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;

namespace BootStrapper
{
    internal static class Program
    {
        //possible command line args
        internal const string ARG_OFFLINE = "OFFLINE";
        /// <summary>
        /// Main matches most of these names by prefix (IndexOf == 0) and takes the text after the
        /// first '=' as the value, so they are passed as NAME=value. OFFLINE, COMMONLOG and
        /// NOERRORCHECKING must equal the whole argument, and UPDATEPATH is matched anywhere in the
        /// argument.
        /// </summary>
        internal const string ARG_COMMON_LOG = "COMMONLOG";
        internal const string ARG_NO_ERROR_CHECKING = "NOERRORCHECKING";
        internal const string ARG_UPDATE_PATH = "UPDATEPATH";
        internal const string ARG_CHANNEL_NM = "CHANNELNM";
        internal const string ARG_CHANNEL_URL = "CHANNELURL";
        internal const string ARG_FORCE_32 = "FORCE32";
        internal const string ARG_FORCE_64 = "FORCE64";
        internal const string ARG_FORCE_BUILD = "FORCEBUILD";
        internal const string ARG_ACTIVATE_KEY = "LICENSE_KEY";
        internal const string ARG_ACTIVATE_PWD = "LICENSE_PWD";
        /// <summary>
        /// Because "URL" is matched as a prefix, any argument that begins with these letters and is
        /// not caught by an earlier branch is taken as the install package location.
        /// </summary>
        internal const string ARG_ACTIVATE_URL = "URL";
        internal const string ARG_ADMIN_RESTART = "ADMIN_RESTART";
        internal const string ARG_INSTALL_FOLDER = "INSTALL_FOLDER";
        internal const string ARG_ACTIVATE_ON_LAUNCH = "ACTIVATE_ON_LAUNCH";
        internal const string RESTART_ELEVATED_REQUEST = "RESTART_ELEVATED_REQUEST";
        internal const string LOG_PATH = "LOGPATH";
        /// <summary>
        /// Matched as a prefix, so any argument that begins with "/S" and reaches this branch turns
        /// on silent install.
        /// </summary>
        internal const string ARG_SILENT = "/S"; //install silently
        private const string BUILD_VER_FILE = "build_version.ini";
        internal const string DOT_NET_FILE = "NDP451-KB2859818-Web.exe";
        private const string ROOT_URL_COMMON_DEV = "http://dev-wamp.vendor-dev.example/downloads/GitHub/Client/";        
        private const string ROOT_URL_COMMON_PROD = "http://download.vendor.example/downloads/common/";
        private const string ROOT_URL_COMMON_STAGING = "http://download.vendor.example/downloads/staging/common/";
        private const string PRODUCT_LINE = "X1Pro";
        private const string EXE_FILE = "X1SearchSetup.exe";
        internal static string x1SetupName = EXE_FILE;
        private const string EXE_FILE_BETA = "X1SearchSetupBeta.exe";
        private const string EXE_FILE_EVAL = "X1SearchSetupEval.exe";
        internal const string ROOT_URL_PROD = "http://download.vendor.example/downloads/pro/";
        internal const string ROOT_URL_STAGING = "http://download.vendor.example/downloads/staging/search/";
        internal const string ROOT_URL_DEV = "http://dev-wamp.vendor-dev.example/downloads/GitHub/Client/Search/";
        internal const string ROOT_URL_BETA = "http://download.vendor.example/downloads/search/beta_8_4/";        
        internal const string ROOT_URL_EVAL = "http://download.vendor.example/downloads/pro/igPg6G0t/";
        private const string XML_FILE = "x1searchsetup.xml";
        internal const string PRODUCT_TOUR_URL = "http://download.vendor.example/downloads/common/product_tour/x1_pro/8_3_2/install/show.html";
        internal const string DOWNLOAD_WAIT_URL = "http://download.vendor.example/downloads/common/product_tour/x1_pro/8_3_2/download/show.html";
        private const string INTERNET_CONNECTION_TEST_URL_PROD = "http://www.google.com/";
        private const string INTERNET_CONNECTION_TEST_URL_DEV = "http://dev-wamp.vendor-dev.example/"; 
        private const string XML_FILE_URL_PROD = "http://download.vendor.example/downloads/pro/x1searchsetup.xml";
        private const string XML_FILE_URL_DEV = "http://dev-wamp.vendor-dev.example/downloads/GitHub/Client/Search/x1searchsetup.xml";
        private const string XML_FILE_URL_STAGING = "http://download.vendor.example/downloads/staging/search/x1searchsetup.xml";

        /// <summary>
        /// Not reassigned in this class.
        /// </summary>
        internal static Release releaseMode = Release.PRO;
        private static X1CommonInterface dotNet4Utilities;
        /// <summary>
        /// Filled in Main, first from a CHANNELNM argument and then from the embedded resources.
        /// </summary>
        internal static string channelNm = "";
        internal static string channelUrl = "";
        internal static int screenToShow = -1;
        /// <summary>
        /// Set to true only when a non-empty CHANNELNM argument is seen. While true, Main skips
        /// copying this executable over the UPDATEPATH target.
        /// </summary>
        private static bool isChannelSetByArgs = false;
        /// <summary>
        /// Cleared when the channel name comes from an argument or from the CHANNEL_NM resource.
        /// UpdateBootstrapper forwards the name to the relaunched copy only when this is false.
        /// </summary>
        private static bool isChannelDefault = true;
        private static bool isChannelUrlDefault = true;
        /// <summary>
        /// These production defaults stay in place unless InitializeProductMode replaces them, so
        /// that method must run before anything reads them.
        /// </summary>
        private static string xmlFileURL = XML_FILE_URL_PROD;
        private static string internetConnectionTestURL = INTERNET_CONNECTION_TEST_URL_PROD;
        internal static string rootUrl = Program.ROOT_URL_PROD;
        internal static string rootUrlCommon = ROOT_URL_COMMON_PROD;
        internal static string dotNetURL = "http://download.vendor.example/downloads/common/NDP451-KB2859818-Web.exe";
        internal static string devInstallerArgs = "";
        internal static string productTourUrl =  PRODUCT_TOUR_URL;
        internal static string downloadWaitUrl = DOWNLOAD_WAIT_URL;
        /// <summary>
        /// Placeholder text for the CHANNEL_NM resource. If the resource still holds exactly this
        /// value, no channel was built in and the default name is used. UpdateBootstrapper also
        /// uses it as an argument name when it relaunches.
        /// </summary>
        const string CHANNEL_NM_FLAG = "xxxCHANNELNMxxx";
        const string CHANNEL_URL_FLAG = "xxxCHANNELURLxxx";
        public static bool IsOfflineLicense { get; set; } = false;
        /// <summary>
        /// True for an eval build that reports offline eval, or when any one of IsOfflineLicense,
        /// the OFFLINE switch or activateOnLaunch is set. Because it is recomputed on every read,
        /// its value changes as Main sets these flags. Reads made before the license manager step
        /// can disagree with reads made after it.
        /// </summary>
        public static bool IsOffline
        {
            get
            {
                if (dotNet4Utilities.IsEval && dotNet4Utilities.IsEvalOffline)
                    return true;
                if (!IsOfflineLicense && !offlineMode && !activateOnLaunch)
                    return false;
                else
                    return true;
            }
        }
        /// <summary>
        /// Set only by the OFFLINE argument.
        /// </summary>
        private static bool offlineMode = false;
        private static bool initCommonLogging = false;
        private static bool doErrorChecking = true;
        /// <summary>
        /// Set together with originalPath by an UPDATEPATH argument. It asks Main to copy the
        /// running executable over that path.
        /// </summary>
        private static bool doUpdateOriginalExe = false;
        private static string originalPath = "";
        /// <summary>
        /// Collects the x-prefixed arguments as space-separated NAME="value" pairs. Main passes the
        /// result into Settings.
        /// </summary>
        private static string msiParams = "";
        /// <summary>
        /// Stays 0 when LICENSE_KEY is missing or is not an integer. Main attempts activation only
        /// when this is non-zero.
        /// </summary>
        internal static int keyToActivate = 0;
        internal static string pwdToActivate = "";
        /// <summary>
        /// Stays null when IsOffline is true at the point where Main would create it.
        /// UpdateBootstrapper dereferences it, so it must run only on the online path.
        /// </summary>
        private static XmlSettingsReader bsXmlDoc = null;
        private static Process silentInstallProcess;
        public static string adminRestartLocation = string.Empty;
        public static string cmdLineInstallFolder = string.Empty;
        /// <summary>
        /// Default log folder. A LOGPATH argument replaces it before the first log line is written.
        /// </summary>
        public static string logPath = Path.GetTempPath();
        public static bool activateOnLaunch = false;
        public static bool restartedElevated = false;
        /// <summary>
        /// Registers the assembly resolver before the next lines touch other types. It then sets
        /// the static ProductLine and caches the shared Instance that every dotNet4Utilities call
        /// in this class goes through.
        /// </summary>
        static Program()
        {
            //setup our custom assembly resolver delegate.  Allows us to dynamically load our needed assembly
            //from a resource
            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(CurrentDomain_AssemblyResolve);

            X1CommonInterface.ProductLine = PRODUCT_LINE;
            dotNet4Utilities = X1CommonInterface.Instance;

        }

        internal static void CenterButton(Form form, Button button)
        {
            int buttonX = 0;
            int buttonY = 0;

            //set y
            buttonY = button.Location.Y;

            //set x
            buttonX = ((form.Size.Width - 18) / 2) - button.Size.Width / 2;

            // X is computed with integer division, and the button's own Y is kept. Example: a form
            // 418 wide and a button 100 wide give (400 / 2) - 50 = 150.
            Point point = new Point(buttonX, buttonY);
            button.Location = point;
        }

        /// <summary>
        /// Overwrites destFile if it exists. Any exception is logged and turned into false, so
        /// callers only see a bool.
        /// </summary>
        private static bool CopyFile(string srcFile, string destFile)
        {
            try
            {
                File.Copy(srcFile, destFile, true);
                return true;
            }
            catch (Exception exc)
            {
                Program.LogError(exc);
                return false;
            }
        }

        /// <summary>
        /// Called only when normal probing fails to find an assembly. Names that start with
        /// "plusmanaged" or "log4net", in any case, are loaded from the byte arrays embedded in
        /// Properties.Resources.
        /// </summary>
        private static Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            Assembly assm = null;
            if (args.Name.ToLower().StartsWith("plusmanaged"))
                assm = Assembly.Load(Properties.Resources.PLUSManaged);                
            else if (args.Name.ToLower().StartsWith("log4net"))
                assm = Assembly.Load(Properties.Resources.log4net);
            
            // A null result lets the runtime report its usual load failure for every other
            // assembly.
            return assm;
        }

        /// <summary>
        /// These two flags are written by silentInstallMSIComplete and polled by DoSilentInstall.
        /// They are static and never reset, so they describe only one silent install per process.
        /// </summary>
        private static bool doneMSISilentInstall = false;
        private static bool silentInstallMSIFailed = false;

        /// <summary>
        /// Runs without showing the form and returns an ErrorCode as an int. It needs an OS check
        /// that passes, a download that finishes within 20 minutes, a non-empty msiToExtract, and
        /// an installer that finishes within 20 minutes with a success exit code.
        /// </summary>
        private static int DoSilentInstall(Settings settings, MainForm mainForm)
        {
            Log("Starting silent installation...");

            if (!settings.IsCurrentOS)
            {
                Log("Unsupported OS. Windows 7 or higher required.");
                return (int)ErrorCode.UnsupportedOS;
            }

            // The wait loop below checks this control's doneDownload field to see when the package
            // download has finished.
            BootStrapper.DialogControls.DownloadProgressControl dpc =
            new BootStrapper.DialogControls.DownloadProgressControl(mainForm);

            DateTime tout = DateTime.Now;
            // Polls once per second. The timer starts here, so the 20-minute limit covers the
            // download alone, not the install.
            while (!dpc.doneDownload)
            {
                System.Threading.Thread.Sleep(1000);
                TimeSpan ts = DateTime.Now - tout; //hold up twenty minutes for download
                if (ts.TotalMinutes >= 20)
                {
                    Log("Download took longer than 20 minutes. Aborting.");
                    return (int)ErrorCode.ErrorDownloadingPackage;
                }
            }

            // After the loop doneDownload is true, so the result depends on msiToExtract. An empty
            // value is reported as a download failure.
            if (dpc.doneDownload && settings.msiToExtract != "")
            {
                //ok run it!
                silentInstallProcess = settings.StartX1Install(silentInstallMSIComplete);
                // silentInstallMSIComplete flips doneMSISilentInstall when the installer process
                // exits. This loop waits for that flag with its own 20-minute limit.
                DateTime tout2 = DateTime.Now;
                while (!doneMSISilentInstall)
                {
                    System.Threading.Thread.Sleep(1000);
                    TimeSpan ts = DateTime.Now - tout2; //hold up twenty minutes for install
                    if (ts.TotalMinutes >= 20)
                    {
                        Log("Install took longer than 20 minutes. Aborting.");
                        return (int)ErrorCode.UnknownError;
                    }
                }
                // Set by the callback when the exit code is not one of the two success codes.
                if (silentInstallMSIFailed)
                {
                    return (int)ErrorCode.UnknownError;
                }
            }
            else
            {
                return (int)ErrorCode.ErrorDownloadingPackage;
            }

            Log("Silent install complete.");
            return (int)ErrorCode.NoError;
        }

        /// <summary>
        /// Null until DevFlag is first read; after that it holds the cached registry value.
        /// </summary>
        static int? devFlag;

        /// <summary>
        /// Reads the "Dev" value under HKLM\Software\BELDAFEN Search once and caches it. A missing
        /// key, a missing value or any read or conversion error all give 0.
        /// </summary>
        private static int DevFlag
        {
            get
            {
                if (devFlag == null)
                {
                    try
                    {
                        using (RegistryKey masterKey = Registry.LocalMachine.OpenSubKey(@"Software\BELDAFEN Search"))
                        {
                            //is in developer mode?                            
                            if (masterKey != null)
                            {
                                // GetValue returns 0 when "Dev" is absent. A string that cannot be
                                // converted throws, and the catch below turns that into 0.
                                devFlag = Convert.ToInt32(masterKey.GetValue("Dev", 0));
                            }
                            else
                            {
                                devFlag = 0;
                            }
                        }
                    }
                    catch
                    {
                        devFlag = 0;
                    }
                }
                return (int)devFlag;
            }
        }        

        /// <summary>
        /// Registered in Main after argument parsing. It only logs, so the process still ends as
        /// the runtime decides.
        /// </summary>
        private static void HandleUnhandledException(object sender, UnhandledExceptionEventArgs args)
        {
            Exception exc = (Exception)args.ExceptionObject;
            Program.LogError(exc);
        }

        /// <summary>
        /// Maps DevFlag to a set of endpoints: 0 is production, 1 is development and 2 is staging.
        /// Any other value matches no case and keeps the production defaults from the field
        /// initializers.
        /// </summary>
        private static void InitializeProductMode(){
            switch(DevFlag)
            {
                case 0:  //Production Mode

                    // Beta is tested before eval, so a build that reports both gets the beta
                    // locations.
                    if (dotNet4Utilities.IsBeta)
                    {
                        Program.Log("InitializeProductMode: Production (Beta) mode detected");
                        //special site for Beta!
                        Program.rootUrl = Program.ROOT_URL_BETA;
                        Program.xmlFileURL = "http://download.vendor.example/downloads/search/beta_8_4/x1searchsetup.xml";
                        Program.productTourUrl = "http://download.vendor.example/downloads/search/beta_8_4/install/show.html";
                        Program.downloadWaitUrl = "http://download.vendor.example/downloads/search/beta_8_4/download/show.html";
                    }
                    else if (dotNet4Utilities.IsEval)                        
                    {
                        Program.Log("InitializeProductMode: Production (Eval) mode detected");
                        //special site for Evals!
                        Program.rootUrl = Program.ROOT_URL_EVAL;
                        Program.xmlFileURL = "http://download.vendor.example/downloads/pro/igPg6G0t/x1searchsetup.xml";
                        Program.productTourUrl = "http://download.vendor.example/downloads/pro/igPg6G0t/install/show.html";
                        Program.downloadWaitUrl = "http://download.vendor.example/downloads/pro/igPg6G0t/download/show.html";
                    }
                    else
                    {
                        Program.Log("InitializeProductMode: Production mode detected");
                    }

                    break;
                // Development mode changes the XML, root, common and runtime URLs and adds
                // installer logging. productTourUrl and downloadWaitUrl keep their production
                // values.
                case 1: //Developer Mode

                    Program.Log("InitializeProductMode: Development mode detected");

                    Program.xmlFileURL = Program.XML_FILE_URL_DEV;
                    Program.rootUrl = Program.ROOT_URL_DEV;
                    Program.rootUrlCommon = Program.ROOT_URL_COMMON_DEV;

                    Program.dotNetURL = "http://dev-wamp.vendor-dev.example/downloads/GitHub/Client/NDP451-KB2859818-Web.exe";

                    // The leading space lets this string be appended directly to other installer
                    // arguments.
                    Program.devInstallerArgs = " DEV_LOGGING=\"1\"";

                    break;
                case 2:  //Staging Mode
                    if (dotNet4Utilities.IsBeta)
                    {
                        Program.Log("InitializeProductMode: Staging (BETA) mode detected");
                        //special site for Beta!
                        Program.rootUrl = "http://download.vendor.example/downloads/staging/search/beta/";
                        Program.xmlFileURL = "http://download.vendor.example/downloads/staging/search/beta/x1searchsetup.xml";
                        Program.productTourUrl = "http://download.vendor.example/downloads/staging/search/beta/install/show.html";
                        Program.downloadWaitUrl = "http://download.vendor.example/downloads/staging/search/beta/download/show.html";
                    }
                    else
                    {
                        Program.Log("InitializeProductMode: Staging mode detected");
                        Program.xmlFileURL = Program.XML_FILE_URL_STAGING;
                        Program.rootUrl = Program.ROOT_URL_STAGING;
                    }

                    // Set after both branches, so beta and non-beta staging builds share the
                    // common staging location.
                    Program.rootUrlCommon = Program.ROOT_URL_COMMON_STAGING;

                    // Must follow the line above. It relies on rootUrlCommon ending in '/', so the
                    // result is the staging common folder plus the runtime file name.
                    Program.dotNetURL = Program.rootUrlCommon + Program.DOT_NET_FILE;

                    //pass dev logging to installer build
                    Program.devInstallerArgs = " DEV_LOGGING=\"1\"";

                    break;

            }//end switch devflag

        }

        /// <summary>
        /// Returns true only if the file is not read-only and at least one Allow rule grants
        /// WriteData to the current user or one of its groups. A matching Deny on WriteData returns
        /// false as soon as the loop reaches it. Any exception, such as a missing file, is logged
        /// and gives false.
        /// </summary>
        private static bool IsFileWriteable(string fileName)
        {
            bool isWriteable = false;

            try
            {
                if ((File.GetAttributes(fileName) & FileAttributes.ReadOnly) != 0)
                {                    
                    return false;  //read only!
                }

                var accessControlList = File.GetAccessControl(fileName);
                // Includes explicit and inherited rules, and returns identities as SIDs so they
                // can be compared with the token's group SIDs and the user SID below.
                var accessRules = accessControlList.GetAccessRules(true, true, 
                                            typeof(System.Security.Principal.SecurityIdentifier));

                System.Security.Principal.IdentityReferenceCollection identRefCollection = 
                    System.Security.Principal.WindowsIdentity.GetCurrent().Groups;

                string userSId = System.Security.Principal.WindowsIdentity.GetCurrent().User.Value;


                // Only rules whose runtime type is exactly FileSystemAccessRule are examined.
                // Rules for other identities are ignored.
                foreach (object rule in accessRules )
                {
                    if(rule.GetType().Equals(typeof(System.Security.AccessControl.FileSystemAccessRule)))
                    {
                        System.Security.AccessControl.FileSystemAccessRule fileRules = 
                            (System.Security.AccessControl.FileSystemAccessRule)rule;

                        if(identRefCollection.Contains(fileRules.IdentityReference) || 
                            fileRules.IdentityReference.Value == userSId)
                        {
                            // Returning here, rather than at the end, means a Deny makes the
                            // result false even when an Allow was already seen.
                            if(fileRules.AccessControlType == System.Security.AccessControl.AccessControlType.Deny &&
                                (fileRules.FileSystemRights & System.Security.AccessControl.FileSystemRights.WriteData) == 
                                    System.Security.AccessControl.FileSystemRights.WriteData)
                            {
                                return false;
                            }
                        }

                        if(identRefCollection.Contains(fileRules.IdentityReference) ||
                            fileRules.IdentityReference.Value == userSId)
                        {
                            // An Allow only marks the file as writeable. The loop keeps going so
                            // that a later Deny can still return false.
                            if(fileRules.AccessControlType == System.Security.AccessControl.AccessControlType.Allow && 
                                (fileRules.FileSystemRights & System.Security.AccessControl.FileSystemRights.WriteData) == 
                                    System.Security.AccessControl.FileSystemRights.WriteData)
                            {
                                isWriteable = true;
                            }
                        }
                                         
                    }//end if file system access rule

                    
                }//end foreach
                
            }
            catch (Exception exc)
            {
                Program.LogError(exc);
                return false;
            }

            return isWriteable;
        }

        /// <summary>
        /// Tests the connection-check URL. Main calls it only when the settings XML could not be
        /// loaded on the online path.
        /// </summary>
        internal static bool IsProxyRequired()
        {
            return Utils.IsProxyRequired(Program.internetConnectionTestURL);
        }

        private static bool IsUpdateAvailable()
        {
            // Gives the same result on every call. Main calls UpdateBootstrapper only when this
            // returns true.
            return false;  //every new version has its own installer.
        }

        internal static void Log(string info)
        {
            Log(info, false);
        }

        /// <summary>
        /// Appends one line to X1Setup.log in logPath, opening and closing the file on every call.
        /// Passing true allows size-based cleanup. Any failure is written to the console instead,
        /// so logging never throws to the caller.
        /// </summary>
        internal static void Log(string info, bool maybeDoFileCleanup)
        {
            try
            {
                // logPath has to be final before the first call, which is why Main reads LOGPATH
                // before anything else.
                string logFilePath = Path.Combine(logPath, "X1Setup.log");
                DateTime nowTime = DateTime.UtcNow;
                if (!File.Exists(logFilePath))
                {
                    FileStream fs = File.Create(logFilePath);
                    fs.Close();
                }
                else if (maybeDoFileCleanup)
                {
                    FileInfo fInfo = new FileInfo(logFilePath);
                    // Cleanup deletes the whole log and starts an empty one. It does not trim old
                    // lines.
                    if (fInfo.Length >= Consts.MAX_LOG_FILE_SIZE)
                    {
                        File.Delete(logFilePath);
                        FileStream fs = File.Create(logFilePath);
                        fs.Close();
                    }
                }

                StreamWriter w = File.AppendText(logFilePath);
                // The time is UTC in the sortable "s" pattern, followed by " - " and the message.
                w.WriteLine(nowTime.ToString("s") + " - " + info);
                w.Flush();
                w.Close();
            }
            catch(Exception exc)
            {
                Console.WriteLine(exc.Message.ToString());
            }
        }

        /// <summary>
        /// Writes info (when it is not empty) and then e.ToString() as separate lines. When e is
        /// null, the second call throws and the empty catch swallows it, so only info is logged.
        /// Main relies on this when it passes null.
        /// </summary>
        internal static void LogError(string info, Exception e)
        {
            try{
                if (info != null && info != string.Empty)
                {
                    Log(info);
                }
                Log(e.ToString());
            }catch
            {
                //we tried to log, but that failed
            }

        }


        /// <summary>
        /// Logs only the exception text, because the empty info is skipped.
        /// </summary>
        internal static void LogError(Exception e){
            Program.LogError("", e);
        }

        

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        public static int Main(string[] args)
        {
            // Main returns an ErrorCode as an int on every path. isKeySet becomes true only when a
            // LICENSE_KEY value parses as an int.
            bool isKeySet = false;
            string restartUrl = "";
            bool isSilentInstall = false;
            Bitness forceBitness = Bitness.NONE;
            BuildVersion forceBuildVersion = null;

            // we need to check if the log path was passed on the command line, because if so -- we need to log any
            // commandline argument parsing errors into that directory
            string logPathArg = args.FirstOrDefault(x => x.StartsWith(LOG_PATH));

            // LOGPATH is found by prefix before the main loop, so that every later log line,
            // including the line that echoes each argument, goes to the requested folder.
            if (!string.IsNullOrEmpty(logPathArg))
            {
                // If there is no '=', IndexOf gives -1 and Substring(0) returns the whole
                // argument, which then becomes the folder.
                int argValIndex = logPathArg.IndexOf('=');
                string logPathValue = logPathArg.Substring(argValIndex + 1);
                if (!string.IsNullOrEmpty(logPathValue))
                {
                    logPathValue = logPathValue.Trim(new[] { '"' });
                    // Quotes and one trailing separator are removed. For example, "C:\Logs\" (with
                    // quotes) becomes C:\Logs, and Path.Combine in Log joins it back correctly.
                    logPath = logPathValue.TrimEnd(new[] { Path.DirectorySeparatorChar });
                }
            }
            // This is the only call that allows size-based log cleanup, so the log can be reset
            // once per run at most.
            Log("Running setup application, version " + BootStrapper.Utils.GetSetupVersion(), true);
            Log("Log folder is: " +logPath);
            //process the command line
            foreach (string arg in args)
            {
                
                // The license password is never written to the log. Any argument that starts with
                // LICENSE_PWD is logged as the name followed by asterisks.
                Log("ARG: " + (arg.IndexOf(ARG_ACTIVATE_PWD) == 0 ? ARG_ACTIVATE_PWD + "=*****" : arg));
                // The else-if chain means each argument is handled by the first branch that
                // matches. Order matters for overlapping prefixes.
                if (arg.StartsWith(LOG_PATH))
                {
                    // this has already been processed, so skip it
                }
                else if (arg == ARG_OFFLINE)
                {
                    Program.offlineMode = true;
                    Program.Log("Setting offline mode to TRUE");
                }
                else if(arg == ARG_COMMON_LOG)
                {
                    //initialize logging for bootstrapper    
                    Program.initCommonLogging = true;
                    Program.Log("Initialize bootstrapper logging");
                }
                else if(arg == ARG_NO_ERROR_CHECKING)
                {
                    //used for rebuilding mac pkg for example.  Don't want to do any error 
                    //checking, just build
                    Program.Log("Cancelling error checks");
                    Program.doErrorChecking = false;
                }
                else if (arg.Contains(ARG_UPDATE_PATH))
                {
                    // Contains, not a prefix test, so UPDATEPATH anywhere in the argument is
                    // caught here before the x-prefix branch. The path is the text after the first
                    // '='.
                    int findIndex = arg.IndexOf("=");
                    Program.originalPath = arg.Substring(findIndex + 1);
                    Program.doUpdateOriginalExe = true;
                }
                
                else if(arg.IndexOf("x") == 0){
                    //throw it in the pot!                    
                    string actualArg = arg.Substring(1); //remove first x

                    // Any argument that starts with a lowercase x and was not caught above becomes
                    // an installer argument. Example: xINSTALLDIR=C:\A is stored as
                    // INSTALLDIR="C:\A".
                    int nameValueIndex = actualArg.IndexOf('=');

                    // Without '=', the name is added as it stands, with no quotes.
                    if (nameValueIndex >= 0)
                    {
                        //add quotes around value for msi args
                        actualArg = actualArg.Insert(nameValueIndex + 1, "\"");
                        actualArg = actualArg + "\"";
                    }

                    Program.Log("Adding msi arg: " + actualArg);
                    // Every entry ends with a space, so the built string always has one trailing
                    // space.
                    Program.msiParams = Program.msiParams + actualArg + " ";
                }
                else if(arg.IndexOf(ARG_CHANNEL_NM) == 0){
                    // If there is no '=', the whole argument, including the name, becomes the
                    // value.
                    int findIndex = arg.IndexOf('=');
                    string channelValue = arg.Substring(findIndex + 1);
                    // An empty value is ignored and the channel defaults stay in place.
                    if (channelValue != null && channelValue != string.Empty)
                    {
                        Program.channelNm = channelValue;
                        Program.isChannelDefault = false;
                        Program.isChannelSetByArgs = true;
                    }
                }
                else if(arg.IndexOf(ARG_CHANNEL_URL) == 0){
                    int findIndex = arg.IndexOf('=');
                    string channelValue = arg.Substring(findIndex + 1);
                    if (channelValue != null && channelValue != string.Empty)
                    {
                        Program.isChannelUrlDefault = false;
                        Program.channelUrl = channelValue;
                    }
                }
                else if (arg.IndexOf(ARG_FORCE_32) == 0)
                {
                    // If both FORCE32 and FORCE64 are given, the later argument decides.
                    forceBitness = Bitness.X32;
                }
                else if (arg.IndexOf(ARG_FORCE_64) == 0)
                {
                    forceBitness = Bitness.X64;
                }
                else if (arg.IndexOf(ARG_FORCE_BUILD) == 0)
                {
                    // A value that BuildVersion cannot parse is logged, and forceBuildVersion
                    // stays null or keeps the value from an earlier FORCEBUILD argument.
                    int findIndex = arg.IndexOf('=');
                    string buildVersion = arg.Substring(findIndex + 1);
                    if (!string.IsNullOrEmpty(buildVersion))
                    {
                        try
                        {
                            forceBuildVersion = new BuildVersion(buildVersion);
                        }
                        catch (Exception exc)
                        {
                            Program.LogError("Problem while parsing force build version: " + buildVersion, exc);
                        }
                    }
                }
                else if (arg.IndexOf(ARG_ACTIVATE_KEY) == 0)
                {
                    int findIndex = arg.IndexOf('=');
                    string keyToActStr = arg.Substring(findIndex + 1);
                    if (!string.IsNullOrEmpty(keyToActStr))
                    {
                        // If parsing fails, TryParse sets keyToActivate to 0 and isKeySet stays
                        // false, so activation and the silent-install checks treat the key as
                        // missing.
                        isKeySet = int.TryParse(keyToActStr, out keyToActivate);
                    }
                }
                else if (arg.IndexOf(ARG_ACTIVATE_PWD) == 0)
                {
                    int findIndex = arg.IndexOf('=');
                    string pwdToActStr = arg.Substring(findIndex + 1);
                    if (!string.IsNullOrEmpty(pwdToActStr))
                    {
                        // Kept only in memory. The argument-echo log line above masks it.
                        pwdToActivate = pwdToActStr;
                    }
                }
                else if (arg.IndexOf(ARG_ACTIVATE_URL) == 0)
                {
                    int findIndex = arg.IndexOf('=');
                    
                    string restartUrlStr = arg.Substring(findIndex + 1);
                    if (!string.IsNullOrEmpty(restartUrlStr))
                    {
                        // Quotes and one trailing separator are removed before the value is used
                        // as the package location.
                        restartUrlStr = restartUrlStr.Trim(new[] { '"' });
                        restartUrl = restartUrlStr.TrimEnd(new[] { Path.DirectorySeparatorChar });
                    }
                }
                else if (arg.IndexOf(ARG_SILENT) == 0)
                {
                    // Silent mode is checked only later in Main. The remaining arguments are still
                    // parsed.
                    isSilentInstall = true;
                }
                else if (arg.IndexOf(ARG_ADMIN_RESTART) == 0)
                {
                    // No validation here. The path is checked after product mode is set up, using
                    // TestFolderAccess.
                    int findIndex = arg.IndexOf('=');
                    string restartLoc = arg.Substring(findIndex + 1);
                    adminRestartLocation = restartLoc;
                    Log("Detected start due to elevation request. Continuing install with elevation to path: " + adminRestartLocation);
                }
                else if (arg.IndexOf(RESTART_ELEVATED_REQUEST) == 0)
                {
                    //internal flag used to indicate if we have restarted setup as an admin previously
                    Log("Detected that we have restarted in elevated mode by request (citrix server?)  ");
                }
                else if (arg.IndexOf(ARG_INSTALL_FOLDER) == 0)
                {
                    // Without '=', the whole argument becomes the folder text.
                    int findIndex = arg.IndexOf('=');
                    string installFolder = arg.Substring(findIndex + 1);
                    cmdLineInstallFolder = installFolder;

                    try
                    {
                        // Citrix XenApp will pass a UNC path with %HomeDrive% and %HomePath%
                        string expanded = Environment.ExpandEnvironmentVariables(cmdLineInstallFolder);
                        // ExpandEnvironmentVariables leaves unknown %NAME% tokens as they are. An
                        // unchanged string means nothing was expanded.
                        if (expanded != cmdLineInstallFolder)
                        {
                            Log("Expanded requested install path from: \"" + cmdLineInstallFolder + "\" to \"" + expanded + "\"");
                            cmdLineInstallFolder = expanded;
                        }
                        else
                        {
                            Log("No environment variables found in requested path. Proceeding. (" + cmdLineInstallFolder + ")");
                        }
                    }
                    catch (Exception x)
                    {
                        Log("Error attempting to process environment variables." + x);
                    }
                }
                else if (arg.IndexOf(ARG_ACTIVATE_ON_LAUNCH) == 0)
                {
                    // Kept only for silent installs. Main clears it otherwise, and because
                    // IsOffline reads it, a silent activate-on-launch run is treated as offline.
                    activateOnLaunch = true;
                }
            }

            // Registered after argument parsing, so an exception thrown during parsing is not
            // logged through this handler.
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(HandleUnhandledException);
            
            //has a channel name been built into the resources?  If so, it overrides the default one.
            try
            {
                // Runs after the argument loop, and both branches assign channelNm. A name parsed
                // from CHANNELNM is replaced here, while isChannelSetByArgs keeps what the loop
                // set.
                if (BootStrapper.Properties.Resources.CHANNEL_NM != Program.CHANNEL_NM_FLAG)
                {
                    Program.channelNm = BootStrapper.Properties.Resources.CHANNEL_NM;
                    Program.isChannelDefault = false;
                }
                else
                {
					//default to the pro channel names and urls if no channel name is set elsewhere
                    Program.channelNm = BootStrapper.Properties.Resources.CHANNEL_NM_DEFAULT_PRO;
                }
                // The URL follows the same rule: a built-in value wins, otherwise the default pro
                // URL is used and isChannelUrlDefault stays as the loop left it.
                if (BootStrapper.Properties.Resources.CHANNEL_URL != Program.CHANNEL_URL_FLAG)
                {
                    Program.channelUrl = BootStrapper.Properties.Resources.CHANNEL_URL;
                    Program.isChannelUrlDefault = false;
                }
                else
                {
					//default to the pro channel names and urls if no channel name is set elsewhere
                    Program.channelUrl = BootStrapper.Properties.Resources.CHANNEL_URL_DEFAULT_PRO;
                }

                // Must run before the settings XML is read and before DownloadSource is created,
                // because it picks xmlFileURL and rootUrl.
                InitializeProductMode();
                // COMMONLOG also turns on logging inside the shared interface, tagged with the
                // setup version.
                if(initCommonLogging)
                    dotNet4Utilities.InitializeBootstrapperLogging(BootStrapper.Utils.GetSetupVersion().ToString());

                // if this is an admin restart then conclude that we normally wouldn't have had right to install and just fall out
                if (!string.IsNullOrEmpty(adminRestartLocation) && !TestFolderAccess(adminRestartLocation))
                {
                    // The elevated relaunch still could not write to the folder, so the run stops
                    // with InvalidInstallLocation.
                    Log("Despite elevation request restart, still unable to install to: " + adminRestartLocation);
                    Log("Install aborted");
                    return (int)ErrorCode.InvalidInstallLocation;
                }

                bool isLicenseActivated = false;
                
                // The license manager is started only for production builds that do not defer
                // activation. The offline-license flag it reports has to be set before IsOffline
                // is read below.
                if (dotNet4Utilities.IsProduction && !activateOnLaunch)
                {
                    Log("Initializing License Manager");
                    dotNet4Utilities.InitializeLicenseManager(false);

                    //this is a generic wait method in the dotnet assembly
                    //call runs a stopwatch and waits for a maximum period
                    //if it never exits successfully(license manager sends the StatusReported event)
                    //will return ValueTimedOut.  If no error, null is returned.
                    dotNet4Utilities.WaitForLicenseManager();

                    // The property is read by name and unboxed. The cast throws if the value is
                    // missing or is not a bool, and the outer catch then returns UnknownError.
                    IsOfflineLicense = (bool)dotNet4Utilities.LicenseManagerProperty("IsOfflineModeActive");  
                }                

                //moved xml processing here because there is the possibility the license file doesn't exist yet or is corrupt.
                //If it doesn't exist or is corrupt, license manager installs offline license from an embedded resource
                //and determines lastLicenseKeyActivation* variables by reading the offline license          
                if (!IsOffline)
                {
                    // Created only online. xmlFileURL was chosen by InitializeProductMode.
                    bsXmlDoc = new XmlSettingsReader(xmlFileURL);
                }

                // False when offline, and also when the download or parse of the XML did not
                // succeed.
                bool xmlLoaded = (bsXmlDoc != null && bsXmlDoc.IsXmlLoaded());
                //download source may retrieve some info from xml

                Program.Log("Offline mode: " + IsOffline);


                // Silent installs need a package location. Online production builds, and any run
                // with activate-on-launch, also need both the license key and the password.
                if (isSilentInstall)
                {
                    if (dotNet4Utilities.IsProduction && !IsOffline)
                    {
                        if (!isKeySet || string.IsNullOrEmpty(pwdToActivate))
                        {
                            Program.LogError("Silent install requires activation info", null);
                            return (int)ErrorCode.MustProvideActivationInfo;
                        }
                    }

                    if (string.IsNullOrEmpty(restartUrl))
                    {
                        Program.LogError("Silent install requires path to install package", null);
                        return (int)ErrorCode.NoPackageURLProvided;
                    }

                    if (activateOnLaunch && (!isKeySet || string.IsNullOrEmpty(pwdToActivate)))
                    {
                        Program.LogError("Activation on first launch requires activation info", null);
                        return (int)ErrorCode.MustProvideActivationInfo;
                    }
                }
                else
                {
                    // Interactive runs never defer activation. This also removes
                    // activate-on-launch from the IsOffline test from here on.
                    activateOnLaunch = false;
                }
                Settings settings;
                
                // A usable XML or an offline run leads to a full Settings with a DownloadSource.
                // Otherwise an empty Settings carries only a connection error.
                if (xmlLoaded || IsOffline)
                {
                    // This is the first read of LatestOnlineVersion. It caches a value chosen by
                    // the IsOffline state at this moment, and that value is passed to both
                    // Settings and DownloadSource.
                    settings = new Settings(doErrorChecking, msiParams, LatestOnlineVersion, xmlLoaded, new DownloadSource(forceBitness, restartUrl, LatestOnlineVersion, forceBuildVersion, rootUrl));

                    // DownloadSource sets this flag when the URL argument could not be parsed as a
                    // package version. The run stops before any window is shown.
                    if (settings.downloadSource.invalidCommandLineVersion)
                    {
                        Program.Log("Invalid command line version specified by the parameter: " + restartUrl);
                        return (int)ErrorCode.ErrorParsingPackageURL;
                    }

                    if (string.IsNullOrEmpty(Program.LatestOnlineVersion))
                    {
                        settings.AddErrorMessage(Consts.ERR_CD_NO_VERSION_FOUND_ONLINE);
                    }
                    else
                    {

                        //check for bootstrapper update
                        bool isExeUpdated = false;
                        // The self-update check is skipped offline, so bsXmlDoc is never needed
                        // when it is null.
                        if (!IsOffline)
                        {
                            if (!dotNet4Utilities.IsAmazonWorkspace && IsUpdateAvailable())
                            {
                                Program.Log("Update found, now attempting to update");
                                if (!UpdateBootstrapper(args))
                                {
                                    isExeUpdated = true;
                                }
                                else
                                {
                                    return (int)ErrorCode.ErrorUpdatingBootstrapper; //exit update will handle close
                                }
                            }
                            //is exe updated means new bootstrapper available but couldn't update it
                            if (isExeUpdated)
                            {
                                settings.AddErrorMessage(Consts.ERR_CD_SELF_UPDATE_FAILED);
                            }
                        }

                        // Copies this executable over the path given by UPDATEPATH, which is how a
                        // relaunched newer copy replaces the older file. This is skipped when the
                        // channel came from the command line.
                        if (doUpdateOriginalExe && !Program.isChannelSetByArgs)
                        {
                            try
                            {
                                //need to update the original exe based on parameter "UPDATEPATH"
                                bool isCopied = false;

                                Program.Log("Original setup path: " + Program.originalPath);

                                // Only logged. The copy is attempted anyway, because the ACL check
                                // can be stricter than the real result.
                                if (!Program.IsFileWriteable(Program.originalPath))
                                {
                                    Program.Log("Original program does not appear to be writeable but attempt to copy anyway.");
                                }
                                Log("Attempting to overwrite old setup: " + Program.originalPath + " with " + Application.ExecutablePath);
                                try
                                {
                                    isCopied = CopyFile(Application.ExecutablePath, Program.originalPath);
                                    // A missing destination after the copy is treated as a
                                    // failure, even when CopyFile returned true.
                                    if (!File.Exists(Program.originalPath))
                                        isCopied = false;
                                    else
                                        Program.Log("Update of original setup was successful");
                                }
                                catch (Exception exc)
                                {
                                    isCopied = false;
                                    Program.LogError(exc);
                                }

                                if (!isCopied)
                                {
                                    Program.Log("Could not update original exe, so adding new version to same dir");
                                    int extensionIndex = Program.originalPath.IndexOf(".exe", StringComparison.OrdinalIgnoreCase);
                                    // The version goes in front of the first ".exe", in any case.
                                    // Example: C:\S\Setup.exe with version V becomes
                                    // C:\S\Setup_vV.exe. With no ".exe", IndexOf gives -1, Insert
                                    // throws, and the outer catch logs it.
                                    string newPathName = Program.originalPath.Insert(extensionIndex, "_v" + Utils.GetSetupVersion());
                                    Program.Log("Attempting to create new setup: " + Application.ExecutablePath + " to " + newPathName);
                                    Program.CopyFile(Application.ExecutablePath, newPathName);
                                }
                            }
                            catch (Exception exc)
                            {
                                Log("Failed to create new setup exe");
                                Program.LogError(exc);
                            }

                        }//end do update

                        //if this is a beta we don't want to try to activate!
                        if (dotNet4Utilities.IsProduction)
                        {
                            // Explicit activation needs a non-zero key and a non-empty password.
                            // Otherwise, unless activation is deferred, an existing valid license
                            // is searched for.
                            if (isKeySet && keyToActivate != 0 && pwdToActivate != "")
                            {
                                Program.Log("Found command line params for license");

                                bool isIdPresent = false;
                                string activationError;

                                //activation on launch is left to the installed program
                                if (!activateOnLaunch)
                                {
                                    // isIdPresent is not read again in this method.
                                    isLicenseActivated = dotNet4Utilities.ActivateLicense(keyToActivate, pwdToActivate, ref isIdPresent, out activationError);

                                    if (!isLicenseActivated)
                                    {
                                        Log("Activation failed: " + activationError);

                                        // An interactive run continues after a failed activation.
                                        // A silent run stops with ActivationFailed.
                                        if (isSilentInstall)
                                        {
                                            //Need to log silent installations that fail - abort in this case
                                            Log("Aborting silent install");
                                            return (int)ErrorCode.ActivationFailed;
                                        }
                                    }
                                    else
                                        Log("Activation success!");
                                }
                            }
                            else if (!activateOnLaunch)
                            {
                                //don't try this step if activation on launch!

                                Program.Log("Searching for valid license");
                                bool searchError;
                                string searchErrorStr;
                                // When the search does not set the error flag, its message is
                                // shown as a warning and setup continues as activated. When the
                                // flag is set, only a log line is written and isLicenseActivated
                                // stays false.
                                if (dotNet4Utilities.HasValidLicense(out searchError, out searchErrorStr))
                                {
                                    Program.Log("Valid license or beta found.");
                                    isLicenseActivated = true;
                                }
                                else
                                {
                                    if (!searchError)
                                    {
                                        MessageBox.Show(searchErrorStr, "License Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        isLicenseActivated = true;
                                    }
                                    Program.Log("Error looking for license: " + searchErrorStr);
                                }
                            }
                        }
                    }
                }
                else
                {
             
                    // No version and no DownloadSource. The message added below tells the form
                    // whether a proxy or the connection itself seems to be the problem.
                    settings = new Settings(doErrorChecking, msiParams, "", xmlLoaded, null);
                    if (!activateOnLaunch)
                    {
                        if (Program.IsProxyRequired())
                        {
                            settings.AddErrorMessage(Consts.ERR_CD_PROXY_REQUIRED);
                        }
                        else
                        {
                            settings.AddErrorMessage(Consts.ERR_CD_NO_INTERNET_CONNECTION);
                        }
                    }
                }

                // Must come before any window is created. The silent path also builds MainForm.
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                // Beta, eval and workspace builds, and deferred activation, all count as
                // activated, so the form does not ask for a license in those cases.
                settings.successfullyActivated = activateOnLaunch || isLicenseActivated || dotNet4Utilities.IsBeta || dotNet4Utilities.IsEval || dotNet4Utilities.IsAmazonWorkspace;
                
                settings.silentInstall = isSilentInstall;

                // Built on both paths. DoSilentInstall passes it to DownloadProgressControl
                // without showing it.
                MainForm mainForm = new MainForm(settings);

                if (isSilentInstall)
                {
                    return DoSilentInstall(settings, mainForm);
                }
                else
                {
                    // Blocks until the form closes. Main then returns NoError, whatever happened
                    // inside the form.
                    Application.Run(mainForm);
                }
            }
            catch (Exception exc)
            {
                // Any exception from the steps above becomes UnknownError after it is logged.
                Program.LogError(exc);
                return (int)ErrorCode.UnknownError;
            }

            return (int)ErrorCode.NoError;
        }

        /// <summary>
        /// Run the passed in executable with escalated privileges - UAC prompt will throw if needed
        /// </summary>
        /// <param name="additionalArg"></param>
        public static void RestartWithAdmin(string additionalArg = "")
        {
            // Starts a new copy of this executable with the "runas" verb, which needs
            // UseShellExecute. It returns at once and does not end the current process.
            ProcessStartInfo proc = new ProcessStartInfo();

            proc.UseShellExecute = true;
            proc.WorkingDirectory = Environment.CurrentDirectory;
            proc.FileName = Process.GetCurrentProcess().MainModule.FileName;
            proc.Verb = "runas";

            // The first element is this program's own path. It is removed below because
            // proc.FileName already names the executable.
            string[] argsArray = Environment.GetCommandLineArgs();
            if (argsArray.Length > 1)
            {
                var args = new List<string>(argsArray);
                // Need to remove the executable name (first entry) to avoid bootstrap executable repeating itself
                args.RemoveAt(0);

                // Quoted as Windows splits a command line, so that an argument with spaces stays one
                String argsString = String.Join(" ", args.Select(arg =>
                    "\"" + Regex.Replace(Regex.Replace(arg, @"(\\*)""", @"$1$1\"""), @"(\\+)$", "$1$1") + "\"").ToArray());
                // Each argument is quoted, with backslashes before a quote doubled and the quote
                // escaped, and trailing backslashes doubled. Examples: a"b becomes "a\"b", and
                // C:\d\ becomes "C:\d\\", so the new process gets back the same arguments.
                // additionalArg is appended without quoting.
                proc.Arguments = argsString + " " + additionalArg;
            }
            else
            {
                proc.Arguments = additionalArg;
            }

            // Any exception from Process.Start is swallowed, including the one thrown when
            // elevation is declined, so the caller cannot tell whether the relaunch happened.
            try
            {
                // Run the executable
                Process.Start(proc);
            }
            catch
            {
                // The user refused to allow privileges elevation.
                // Do nothing and return directly...
            }
        }


        /// <summary>
        /// Determine if this is a flashdrive based install. Can be multiple issues. Limit to versions up to 5000gk for now.
        /// </summary>
        public static bool ShowRemovableDriveWarning
        {
            // True only when an install location was detected, the current version is at or below
            // the fixed test version, and FilesConfig.xml in the app data folder contains the text
            // REMOVABLE_DRIVE. The check is a plain substring search, not an XML parse.
            get { 
                BuildVersion currVersion = Utils.GetCurrentX1Version;
                BuildVersion testVersion = new BuildVersion("5000gk");
                // Written as two comparisons, so that only the < and == operators of BuildVersion
                // are used.
                bool lte_test_version = (currVersion < testVersion || currVersion == testVersion);

                string dataDir = dotNet4Utilities.AppDataDir;

                if (Utils.lastDetectedInstallLocation != "")
                {
                    if (lte_test_version && File.Exists(Path.Combine(dataDir, "FilesConfig.xml")))
                    {
                        string xmlDoc = File.ReadAllText(Path.Combine(dataDir, "FilesConfig.xml"));
                        if (xmlDoc.Contains("REMOVABLE_DRIVE"))
                        {
                            return true;

                        }
                    }
                }

                return false; 
            }
        }

        /// <summary>
        /// Handler for the installer process exit. It records whether the exit code was a success
        /// code and always sets doneMSISilentInstall last, so the wait loop in DoSilentInstall
        /// never stops before the result is known.
        /// </summary>
        static void silentInstallMSIComplete(object sender, EventArgs e)
        {
            // The process may end before StartX1Install has returned it.
            long exitCode = ((Process)sender).ExitCode;
            // Both the plain success code and the restart-needed code count as success.
            if (exitCode == Consts.MSI_RETURN_CD_SUCCESS || exitCode == Consts.MSI_RETURN_CD_SUCCESS_RESTART_NEEDED)
            {
                Log("BELDAFEN install successfully completed with exit code: " + exitCode);
            }
            else
            {
                Log("BELDAFEN install failed to complete with exit code: " + exitCode);
                silentInstallMSIFailed = true;
            }
            doneMSISilentInstall = true;
        }

        /// <summary>
        /// Creates the folder if needed and writes a small file named testfile into it. Only
        /// UnauthorizedAccessException gives false; any other exception falls through and returns
        /// true.
        /// </summary>
        public static bool TestFolderAccess(string folder)
        {
            try
            {
                if (!Directory.Exists(folder))
                    Directory.CreateDirectory(folder);

                // One trailing separator is removed and one added back. For example, C:\Data\ and
                // C:\Data both lead to C:\Data\testfile.
                File.WriteAllText(folder.TrimEnd(new[] { Path.DirectorySeparatorChar}) + Path.DirectorySeparatorChar + "testfile", "testing");
            }
            catch (Exception x)
            {
                if (x is System.UnauthorizedAccessException)
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Downloads the setup executable named by the settings XML into the temp folder and starts
        /// it with this run's arguments, then calls Application.Exit. It returns true once the new
        /// process has been started, and false when the URL check, the download or any other step
        /// fails.
        /// </summary>
        private static bool UpdateBootstrapper(string[] args)
        {
            try
            {
                string tempFolder;
                string serverExeName;

                // The value is assigned here but not read again in this method.
                serverExeName = Path.GetFileName(Assembly.GetEntryAssembly().Location); //since we no longer update paths, we don't need this

                // bsXmlDoc must not be null. This holds because Main reaches this call only on the
                // online path.
                string masterUrl = bsXmlDoc.GetExeUrl();

                //if it exists on server
                if (Utils.IsUrlOK(masterUrl))
                {
                    //can't really use app data folder because it could be different user when updating elevated!  Using temp folder for now
                    tempFolder = Path.GetTempPath();
                

                    string updatePath;
                    // The temp file name depends on the edition, with the same beta-before-eval
                    // order as InitializeProductMode. A later download to the same name overwrites
                    // it.
                    if (dotNet4Utilities.IsBeta)
                    {
                        updatePath = Path.Combine(tempFolder, EXE_FILE_BETA ); //have to account for versions with number appended because bootstrapper can't overwite itself
                    }
                    else if (dotNet4Utilities.IsEval)
                    {
                        updatePath = Path.Combine(tempFolder, EXE_FILE_EVAL); //have to account for versions with number appended because bootstrapper can't overwite itself
                    }
                    else
                    {
                        updatePath = Path.Combine(tempFolder, EXE_FILE);  //have to account for versions with number appended because bootstrapper can't overwite itself
                    }
                    //If original bootstrapper is ever renamed, this function will no longer work correctly!


                    //try downloading entire setup file
                    if (Utils.DownloadFile(masterUrl, updatePath)) //overwrite it if exists
                    {
                        ProcessStartInfo info = new ProcessStartInfo();

                        bool hasUpdatePath = false;
                        info.Arguments = "";
                        foreach (string arg in args)
                        {
                            if (arg.IndexOf(ARG_UPDATE_PATH) == 0)
                            {
                                hasUpdatePath = true;
                            }
                            // Every original argument is quoted again as it stands, so values with
                            // spaces stay single arguments for the new process.
                            info.Arguments = info.Arguments + "\"" + arg + "\" ";
                        }

                        //add in cmd line args
                        if (!isChannelDefault)
                        {
                            info.Arguments = info.Arguments + " " + CHANNEL_NM_FLAG + "=\"" + channelNm + "\" ";
                        }

                        if (!isChannelUrlDefault)
                        {
                            info.Arguments = info.Arguments + " " + CHANNEL_URL_FLAG + "=\"" + channelUrl + "\" ";
                        }

                        // UPDATEPATH is added only when it was not already passed, so a chain of
                        // relaunches keeps pointing at the first executable. The new copy later
                        // copies itself over that path in Main.
                        if (!hasUpdatePath)
                        {
                            //Add the new parameter to update with the current name
                            info.Arguments = info.Arguments + ARG_UPDATE_PATH + "=\"" + Application.ExecutablePath + "\"";
                            Log("Updating setup with updatepath= " + Application.ExecutablePath);
                        }


                        info.FileName = updatePath;
                        //launch new setup and have it take control until everything is installed, then have it check and update itself
                        //and launch the original bootstrapper

                        Process proc = Process.GetCurrentProcess();
                        // The priority is raised on this process just before it starts the new
                        // copy and exits.
                        proc.PriorityClass = ProcessPriorityClass.High;
                        Log("Starting new bootstrapper: " + updatePath);
                        Log("Closing application.");
                        Process.Start(info);
                        Application.Exit();
                        return true;
                    }
                    else
                    {
                        Program.Log("There was a problem downloading a new version of the setup app: " + masterUrl);
                        return false;
                    }
                }
                else
                {
                    Program.Log("Unable to ping new setup exe at: " + masterUrl);
                    return false;
                }

            }
            catch (Exception exc)
            {
                Program.LogError(exc);
                return false;
            }
        }

        /// <summary>
        /// Null means not yet computed. Once it is set, LatestOnlineVersion never recomputes it.
        /// </summary>
        static string latestOnlineVersion = null;

        /// <summary>
        /// Picks a fixed version string depending on IsOffline at the first read, trims it, logs it
        /// and caches it. Later changes to the offline state do not change the returned value.
        /// </summary>
        public static string LatestOnlineVersion
        {
            get
            {
                if (latestOnlineVersion == null)
                {
                    if (IsOffline)
                    {
                        latestOnlineVersion = "1000aa"; //just a default version we always have
                    }
                    else
                    {
                        latestOnlineVersion = "5003fx";
                    }

                    // Both constants are non-empty, so this branch always runs, and the fallback
                    // to an empty string below is not reached with the values shown.
                    if (!string.IsNullOrEmpty(latestOnlineVersion))
                    {
                        latestOnlineVersion = latestOnlineVersion.Trim();
                        Log("GetLatestBuildVersion(): Found version = " + latestOnlineVersion);
                    }
                    else if (latestOnlineVersion == null)
                    {
                        latestOnlineVersion = "";
                    }
                }

                return latestOnlineVersion;
            }
        }

    }
}
