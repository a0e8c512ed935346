/*
 * Tests for the setup wizard and its command-line run. Some tests build Settings, start MainForm
 * through StartWizard and check which content control NavigationManager put up, reading label
 * texts found by name. Others drive SetupRun with arguments and read its exit code and log.
 * Settings reads the registry when it is constructed, so registry values are written through
 * RegistryScope before each Settings is made.
 */
using System;
using System.IO;
using System.Windows.Forms;
using BootStrapper;
using BootStrapper.DialogControls;
using BootStrapper.Properties;
using Microsoft.Win32;
using Xunit;

namespace BELDAFEN.Tests
{
    public class SetupProgramTests
    {
        /// <summary>
        /// ShowStartupScreen picks the first screen from the settings, and the chosen control is
        /// then found in form.curContentCtrl.
        /// </summary>
        internal static MainForm StartWizard(Settings settings)
        {
            MainForm form = new MainForm(settings);
            NavigationManager.ShowStartupScreen(form);
            return form;
        }

        internal static T Find<T>(Control parent, string name) where T : Control
        {
            // The search covers all nested controls and takes the first match; with no match,
            // indexing the empty array throws.
            return (T)parent.Controls.Find(name, true)[0];
        }

        [Fact]
        public void StartOpensTheOptionsScreenWhenTheSiteAnswers()
        {
            using (SetupRun run = new SetupRun(SetupRun.Www))
            {
                // The log is passed as the failure message, so a failed assert shows what the run
                // logged.
                Assert.True(run.RunUntilLogged("Showing screen: X1OptionsControl"), run.Log);
            }
        }

        [Fact]
        public void StartShowsNoConnectionWhenTheSiteCantBeReached()
        {
            using (SetupRun run = new SetupRun(null))
            {
                Assert.True(run.RunUntilLogged("Showing error screen for code " + Consts.ERR_CD_NO_INTERNET_CONNECTION), run.Log);
            }
        }

        [Fact]
        public void LatestBuildInstalledShowsAlreadyAtLatest()
        {
            using (RegistryScope reg = new RegistryScope())
            {
                // The stored Ver equals the version given to Settings, and the first argument true
                // turns the registry checks on, as SettingsReadTheRegistryUnlessChecksAreOff
                // shows.
                reg.Set(Registry.CurrentUser, RegistryScope.PRODUCT, "Ver", "5003fx");
                MainForm form = StartWizard(new Settings(true, "", "5003fx", true, null));

                Assert.IsType<ErrorReportControl>(form.curContentCtrl);
                Assert.Equal(Resources.ERR_TITLE_ALREADY_AT_LATEST, Find<Label>(form, "titleLabel").Text);
            }
        }

        [Fact]
        public void InstallOnTheOptionsScreenAppendsTheProductFolderOnceAndAsksForTheLicence()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Settings settings = new Settings(false, "", "5003fx", true, null) { InstallDir = folder };
            MainForm form = StartWizard(settings);
            Assert.False(form.IsNextButtonEnabled());
            Find<CheckBox>(form, "licenseCheckBox").Checked = true;

            // Two clicks lead from the options screen to licence entry, yet X1_DATA_DIR is
            // appended to InstallDir only once.
            NavigationManager.NextButtonClicked(form.currentState, form);
            NavigationManager.NextButtonClicked(form.currentState, form);

            string expected = Path.Combine(folder, Consts.X1_DATA_DIR);
            Assert.Equal(expected, settings.InstallDir);
            // The testfile found under the new folder shows that the folder was created and
            // written during the step.
            Assert.True(File.Exists(Path.Combine(expected, "testfile")));
            Assert.Equal(DialogFlow.X1_ENTER_LICENSE, form.currentState);
            Assert.IsType<LicenseEntryControl>(form.curContentCtrl);
            Directory.Delete(folder, true);
        }

        [Fact]
        public void LogPathTakesTheLogAndMasksThePassword()
        {
            using (SetupRun run = new SetupRun(null))
            {
                run.Run("/S", "LICENSE_PWD=secret");

                Assert.Contains("ARG: /S", run.Log);
                // Six characters of password come out as five asterisks, so the mask does not show
                // the length.
                Assert.Contains("ARG: LICENSE_PWD=*****", run.Log);
                Assert.DoesNotContain("secret", run.Log);
            }
        }

