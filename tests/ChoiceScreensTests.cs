/*
 * Drives the wizard's choice screens through MainForm: the licence entry, the running-Outlook and
 * auto-start warnings, the older-product notice and the removable-drive notice. Controls are found
 * by name with Find from SetupProgramTests. Registry entries are written through a RegistryScope,
 * and screens change through NavigationManager.NextButtonClicked with the form's current state.
 * StartWizard opens the form on whatever screen the settings and registry lead to first.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using BootStrapper;
using BootStrapper.DialogControls;
using BootStrapper.Properties;
using Microsoft.Win32;
using Xunit;
using static BELDAFEN.Tests.SetupProgramTests;

namespace BELDAFEN.Tests
{
    public class ChoiceScreensTests
    {
        /// <summary>
        /// The licence screen as the options screen's Install opens it. The form is shown (Load
        /// opens the start screen), so that the labels that the screen shows read as visible.
        /// </summary>
        private static MainForm OpenLicenceScreen()
        {
            // A fresh, not yet created folder under the temp path serves as InstallDir; it is
            // deleted once Next has been clicked.
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            MainForm form = new MainForm(new Settings(false, "", "5003fx", true, null) { InstallDir = folder });
            form.Show();
            // The agreement box must be ticked, or Next would not move on from the options screen.
            Find<CheckBox>(form, "licenseCheckBox").Checked = true;
            // Next is handled for the state the form is in, here the options screen, which leads
            // to the licence screen because the settings are not yet activated.
            NavigationManager.NextButtonClicked(form.currentState, form);
            Directory.Delete(folder, true);
            // Fails early if Next led anywhere but the licence screen, for example to an error.
            Assert.IsType<LicenseEntryControl>(form.curContentCtrl);
            return form;
        }

        private static void Activate(MainForm form, string id, string pwd)
        {
            Find<TextBox>(form, "idTextBox").Text = id;
            Find<TextBox>(form, "pwdTextBox").Text = pwd;
            // PerformClick runs the click handler synchronously, so the labels can be checked on
            // the next line.
            Find<Button>(form, "activateButton").PerformClick();
        }

        [Fact]
        public void LicenceScreenReportsAnEmptyIdThenShowsTheRefusal()
        {
            using (MainForm form = OpenLicenceScreen())
            {
                // An empty ID is caught before any request is made, so only the ID error shows and
                // the refusal stays hidden.
                Activate(form, "", "secret");
                Assert.True(Find<Label>(form, "idErrorLabel").Visible);
                Assert.False(Find<Label>(form, "refusedLabel").Visible);

                Activate(form, "12345", "secret");
                bool isTrial = false;
                string refusal;
                // The refusal is fetched through the same licence call, so the label is compared
                // with whatever text the licence layer gives rather than with a fixed string.
                X1CommonInterface.Instance.ActivateLicense(12345, "secret", ref isTrial, out refusal);
                // A new attempt clears the previous ID error.
                Assert.False(Find<Label>(form, "idErrorLabel").Visible);
                Assert.True(Find<Label>(form, "refusedLabel").Visible);
                Assert.Equal(refusal, Find<Label>(form, "refusedLabel").Text);
                // A refused activation keeps Next disabled and leaves successfullyActivated false,
                // so the wizard cannot go on to install.
                Assert.False(form.IsNextButtonEnabled());
                Assert.False(form.settings.successfullyActivated);
            }
        }

        [Fact]
        public void RunningOutlookShowsTheWarningsFirstAndItsTickedBoxLeadsOn()
        {
            // A copy of sleep named Outlook runs as a process of that name for 60 seconds, so the
            // wizard's running-program check finds it.
            string exe = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "Outlook");
            Directory.CreateDirectory(Path.GetDirectoryName(exe));
            File.Copy("/bin/sleep", exe);
            using (RegistryScope reg = new RegistryScope())
            using (Process outlook = Process.Start(new ProcessStartInfo(exe, "60") { UseShellExecute = false }))
            {
                try
                {
                    MainForm form = StartWizard(new Settings(true, "", "5003fx", true, null));
                    // A running Outlook puts the warnings screen before the options screen.
                    Assert.IsType<X1WarningsControl>(form.curContentCtrl);
                    Assert.Equal(Resources.WARNING_CLOSE_OUTLOOK_TITLE, Find<Label>(form, "outlookLabel").Text);
                    // Next stays disabled until the shown Outlook box is ticked.
                    Assert.False(form.IsNextButtonEnabled());

                    Find<CheckBox>(form, "outlookCheckBox").Checked = true;
                    Assert.True(form.IsNextButtonEnabled());
                    NavigationManager.NextButtonClicked(form.currentState, form);
                    Assert.IsType<X1OptionsControl>(form.curContentCtrl);
                }
                finally
                {
                    // Killed in finally so a failing assert does not leave the process running for
                    // its full minute.
                    outlook.Kill();
                    Directory.Delete(Path.GetDirectoryName(exe), true);
                }
            }
        }

        [Fact]
        public void OlderProductShowsItsScreenAndNextLeadsToTheOptions()
        {
            using (RegistryScope reg = new RegistryScope())
            {
                // An uninstall entry under the current user with the older product's display name
                // is what this test uses to bring up the older-product screen.
                reg.Set(Registry.CurrentUser, RegistryScope.UNINSTALL + "raptor", "DisplayName", Settings.RAPTOR_DISPLAY_NM);
                MainForm form = StartWizard(new Settings(false, "", "5003fx", true, null));
                Assert.IsType<RaptorInfoControl>(form.curContentCtrl);
                Assert.Equal(DialogFlow.X1_RAPTOR_DETECTED, form.currentState);

                NavigationManager.NextButtonClicked(form.currentState, form);
                Assert.IsType<X1OptionsControl>(form.curContentCtrl);
            }
        }

        [Fact]
        public void RemovableDriveInTheIndexSettingsShowsItsScreenAndNextLeadsToTheOptions()
        {
            string filesConfig = Path.Combine(X1CommonInterface.Instance.AppDataDir, "FilesConfig.xml");
            using (RegistryScope reg = new RegistryScope())
            {
                // The installed version 5000gk sorts below the 5003fx being installed, and
                // InstallDir completes the installed product's entry.
                reg.Set(Registry.CurrentUser, RegistryScope.PRODUCT, "Ver", "5000gk");
                reg.Set(Registry.CurrentUser, RegistryScope.PRODUCT, "InstallDir", "/opt/beldafen");
                // A files configuration holding a folder of type REMOVABLE_DRIVE, written into the
                // program's app data folder.
                File.WriteAllText(filesConfig, "<Folder Type=\"REMOVABLE_DRIVE\" />");
                try
                {
                    MainForm form = StartWizard(new Settings(false, "", "5003fx", true, null));
                    Assert.IsType<RemovableDriveControl>(form.curContentCtrl);
                    Assert.Equal(DialogFlow.X1_REMOVEABLE_DRIVE, form.currentState);

                    NavigationManager.NextButtonClicked(form.currentState, form);
                    Assert.IsType<X1OptionsControl>(form.curContentCtrl);
                }
                finally
                {
                    // Deleted in finally because the file sits in the shared app data folder and
                    // would raise the notice in other tests.
                    File.Delete(filesConfig);
                }
            }
        }

        /// <summary>
        /// "12ab" is not a number, so only the ID is marked; an empty password marks only the
        /// password. Either way nothing is sent, the refusal stays hidden and Next stays off.
        /// </summary>
        [Theory]
        [InlineData("12ab", "secret", true, false)]
        [InlineData("12345", "", false, true)]
        public void LicenceScreenSendsNothingWhileAFieldIsEmptyOrBad(string id, string pwd, bool idMarked, bool pwdMarked)
        {
            using (MainForm form = OpenLicenceScreen())
            {
                Activate(form, id, pwd);
                Assert.Equal(idMarked, Find<Label>(form, "idErrorLabel").Visible);
                Assert.Equal(pwdMarked, Find<Label>(form, "pwdErrorLabel").Visible);
                Assert.False(Find<Label>(form, "refusedLabel").Visible);
                Assert.False(form.IsNextButtonEnabled());
            }
        }

        [Fact]
        public void ContinueWaitsForEveryShownBoxAndTheAutoStartBoxStopsTheAutoStart()
        {
            using (RegistryScope reg = new RegistryScope())
            {
                // A Run value for the older product makes the auto-start box show, and adding
                // Outlook to appsToClose makes the Outlook box show.
                reg.Set(Registry.CurrentUser, RegistryScope.RUN, Settings.RAPTOR_RUN_VALUE_NM, "raptor.exe");
                Settings settings = new Settings(true, "", "5003fx", true, null);
                settings.appsToClose.Add("Outlook");
                MainForm form = StartWizard(settings);
                CheckBox outlookBox = Find<CheckBox>(form, "outlookCheckBox");
                CheckBox autoStartBox = Find<CheckBox>(form, "autoStartCheckBox");

                outlookBox.Checked = true;
                // Traced: with only Outlook ticked Next is off; ticking auto-start turns it on;
                // unticking Outlook turns it off again, so every shown box must be ticked.
                Assert.False(form.IsNextButtonEnabled());
                autoStartBox.Checked = true;
                Assert.True(form.IsNextButtonEnabled());
                outlookBox.Checked = false;
                Assert.False(form.IsNextButtonEnabled());
                outlookBox.Checked = true;

                // Ticking the box alone changes nothing; the Next click is what clears
                // IsX1RaptorSetToAutoStart.
                Assert.True(settings.IsX1RaptorSetToAutoStart);
                NavigationManager.NextButtonClicked(form.currentState, form);
                Assert.False(settings.IsX1RaptorSetToAutoStart);
                Assert.IsType<X1OptionsControl>(form.curContentCtrl);
            }
        }
    }
}
