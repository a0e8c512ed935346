/*
 * Runs the install path behind the licence check end to end. Each test gets its own SetupRun,
 * which serves the Www folder through a local proxy and gathers the program's log in run.Dir. The
 * constructor points the global web proxy, PATH and Program.logPath at it, and Dispose restores
 * them and deletes the temporary download folders. Window tests pump messages in WaitFor while
 * background workers download and install. The /S tests start the program as a separate process
 * and check its exit code and log. DOTNET_INSTALLER_EXIT_CODE and MSIEXEC_EXIT_CODE choose what
 * the installers found on PATH return.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BootStrapper;
using BootStrapper.DialogControls;
using BootStrapper.Properties;
using Microsoft.Win32;
using Xunit;
using static BELDAFEN.Tests.SetupProgramTests;

namespace BELDAFEN.Tests
{
    /// <summary>
    /// The install path behind the licence check: .NET, download, install, launch, and /S. The
    /// window tests start with settings.successfullyActivated already true; /S goes through
    /// ACTIVATE_ON_LAUNCH.
    /// </summary>
    public class InstallPathTests : IDisposable
    {
        /// <summary>
        /// Per-test server and folder; Port, Dir and Log are used throughout.
        /// </summary>
        private readonly SetupRun run = new SetupRun(SetupRun.Www);
        private readonly IWebProxy oldProxy = WebRequest.DefaultWebProxy;
        private readonly string oldPath = Environment.GetEnvironmentVariable("PATH");
        private readonly string oldLogPath = Program.logPath;
        /// <summary>
        /// Temp folders that exist before the test, so Dispose considers only the ones the test
        /// made.
        /// </summary>
        private readonly string[] tempDirs = Directory.GetDirectories(Path.GetTempPath());
        private MainForm form;
        private readonly List<Type> screens = new List<Type>();

        public InstallPathTests()
        {
            // As stubs/start-setup does for the program: the download stand-in as the proxy, and
            // the msiexec and shutdown stand-ins first on PATH.
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", run.Port);
            // Called after DefaultWebProxy is replaced, so whatever it probes sees the local
            // proxy.
            ProxyNegotiatingWebClient.ProbeProxy();
            // The ":" separator is the Unix form; stubs/bin goes first so its msiexec and shutdown
            // are found before any system ones.
            Environment.SetEnvironmentVariable("PATH", Path.Combine(SetupRun.Repo, "stubs", "bin") + ":" + oldPath);
            // The programs on PATH write msiexec.log and shutdown.log into this folder, where
            // StubLog reads them.
            Environment.SetEnvironmentVariable("STUB_LOG_DIR", run.Dir);
            Program.logPath = run.Dir;
        }

        public void Dispose()
        {
            if (form != null)
            {
                form.Dispose();
            }
            // The temporary folders that the downloads of this test made.
            foreach (string dir in Directory.GetDirectories(Path.GetTempPath()).Except(tempDirs))
            {
                // Only folders holding the .NET installer file or an X1Search msi are deleted, so
                // temp folders other programs made during the test are left alone.
                if (File.Exists(Path.Combine(dir, Program.DOT_NET_FILE)) || Directory.GetFiles(dir, "X1Search*.msi").Length > 0)
                {
                    Directory.Delete(dir, true);
                }
            }
            WebRequest.DefaultWebProxy = oldProxy;
            Environment.SetEnvironmentVariable("PATH", oldPath);
            Environment.SetEnvironmentVariable("STUB_LOG_DIR", null);
            // Cleared so the next test starts with the default exit codes; the .NET installer
            // returns 0 when its variable is unset.
            Environment.SetEnvironmentVariable("DOTNET_INSTALLER_EXIT_CODE", null);
            Environment.SetEnvironmentVariable("MSIEXEC_EXIT_CODE", null);
            Program.logPath = oldLogPath;
            run.Dispose();
        }

        /// <summary>
        /// Shows the wizard on the options screen, ticks the agreement and clicks Install.
        /// </summary>
        private Settings ShowWizardAndInstall(bool dotNetIsRight, string version)
        {
            // An empty URL and no forced build make the given version the one downloaded from the
            // production root.
            Settings settings = new Settings(false, "", "5003fx", true, new DownloadSource(Bitness.NONE, "", version, null, Program.ROOT_URL_PROD));
            settings.InstallDir = Path.Combine(run.Dir, "app");
            // Already activated, so Install skips the licence screen and goes straight on to .NET
            // or the download.
            settings.successfullyActivated = true;
            // false puts the .NET screen first; true goes directly to the download.
            settings.isDotNetCorrectVersion = dotNetIsRight;
            form = new MainForm(settings);
            form.Show();
            // Other tests' registry entries may put a notice before the options screen.
            NavigationManager.ShowScreen(form, 400, null);
            // Attached after the jump to the options screen, so screens records only what Install
            // leads to, in order.
            Find<Panel>(form, "contentPanel").ControlAdded += (sender, e) => screens.Add(e.Control.GetType());
            Find<CheckBox>(form, "licenseCheckBox").Checked = true;
            Click("nextButton");
            return settings;
        }

        private void Click(string button)
        {
            Find<Button>(form, button).PerformClick();
        }

        private string Message
        {
            // The .NET screen names its text label contentLabel, while the other screens use
            // messageLabel.
            get { return Find<Label>(form.curContentCtrl, form.curContentCtrl is DotNetInstallControl ? "contentLabel" : "messageLabel").Text; }
        }

        /// <summary>
        /// Runs the window's messages until the wizard reaches the state or the form is gone.
        /// </summary>
        private void WaitFor(Func<bool> done)
        {
            // At most 1000 rounds of 20 ms, about 20 seconds. DoEvents runs the callbacks that
            // workers marshal onto this thread, without which the state would never change.
            for (int i = 0; i < 1000 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            // On timeout the message gives the state reached and the program's log.
            Assert.True(done(), "timed out in state " + form.currentState + "\n" + run.Log);
        }

        private void WaitForState(DialogFlow state)
        {
            WaitFor(() => form.currentState == state);
        }

        private void InstallDotNet(int exitCode)
        {
            // Set before the click, so the installer that the click starts reads it.
            Environment.SetEnvironmentVariable("DOTNET_INSTALLER_EXIT_CODE", exitCode.ToString());
            Find<CheckBox>(form, "checkBox1").Checked = true;
            Click("nextButton");
            // Leaves once the progress state ends either way, success or error.
            WaitFor(() => form.currentState != DialogFlow.DOT_NET_PROGRESS);
        }

        /// <summary>
        /// A URL= folder named for the latest build, with the site's packages in it.
        /// </summary>
        private string PackageFolder()
        {
            // The folder is named for a valid build, so a URL argument pointing at it sets the
            // version to 5003fx.
            string folder = Path.Combine(run.Dir, "packages", "5003fx");
            Directory.CreateDirectory(folder);
            foreach (string file in Directory.GetFiles(Path.Combine(SetupRun.Www, "downloads", "pro", "5003fx")))
            {
                File.Copy(file, Path.Combine(folder, Path.GetFileName(file)));
            }
            return folder;
        }

        private string StubLog(string name)
        {
            // Trim drops the trailing newline the log ends with.
            return File.ReadAllText(Path.Combine(run.Dir, name)).Trim();
        }

        // ---- each screen, and /S, from start to end ----

        [Fact]
        public void DotNetScreenShowsTheEulaThenInstallsAndMovesOnToTheDownload()
        {
            using (RegistryScope reg = new RegistryScope())
            {
                ShowWizardAndInstall(false, "5003fx");
                Assert.IsType<DotNetInstallControl>(form.curContentCtrl);
                Assert.False(form.IsNextButtonEnabled());

                LinkLabel link = Find<LinkLabel>(form, "linkLabel1");
                // OnLinkClicked is protected, so it is invoked by reflection to act as a click on
                // the first link.
                typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
                // Single also asserts that exactly one viewer was added to the form.
                EulaViewer eula = form.Controls.OfType<EulaViewer>().Single();
                Assert.Equal(Resources.DOT_NET_451_EULA, Find<TextBox>(eula, "eulaTextBox").Text);
                Find<Button>(eula, "closeButton").PerformClick();
                Assert.Empty(form.Controls.OfType<EulaViewer>());

                Find<CheckBox>(form, "checkBox1").Checked = true;
                Assert.True(form.IsNextButtonEnabled());
                Assert.Equal(Resources.BUTTON_TEXT_INSTALL, Find<Button>(form, "nextButton").Text);

                // As the real installer records it.
                reg.Set(Registry.LocalMachine, RegistryScope.DOT_NET, "Release", 378675);
                // Exit code 0 together with the Release value set above lets the wizard take the
                // .NET install as done.
                InstallDotNet(0);

                // The log line shows progress was read through the shared memory section.
                Assert.Contains("DotNetMMIO: created section DotNetV4ProgressSection", run.Log);
                WaitForState(DialogFlow.X1_COMPLETE);
                // Exactly these three screens follow Install, in this order, with no error or
                // notice between them.
                Assert.Equal(new[] { typeof(DotNetInstallControl), typeof(DownloadProgressControl), typeof(X1ProgressControl) }, screens);
            }
        }

        [Fact]
        public void DownloadFetchesThePackageFromTheSiteWithProgressThenStartsTheInstall()
        {
            Settings settings = ShowWizardAndInstall(true, "5003fx");
            ProgressBar bar = Find<ProgressBar>(form, "downloadProgressBar");
            // Read right after Install returns, before any messages are pumped.
            Assert.Equal(0, bar.Value);

            WaitFor(() => form.curContentCtrl is X1ProgressControl);

            // The bar ends at 100 once the install screen replaces the download screen.
            Assert.Equal(100, bar.Value);
            string served = Path.Combine(SetupRun.Www, "downloads", "pro", "5003fx", settings.downloadSource.PackageFileName);
            // The downloaded file at msiToExtract must match the served package byte for byte.
            Assert.Equal(File.ReadAllBytes(served), File.ReadAllBytes(settings.msiToExtract));
            WaitForState(DialogFlow.X1_COMPLETE);
        }

        [Fact]
        public void InstallRunsMsiexecOnThePackageThenLaunchStartsTheProductAndExits()
        {
            Settings settings = ShowWizardAndInstall(true, "5003fx");
            WaitForState(DialogFlow.X1_COMPLETE);

            // msiexec receives the package path, quiet mode and the chosen install folder, exactly
            // in this form.
            Assert.Equal("/i " + settings.msiToExtract + " /qn INSTALLDIR=" + settings.InstallDir, StubLog("msiexec.log"));
            Assert.Equal(Resources.X1_COMPLETE_TITLE, Find<Label>(form, "titleLabel").Text);
            Assert.Equal(Resources.X1_COMPLETE_MSG, Message);
            Assert.Equal(Resources.BUTTON_LAUNCH_X1, Find<Button>(form, "nextButton").Text);

            string product = Path.Combine(settings.InstallDir, Consts.X1_APP_NM);
            // A shell script in place of the product writes a file named launched into its working
            // directory; chmod makes it runnable.
            File.WriteAllText(product, "#!/bin/sh\necho launched > launched\n");
            Process.Start("chmod", "+x \"" + product + "\"").WaitForExit();
            Click("nextButton");

            // Launching closes the form, and the file found in InstallDir shows the product was
            // started there.
            WaitFor(() => form.IsDisposed);
            Assert.True(File.Exists(Path.Combine(settings.InstallDir, "launched")));
        }

        /// <summary>
        /// With no setting, msiexec returns 0 and the run succeeds; with 1603 the program exits
        /// with UnknownError and logs the failure.
        /// </summary>
        [Theory]
        [InlineData(null, (int)ErrorCode.NoError, "BELDAFEN install successfully completed with exit code: 0")]
        [InlineData("MSIEXEC_EXIT_CODE=1603", (int)ErrorCode.UnknownError, "BELDAFEN install failed to complete")]
        public void SilentInstallDownloadsFromTheUrlFolderAndRunsMsiexec(string env, int code, string logged)
        {
            string folder = PackageFolder();
            string installDir = Path.Combine(run.Dir, "app");
            // The first argument is an environment setting for the child process, and the rest are
            // its command line.
            using (Process p = run.Start(env, "/S", "URL=" + folder, "LICENSE_KEY=1", "LICENSE_PWD=x", "ACTIVATE_ON_LAUNCH", "INSTALL_FOLDER=" + installDir))
            {
                Assert.True(p.WaitForExit(60000), run.Log);
                Assert.Equal(code, p.ExitCode);
            }
            // The package path is absolute, and its name ends in 32 or 64 depending on the
            // machine's bitness.
            Assert.Matches("^/i /.*/X1Search(32|64)\\.msi /qn INSTALLDIR=" + installDir + "$", StubLog("msiexec.log"));
            Assert.Contains(logged, run.Log);
        }

        // ---- failures, cancels and restart codes ----

        [Theory]
        [InlineData(0, "ERR_MSG_DOT_NET_NOT_FOUND")]
        [InlineData(42, "ERR_MSG_DEFAULT_UNKNOWN_ERR")]
        public void DotNetInstallThatFailedOrDidNotTakeEffectEndsOnTheErrorScreen(int exitCode, string message)
        {
            // No Release value is written here, so exit code 0 ends as ".NET not found", while 42
            // ends as an unknown error showing the code.
            using (new RegistryScope())
            {
                ShowWizardAndInstall(false, "5003fx");
                InstallDotNet(exitCode);

                Assert.Equal(DialogFlow.ERROR_REPORT, form.currentState);
                // Both messages are format strings that receive the exit code.
                Assert.Equal(String.Format(Resources.ResourceManager.GetString(message), exitCode), Message);
            }
        }

        [Fact]
        public void DotNetRestartCodeOffersARestartThatCallsShutdown()
        {
            ShowWizardAndInstall(false, "5003fx");
            DotNetInstallControl dotNet = (DotNetInstallControl)form.curContentCtrl;
            // Windows always has the RunOnce key; Mono's registry starts without it.
            Registry.CurrentUser.CreateSubKey(Consts.RUN_ONCE_REGKEY).Dispose();

            // Linux keeps 8 bits of an exit code, so 3010 can't come from the installer here.
            dotNet.FinalizeInstallProcess(Consts.DOT_NET_RETURN_CD_SUCCESS_RESTART_NEEDED_2);

            // The restart screen offers Restart now on Next and Later on the extra button.
            Assert.Equal(DialogFlow.DOT_NET_RESTART, form.currentState);
            Assert.Equal(String.Format(Resources.DOT_NET_RESTART_MSG, Consts.RELEASE_NM, "4.5.1"), Message);
            Assert.Equal(Resources.DOT_NET_RESTART_NOW, Find<Button>(form, "nextButton").Text);
            Assert.Equal(Resources.DOT_NET_RESTART_LATER, Find<Button>(form, "extraButton").Text);
            using (RegistryKey runOnce = Registry.CurrentUser.OpenSubKey(Consts.RUN_ONCE_REGKEY, true))
            {
                // RunOnce points at this executable, so setup starts again after the restart; the
                // value is then deleted so it does not stay behind.
                Assert.Equal(Application.ExecutablePath, runOnce.GetValue(Consts.RUN_ONCE_DESC));
                runOnce.DeleteValue(Consts.RUN_ONCE_DESC);
            }

            // Confirms shutdown will be found on PATH, not run from the system.
            Assert.StartsWith(Path.Combine(SetupRun.Repo, "stubs", "bin") + ":", Environment.GetEnvironmentVariable("PATH"));
            Click("nextButton");
            // Waits for both the form closing and shutdown writing its log, since either may
            // happen first.
            WaitFor(() => form.IsDisposed && File.Exists(Path.Combine(run.Dir, "shutdown.log")));
            // shutdown was called with a restart argument.
            Assert.Equal("/r", StubLog("shutdown.log"));
        }

        [Fact]
        public void ProductInstallShowsAFailingCodeAndTakesRestartNeededAsDone()
        {
            Environment.SetEnvironmentVariable("MSIEXEC_EXIT_CODE", "1603");
            ShowWizardAndInstall(true, "5003fx");
            WaitForState(DialogFlow.ERROR_REPORT);

            // Linux keeps 8 bits of the exit code.
            Assert.Equal(String.Format(Resources.ERR_MSG_MSI_DEFAULT, 1603 & 0xFF), Message);
            // The install screen stays current on the error screen, so InstallFinished can be
            // called on it directly.
            X1ProgressControl install = (X1ProgressControl)form.curContentCtrl;

            // The restart-needed code counts as success and leads to the complete screen.
            install.InstallFinished(Consts.MSI_RETURN_CD_SUCCESS_RESTART_NEEDED);
            Assert.Equal(DialogFlow.X1_COMPLETE, form.currentState);
            Assert.Equal(Resources.X1_COMPLETE_MSG, Message);
        }

        [Fact]
        public void DownloadFailureShowsTheDownloadError()
        {
            // No 9999zz folder exists on the site, so the download fails.
            Settings settings = ShowWizardAndInstall(true, "9999zz");
            WaitForState(DialogFlow.ERROR_REPORT);

            Assert.Equal(Resources.X1_DOWNLOAD_LATEST_ERROR, Message);
            // msiToExtract stays empty when nothing was downloaded.
            Assert.Equal("", settings.msiToExtract);
        }

        [Fact]
        public void SilentInstallEndsWithoutWaitingWhenTheDownloadFails()
        {
            // A build-named folder with no packages in it, so the download fails at once.
            string folder = Path.Combine(run.Dir, "packages", "5003fx");
            Directory.CreateDirectory(folder);
            Stopwatch watch = Stopwatch.StartNew();

            Assert.Equal((int)ErrorCode.ErrorDownloadingPackage, run.Run("/S", "URL=" + folder, "LICENSE_KEY=1", "LICENSE_PWD=x", "ACTIVATE_ON_LAUNCH"));
            // Under 30 seconds, so the run ended on the failure instead of waiting.
            Assert.True(watch.Elapsed.TotalSeconds < 30);
            Assert.Contains("Download of the package failed", run.Log);
            Assert.DoesNotContain("Silent install complete.", run.Log);
            // No msiexec.log means the installer was never started.
            Assert.False(File.Exists(Path.Combine(run.Dir, "msiexec.log")));
        }

        [Fact]
        public void SilentInstallThatThrowsEndsWithAnError()
        {
            // A full package folder, so the failure can only come from starting the installer.
            string folder = PackageFolder();
            // No msiexec on PATH: starting the installer throws.
            using (Process p = run.Start("PATH=/usr/bin:/bin", "/S", "URL=" + folder, "LICENSE_KEY=1", "LICENSE_PWD=x", "ACTIVATE_ON_LAUNCH"))
            {
                Assert.True(p.WaitForExit(60000), run.Log);
                // The thrown Win32Exception is caught, logged and turned into UnknownError.
                Assert.Equal((int)ErrorCode.UnknownError, p.ExitCode);
            }
            Assert.Contains("Win32Exception", run.Log);
        }

        [Fact]
        public void DotNetCancelledWhileDownloadingRunsNoInstaller()
        {
            ShowWizardAndInstall(false, "5003fx");
            DotNetInstallControl dotNet = (DotNetInstallControl)form.curContentCtrl;
            // The control's private worker is reached by reflection so a handler can be added to
            // it.
            BackgroundWorker worker = (BackgroundWorker)typeof(DotNetInstallControl)
                .GetField("worker", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dotNet);
            // Runs before the download: the user cancels as it starts.
            worker.DoWork += (sender, e) => typeof(DotNetInstallControl)
                .GetMethod("DotNetProgressForm_FormClosing", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dotNet, new object[] { null, null });

            Find<CheckBox>(form, "checkBox1").Checked = true;
            Click("nextButton");
            // Waits for the worker's exit line, since cancelling shows no screen to wait for.
            WaitFor(() => run.Log.Contains(".NET Progress form background worker has exited"));

            Assert.Contains("Cancel requested in backgroundworker while downloading .NET installer", run.Log);
            // No section was created, so the .NET installer never ran.
            Assert.DoesNotContain("DotNetMMIO: created section", run.Log);
        }

        [Fact]
        public void DotNetInstallerThatCannotStartShowsSetupNotFound()
        {
            // The address is static, so it is restored in finally to keep other tests on the real
            // one.
            string oldUrl = Program.dotNetURL;
            // The installer's address gives a file that is not a program.
            Program.dotNetURL = "http://download.vendor.example/downloads/pro/x1searchsetup.xml";
            try
            {
                ShowWizardAndInstall(false, "5003fx");
                InstallDotNet(0);
            }
            finally
            {
                Program.dotNetURL = oldUrl;
            }

            // The worker shows the error screen through the window's thread.
            WaitFor(() => form.curContentCtrl is ErrorReportControl && Message == Resources.ERR_MSG_DOT_NET_SETUP_NOT_FOUND);
        }

        [Fact]
        public void DotNetInstallerEndIsHandledWithoutTheProgressSection()
        {
            // Another object holds the event's name, so the progress section can't be made.
            using (new Mutex(false, "DotNetV4NamedEvent"))
            {
                ShowWizardAndInstall(false, "5003fx");
                InstallDotNet(42);
            }

            // The log shows the section could not be made, yet exit code 42 still ends on the
            // unknown-error screen with that code.
            Assert.Contains("DotNetMMIO: could not create section", run.Log);
            Assert.Equal(DialogFlow.ERROR_REPORT, form.currentState);
            Assert.Equal(String.Format(Resources.ERR_MSG_DEFAULT_UNKNOWN_ERR, 42), Message);
        }
    }
}