        /// <summary>
        /// Each row pairs arguments with an exit code: /S alone gives 1, adding key and password
        /// gives 2, and adding a URL gives 3 or 5 depending on the path it names.
        /// </summary>
        [Theory]
        [InlineData(1, "/S")]
        [InlineData(2, "/S LICENSE_KEY=1 LICENSE_PWD=x")]
        [InlineData(3, "/S LICENSE_KEY=1 LICENSE_PWD=x URL=/tmp/packages/latest")]
        [InlineData(5, "/S LICENSE_KEY=1 LICENSE_PWD=x URL=/tmp/packages/5003fx")]
        [InlineData(8, "/S ADMIN_RESTART=/sys/beldafen")]
        public void SilentInstallExitCodes(int code, string args)
        {
            using (SetupRun run = new SetupRun(SetupRun.Www))
            {
                Assert.Equal(code, run.Run(args));
            }
        }

        [Fact]
        public void StartupScreensComeInTheirOrder()
        {
            string filesConfig = Path.Combine(X1CommonInterface.Instance.AppDataDir, "FilesConfig.xml");
            using (RegistryScope reg = new RegistryScope())
            {
                reg.Set(Registry.CurrentUser, RegistryScope.UNINSTALL + "sd", "DisplayName", Consts.DISPLAY_NAMES[2]);
                reg.Set(Registry.CurrentUser, RegistryScope.UNINSTALL + "raptor", "DisplayName", Settings.RAPTOR_DISPLAY_NM);
                reg.Set(Registry.CurrentUser, RegistryScope.PRODUCT, "Ver", "5000gk");
                reg.Set(Registry.CurrentUser, RegistryScope.PRODUCT, "InstallDir", "/opt/beldafen");
                // A stored folder of type REMOVABLE_DRIVE is what brings up RemovableDriveControl
                // at step 6, and deleting the file lets step 7 reach the options screen.
                File.WriteAllText(filesConfig, "<Folder Type=\"REMOVABLE_DRIVE\" />");

                // Each step builds new Settings that clears one more blocking condition: the proxy
                // error below 1, latest version up to 1, missing framework without admin up to 2,
                // the sd entry at 3, running apps up to 4, and so on. A screen therefore appears
                // only once every earlier condition is gone, which shows their priority.
                Func<int, Control> screen = step =>
                {
                    Settings s = new Settings(true, "", "5003fx", true, null);
                    if (step <= 0) s.AddErrorMessage(Consts.ERR_CD_PROXY_REQUIRED);
                    s.isInstallVerTheLatest = step <= 1;
                    s.isDotNetCorrectVersion = step > 2;
                    s.canUserInstallAsAdmin = step > 2;
                    // Clearing first means the list holds only what this step adds, whatever the
                    // constructor may have put there.
                    s.appsToClose.Clear();
                    if (step <= 4) s.appsToClose.Add("Outlook");
                    return StartWizard(s).curContentCtrl;
                };
                Func<int, string> message = step => Find<Label>(screen(step), "messageLabel").Text;

                Assert.Equal(ErrorReportControl.GetMessage(Consts.ERR_CD_PROXY_REQUIRED), message(0));
                Assert.Equal(ErrorReportControl.GetMessage(Consts.ERR_CD_LATEST_VER_ALREADY_INSTALLED), message(1));
                Assert.Equal(ErrorReportControl.GetMessage(Consts.ERR_CD_DOT_NET_MISSING_AND_NOT_ADMIN), message(2));
                Assert.Equal(ErrorReportControl.GetMessage(Consts.ERR_SD_DETECTED), message(3));
                // Each screen call builds fresh Settings, which read the registry again, so
                // removing the key here moves step 4 past the sd screen.
                RegistryScope.Delete(Registry.CurrentUser, RegistryScope.UNINSTALL + "sd");
                Assert.IsType<X1WarningsControl>(screen(4));
                Assert.IsType<RaptorInfoControl>(screen(5));
                RegistryScope.Delete(Registry.CurrentUser, RegistryScope.UNINSTALL + "raptor");
                Assert.IsType<RemovableDriveControl>(screen(6));
                File.Delete(filesConfig);
                Assert.IsType<X1OptionsControl>(screen(7));
            }
        }

