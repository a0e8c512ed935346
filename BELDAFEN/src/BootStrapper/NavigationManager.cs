/*
 * A static state machine for the setup wizard: MainForm forwards its button clicks with the
 * current DialogFlow state, and the matching handler picks the next screen. Each screen change
 * sets form.currentState and then loads the matching content control, so the two stay paired.
 * ShowStartupScreen picks the first screen from the settings gathered at startup, and ShowScreen
 * lets other code jump to a screen by its numeric state. Ending states all finish in
 * Application.Exit: a cancel confirmed with Yes, a restart, an error report, or the launch of the
 * installed app.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using BootStrapper.DialogControls;
using BootStrapper.Properties;

namespace BootStrapper
{
    static class NavigationManager
    {
        /// <summary>
        /// Set to true just before StartDotNetInstallation is called and back to false once that
        /// call returns.
        /// </summary>
        public static bool InstallingDotNet { get; set; }
        
        /// <summary>
        /// The extra button's meaning depends on the state: "restart later" on the .NET restart
        /// screen, "cancel" on the warnings screen. Any other state throws.
        /// </summary>
        internal static void ExtraButtonClicked(DialogFlow currentState, MainForm form)
        {
            switch (currentState)
            {
                case DialogFlow.DOT_NET_RESTART:
                    RestartLaterClicked();
                    break;
                case DialogFlow.X1_WARNINGS:
                    CancelInstallClicked();
                    break;
                default:
                    throw new Exception("Unkown state for extra button click");
            }
        }
        
        /// <summary>
        /// Dispatches Next by state; states with no case here, such as DOWNLOAD_PROGRESS and
        /// X1_PROGRESS, throw.
        /// </summary>
        internal static void NextButtonClicked(DialogFlow currentState, MainForm form)
        {
            switch (currentState)
            {
                case DialogFlow.DOT_NET_INSTALL:
                    DotNetInstallClicked(form);
                    break;

                case DialogFlow.DOT_NET_PROGRESS:
                    DotNetProgressCompleted(form);
                    break;

                case DialogFlow.DOT_NET_RESTART:
                    RestartNowClicked();
                    break;

                // Same removable-drive-then-options order as the end of ShowStartupScreen and
                // WarningsInstallClicked.
                case DialogFlow.X1_RAPTOR_DETECTED:
                    if (Program.ShowRemovableDriveWarning)
                    {
                        form.currentState = DialogFlow.X1_REMOVEABLE_DRIVE;
                        form.LoadNewContentControl(typeof(RemovableDriveControl));
                    }
                    else
                    {
                        form.currentState = DialogFlow.X1_OPTIONS;
                        form.LoadNewContentControl(typeof(X1OptionsControl));
                    }
                    break;

                case DialogFlow.X1_REMOVEABLE_DRIVE:
                    form.currentState = DialogFlow.X1_OPTIONS;
                    form.LoadNewContentControl(typeof(X1OptionsControl));
                    break;

                case DialogFlow.X1_OPTIONS:
                    X1OptionsInstallClicked(form);
                    break;

                // The license screen reruns the options step, which checks activation again, so
                // the license screen reappears until settings.successfullyActivated is true.
                case DialogFlow.X1_ENTER_LICENSE:
                    X1OptionsInstallClicked(form);
                    break;

                case DialogFlow.X1_WARNINGS:
                    WarningsInstallClicked(form);
                    break;

                case DialogFlow.X1_COMPLETE:
                    LaunchX1(form);
                    break;

                case DialogFlow.ERROR_REPORT:
                    ErrorReportNextClicked(form);
                    break;

                default:
                    throw new Exception("Unknown state for next button click");
            }
        }

        /// <summary>
        /// Checks run in a fixed priority and the first match wins: admin-restart resume, recorded
        /// errors, latest version already installed, .NET missing without admin rights, Social
        /// Discovery present, then the screen chain of warnings, Raptor, removable drive, options.
        /// </summary>
        internal static void ShowStartupScreen(MainForm form)
        {
            // A non-empty adminRestartLocation sends the run straight into the install step with
            // that directory, skipping every check below.
            if (!String.IsNullOrEmpty(Program.adminRestartLocation))
            {
                form.currentState = DialogFlow.X1_OPTIONS;
                form.LoadNewContentControl(typeof(X1OptionsControl));
                form.settings.InstallDir = Program.adminRestartLocation;
                X1OptionsInstallClicked(form);
                return;
            }

            if (form.settings.DoErrorsExist())
            {
                ShowErrorScreen(form, form.settings.GetFirstError());
                return;
            }

            if (form.settings.isInstallVerTheLatest)
            {
                ShowErrorScreen(form, Consts.ERR_CD_LATEST_VER_ALREADY_INSTALLED);
                return;
            }

            if (!form.settings.isDotNetCorrectVersion && !form.settings.canUserInstallAsAdmin)
            {
                ShowErrorScreen(form, Consts.ERR_CD_DOT_NET_MISSING_AND_NOT_ADMIN);
                return;
            }

            if (form.settings.IsSocialDiscoveryInstalled)
            {
                ShowErrorScreen(form, Consts.ERR_SD_DETECTED);
                return;
            }

            // Only closing apps that are not on the auto-close list need a warning. For example,
            // if appsToClose is ["a.exe", "b.exe"] and only a.exe is on the list, this yields
            // ["b.exe"], with a count of 1, so the warnings screen is shown.
            List<string> appsNotInAutoCloseList = new List<string>();
            if (form.settings.appsToClose != null)
            {
                foreach (string exec in form.settings.appsToClose)
                {
                    if (!Consts.IsAppInAutoCloseList(exec))
                    {
                        appsNotInAutoCloseList.Add(exec);
                    }
                }
            }

            // Any one of these three conditions shows the warnings screen first, and
            // WarningsInstallClicked then carries on with the rest of the chain.
            if (appsNotInAutoCloseList.Count > 0 || form.settings.IsX1RaptorSetToAutoStart || !form.settings.IsCurrentOS)
            {
                form.SetNextButtonProperties(false, true, Resources.BUTTON_TEXT_CONTINUE);
                form.currentState = DialogFlow.X1_WARNINGS;
                form.LoadNewContentControl(typeof(X1WarningsControl));
            }
            else if (Settings.IsRaptorInstalled)
            {
                form.currentState = DialogFlow.X1_RAPTOR_DETECTED;
                form.LoadNewContentControl(typeof(RaptorInfoControl));
            }
            else if (Program.ShowRemovableDriveWarning)
            {
                form.currentState = DialogFlow.X1_REMOVEABLE_DRIVE;
                form.LoadNewContentControl(typeof(RemovableDriveControl));
            }
            else
            {
                form.currentState = DialogFlow.X1_OPTIONS;
                form.LoadNewContentControl(typeof(X1OptionsControl));
            }
        }

        /// <summary>
        /// Moves to the progress state before starting the install, so the next Next click on the
        /// same control runs DotNetProgressCompleted.
        /// </summary>
        private static void DotNetInstallClicked(MainForm form)
        {
            form.currentState = DialogFlow.DOT_NET_PROGRESS;
            InstallingDotNet = true;
            ((DotNetInstallControl)form.curContentCtrl).StartDotNetInstallation();
            InstallingDotNet = false;
        }

        private static void DotNetProgressCompleted(MainForm form)
        {
            Program.Log("DotNetProgressCompleted - Downloading new build");
            form.currentState = DialogFlow.DOWNLOAD_PROGRESS;
            form.LoadNewContentControl(typeof(DownloadProgressControl));
        }

        /// <summary>
        /// The choices on the warnings control are applied before it is replaced, since
        /// curContentCtrl points to a different control once a new one loads.
        /// </summary>
        private static void WarningsInstallClicked(MainForm form)
        {
            ((X1WarningsControl)form.curContentCtrl).ApplyChoices();
            if (Settings.IsRaptorInstalled)
            {
                form.currentState = DialogFlow.X1_RAPTOR_DETECTED;
                form.LoadNewContentControl(typeof(RaptorInfoControl));
            }
            else if (Program.ShowRemovableDriveWarning)
            {
                form.currentState = DialogFlow.X1_REMOVEABLE_DRIVE;
                form.LoadNewContentControl(typeof(RemovableDriveControl));
            }
            else
            {
                form.currentState = DialogFlow.X1_OPTIONS;
                form.LoadNewContentControl(typeof(X1OptionsControl));
            }
        }

        /// <summary>
        /// Shared by the options screen, the license screen and the admin-restart resume. It fixes
        /// the directory, then needs write access, then activation, then the right .NET version, in
        /// that order.
        /// </summary>
        private static void X1OptionsInstallClicked(MainForm form)
        {
            Program.Log("X1OptionsInstallClicked - Next");
            // For example, "C:\Apps" becomes "C:\Apps" combined with X1_DATA_DIR. A path that
            // already ends with it, such as one passed back through an admin restart, is left as
            // it is.
            if (!form.settings.InstallDir.EndsWith(Consts.X1_DATA_DIR))
            {
                form.settings.InstallDir = Path.Combine(form.settings.InstallDir, Consts.X1_DATA_DIR);
                Program.Log("Detected non-standard install directory. Appending product name: " + form.settings.InstallDir);
            }

            // Without write access the app asks to restart elevated, passing the resolved
            // directory in the ADMIN_RESTART argument, and this instance exits.
            if (!Program.TestFolderAccess(form.settings.InstallDir))
            {
                Program.Log("Error testing creation of install location, attempting restart with elevation request");
                Program.RestartWithAdmin("ADMIN_RESTART=\"" + form.settings.InstallDir + "\"");
                Application.Exit();
                return;
            }

            // If activation succeeded but .NET is out of date, the .NET install comes before the
            // download, and DotNetProgressCompleted later moves on to the download.
            if (!form.settings.successfullyActivated)
            {
                Program.Log("X1OptionsInstallClicked - Requesting license");
                form.currentState = DialogFlow.X1_ENTER_LICENSE;
                form.LoadNewContentControl(typeof(LicenseEntryControl));
            }
            else if (!form.settings.isDotNetCorrectVersion)
            {
                form.currentState = DialogFlow.DOT_NET_INSTALL;
                form.LoadNewContentControl(typeof(DotNetInstallControl));
            }
            else
            {
                Program.Log("X1OptionsInstallClicked - Downloading new build");
                form.currentState = DialogFlow.DOWNLOAD_PROGRESS;
                form.LoadNewContentControl(typeof(DownloadProgressControl));
            }
        }

        /// <summary>
        /// Reopening closed apps and starting the installed app run on a BackgroundWorker. The form
        /// is passed as the worker argument so DoWork can read its settings.
        /// </summary>
        private static void LaunchX1(MainForm form)
        {
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork +=
                new DoWorkEventHandler(worker_DoWork);
            worker.RunWorkerCompleted +=
                new RunWorkerCompletedEventHandler(worker_RunWorkerCompleted);
            worker.RunWorkerAsync(form);
        }

        /// <summary>
        /// Runs after DoWork has finished, even when every launch failed, so setup exits after a
        /// two-second pause either way.
        /// </summary>
        private static void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Program.Log("Exiting setup after attempting to launch BELDAFEN");
            System.Threading.Thread.Sleep(2000);
            Application.Exit();
        }

        /// <summary>
        /// The outer try catches failures while reading the collection itself. The inner try is per
        /// app, so one app that fails to start does not stop the rest or the main launch.
        /// </summary>
        private static void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            MainForm form = (MainForm)e.Argument;

            // re-open apps we closed
            try
            {
                if (form.settings.appsToReOpen != null && form.settings.appsToReOpen.Count > 0)
                {
                    foreach (string exec in form.settings.appsToReOpen.Keys)
                    {
                        try
                        {
                            Program.Log("Attempting to reopen app: " + exec);
                            // appsToReOpen is read by key: the key is only logged, and its value
                            // is what gets run.
                            Utils.RunProgramUnelevated(form.settings.appsToReOpen[exec], false);
                        }
                        catch (Exception ex)
                        {
                            Program.Log("Error while starting app: " + exec);
                            Program.LogError(ex);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Program.LogError("Failed to launch closed apps: ", ex);
            }

            // Runs after the reopen attempts, whether or not they succeeded. The executable path
            // is InstallDir, which by now has the data-dir suffix, combined with X1_APP_NM.
            try
            {
                Utils.RunProgramUnelevated(Path.Combine(form.settings.InstallDir, Consts.X1_APP_NM), true);
            }
            catch (Exception ex)
            {
                Program.Log("Error while starting BELDAFEN");
                Program.LogError(ex);
            }
        }

        /// <summary>
        /// The default button is No (Button2), so pressing Enter keeps setup open. Only Yes exits,
        /// and No leaves the current state unchanged.
        /// </summary>
        private static void CancelInstallClicked()
        {
            var result = MessageBox.Show(
                String.Format(Resources.SETUP_EXIT_MSG, Consts.RELEASE_NM),
                String.Format(Resources.SETUP_EXIT_TITLE, Consts.RELEASE_NM),
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

            if (result.Equals(DialogResult.Yes))
            {
                Application.Exit();
            }
        }

        private static void RestartLaterClicked()
        {
            Program.Log("Closing program and deferring restart until later.");
            Application.Exit();
        }

        /// <summary>
        /// Runs "shutdown /r" to restart Windows, then exits setup without waiting for that
        /// process.
        /// </summary>
        private static void RestartNowClicked()
        {
            Program.Log("Closing program and initializing system restart immediately");
            Process.Start("shutdown", "/r");
            Application.Exit();
        }

        /// <summary>
        /// The control is loaded with null arguments and the extra true flag, and the error code is
        /// set on the form only after the load.
        /// </summary>
        internal static void ShowErrorScreen(MainForm form, int errCd)
        {
            form.currentState = DialogFlow.ERROR_REPORT;
            form.LoadNewContentControl(typeof(ErrorReportControl), null, true);
            form.SetErrorScreenCode(errCd);
        }

        private static void ErrorReportNextClicked(MainForm form)
        {
            Program.Log("Exiting application after error report displayed");
            Application.Exit();
        }

        /// <summary>
        /// screenIndex values are DialogFlow states; an unknown value throws. For ERROR_REPORT,
        /// args[0] must be an int error code.
        /// </summary>
        internal static void ShowScreen(MainForm form, int screenIndex, object[] args)
        {
            switch (screenIndex)
            {
                case (int)DialogFlow.ERROR_REPORT:
                    ShowErrorScreen(form, (int)args[0]);
                    break;
                case (int)DialogFlow.DOT_NET_INSTALL:
                    form.currentState = DialogFlow.DOT_NET_INSTALL;
                    form.LoadNewContentControl(typeof(DotNetInstallControl));
                    break;
                // Loads the same DotNetInstallControl as DOT_NET_INSTALL; only currentState
                // differs, and that decides which handler runs on Next.
                case (int)DialogFlow.DOT_NET_PROGRESS:
                    form.currentState = DialogFlow.DOT_NET_PROGRESS;
                    form.LoadNewContentControl(typeof(DotNetInstallControl));
                    break;
                case (int)DialogFlow.DOWNLOAD_PROGRESS:
                    form.currentState = DialogFlow.DOWNLOAD_PROGRESS;
                    form.LoadNewContentControl(typeof(DownloadProgressControl));
                    break;
                // Arguments are forwarded to the progress control only when at least one is
                // present; a null or empty array uses the overload that takes no arguments.
                case (int)DialogFlow.X1_PROGRESS:
                    if (args != null && args.Length > 0)
                    {
                        form.currentState = DialogFlow.X1_PROGRESS;
                        form.LoadNewContentControl(typeof(X1ProgressControl), args);
                    } else {
                        form.currentState = DialogFlow.X1_PROGRESS;
                        form.LoadNewContentControl(typeof(X1ProgressControl));                        
                    }
                    break;
                case (int)DialogFlow.X1_WARNINGS:
                    form.currentState = DialogFlow.X1_WARNINGS;
                    form.LoadNewContentControl(typeof(X1WarningsControl));
                    break;
                case (int)DialogFlow.X1_OPTIONS:
                    form.currentState = DialogFlow.X1_OPTIONS;
                    form.LoadNewContentControl(typeof(X1OptionsControl));
                    break;
                default:
                    throw new Exception("Unknown screen index: " + screenIndex);
            }
        }
    }
}