        [Fact]
        public void SettingsReadTheRegistryUnlessChecksAreOff()
        {
            using (RegistryScope reg = new RegistryScope())
            {
                Settings before = new Settings(true, "", "5003fx", true, null);
                // The RegistryScope constructor has just cleared the product and framework keys,
                // and nothing else has been written yet, so every check reads false.
                Assert.False(before.IsSocialDiscoveryInstalled || before.IsX1RaptorSetToAutoStart || Settings.IsRaptorInstalled);
                Assert.False(before.isInstallVerTheLatest || before.isDotNetCorrectVersion);

                reg.Set(Registry.LocalMachine, RegistryScope.UNINSTALL + "sd", "DisplayName", Consts.DISPLAY_NAMES[2]);
                reg.Set(Registry.LocalMachine, RegistryScope.UNINSTALL + "raptor", "DisplayName", Settings.RAPTOR_DISPLAY_NM);
                reg.Set(Registry.CurrentUser, RegistryScope.RUN, Settings.RAPTOR_RUN_VALUE_NM, "raptor.exe");
                reg.Set(Registry.CurrentUser, RegistryScope.PRODUCT, "Ver", "5003fx");
                reg.Set(Registry.LocalMachine, RegistryScope.DOT_NET, "Release", 378675);
                Settings after = new Settings(true, "", "5003fx", true, null);
                Assert.True(after.IsSocialDiscoveryInstalled && after.IsX1RaptorSetToAutoStart && Settings.IsRaptorInstalled);
                Assert.True(after.isInstallVerTheLatest && after.isDotNetCorrectVersion);

                reg.Set(Registry.LocalMachine, RegistryScope.DOT_NET, "Release", 378674);
                // This returns true on the same object after the value drops by one, so it does
                // not just reuse the flag set when the object was built.
                Assert.True(after.IsDotNetInstallRequired());

                // With checks off the registry is ignored, the framework and OS are taken as fine,
                // and an added error does not count for DoErrorsExist.
                Settings unchecked_ = new Settings(false, "", "5003fx", true, null);
                unchecked_.AddErrorMessage(Consts.ERR_CD_NO_INTERNET_CONNECTION);
                Assert.False(unchecked_.IsSocialDiscoveryInstalled || unchecked_.IsX1RaptorSetToAutoStart || unchecked_.isInstallVerTheLatest);
                Assert.True(unchecked_.isDotNetCorrectVersion && unchecked_.IsCurrentOS);
                Assert.False(unchecked_.DoErrorsExist());
            }
        }

        [Fact]
        public void ErrorScreenShowsTheTextsOfItsCodeAndStaysInPlace()
        {
            MainForm form = new MainForm(new Settings(false, "", "5003fx", true, null));
            Func<int, string> show = code =>
            {
                NavigationManager.ShowErrorScreen(form, code);
                return Find<Label>(form, "titleLabel").Text + "|" + Find<Label>(form, "messageLabel").Text;
            };

            Assert.Equal(Resources.X1_APPS_STILL_RUNNING_TITLE + "|" + Resources.X1_APPS_STILL_RUNNING_MSG, show(Consts.ERR_APPS_RUNNING));
            Assert.Equal(Resources.ERR_TITLE_DEFAULT + "|" + Resources.ERR_MSG_DEFAULT_OS, show(Consts.ERR_CD_BAD_SP));
            Assert.Equal(Resources.ERR_TITLE_DEFAULT + "|" + Resources.ERR_MSG_DOT_NET_CANCELLED, show(Consts.DOT_NET_RETURN_CD_USER_CANCELED));
            Assert.EndsWith(Resources.X1_DOWNLOAD_LATEST_ERROR, show(Consts.X1_DOWNLOAD_ERROR));
            // For 42 the message carries the code in parentheses.
            Assert.Contains("(code 42)", show(42));
            Assert.Equal(Resources.ERR_REPORT_NEXT_BUTTON, Find<Button>(form, "nextButton").Text);
            Assert.False(Find<Button>(form, "extraButton").Visible);

            // While the error screen is up, loading another control leaves the error screen in
            // place.
            form.LoadNewContentControl(typeof(X1OptionsControl));
            Assert.IsType<ErrorReportControl>(form.curContentCtrl);
        }
    }
}
