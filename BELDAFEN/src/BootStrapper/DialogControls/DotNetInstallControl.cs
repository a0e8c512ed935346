/*
 * Wizard page that asks the user to accept the .NET license, then downloads the .NET installer to
 * a fresh temp folder and runs it silently while showing one combined progress bar.
 * StartDotNetInstallation starts a BackgroundWorker whose bw_DoWork first streams the download,
 * then launches the installer and polls the shared-memory progress section through DotNetMMIO
 * every 500 ms. Progress reports reach bw_ProgressChanged on the UI side. installProcess_Exited
 * only raises a flag. The next progress report sees that flag, cancels the worker and hands the
 * exit code to FinalizeInstallProcess, which picks the next page or the restart prompt.
 */
using BootStrapper.CustomControls;
using BootStrapper.MMIO;
using Microsoft.Win32;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace BootStrapper.DialogControls
{
    public partial class DotNetInstallControl : UserControl
    {
        /// <summary>
        /// Passed to the installer with /pipe and to DotNetMMIO, so both sides open the same shared
        /// progress section; the two names must match.
        /// </summary>
        private const String SECTION_NAME = "DotNetV4ProgressSection";
        private const String NAMED_EVENT = "DotNetV4NamedEvent";
        /// <summary>
        /// Progress units given to this control's own download of the installer, ahead of the
        /// installer's own progress.
        /// </summary>
        private const int DOT_NET_DOWNLOAD_PROGRESS = 25;
        /// <summary>
        /// Units for the installer's data download and for its install phase. Together with the 25
        /// above they add up to the bar maximum of 535.
        /// </summary>
        private const int DOT_NET_DOWNLOAD_ALL_DATA_PROGRESS = 255;
        private const int DOT_NET_INSTALL_PROGRESS = 255;
        private const String MIN_DOT_NET_VERSION = "4.5.1";
        
        private MainForm mainForm;
        private Process installProcess;
        private DotNetMMIO dotNetMMIO = null;
        /// <summary>
        /// Set from the process Exited event on another thread and read by the polling loop and
        /// bw_ProgressChanged; it never goes back to false.
        /// </summary>
        private bool dotNetInstallerExited = false;
        private int dotNetRevision;
        private String downloadUrl = "";
        private String destPath = "";
        private EulaViewer eulaViewer;
        private bool nextButtonEnabledState;

        //---------------------------------------------
        internal DotNetInstallControl(MainForm form)
        {
            InitializeComponent();

            mainForm = form;
            SetInstallButtonProperties();
            mainForm.SetExtraButtonProperties(false, false, "");
            BackColor = Color.Transparent;

            // Read from Settings and kept in a field.
            dotNetRevision = Settings.GetDotNetRevision();

            // initialize controls
            contentLabel.Text = 
                String.Format(BootStrapper.Properties.Resources.DOT_NET_INSTALL_MSG, Consts.RELEASE_NM, MIN_DOT_NET_VERSION);
            contentLabel.Font = Consts.FONT_CONTENT;
            contentLabel.ForeColor = Consts.COLOR_TEXT_DEFAULT;
            Utils.CenterControl(contentLabel, this);

            checkBox1.Text =
                String.Format(BootStrapper.Properties.Resources.DOT_NET_INSTALL_CHECKBOX_LICENSE, MIN_DOT_NET_VERSION);
            checkBox1.Font = Consts.FONT_CONTENT;
            checkBox1.ForeColor = Consts.COLOR_TEXT_DEFAULT;
            linkLabel1.Text = BootStrapper.Properties.Resources.DOT_NET_INSTALL_LICENSE_LINK;
            linkLabel1.Font = Consts.FONT_CONTENT;
            // The check box and its license link are centered as a pair, so the link stays beside
            // the check box text.
            Utils.CenterControlAndLinkLabel(this, checkBox1, linkLabel1);

            Utils.CenterControl(sexyPanel1, this);
            Utils.CenterControl(pictureBox1, sexyPanel1);

            // progress bar
            dotNetProgressBar.Value = 0;
            dotNetProgressBar.Minimum = 0;
            // 25 + 255 + 255: this control's download, then the installer's data download, then
            // its install phase.
            dotNetProgressBar.Maximum = 535;
            dotNetProgressBar.MarqueeAnimationSpeed = 2000;
            Utils.CenterControl(dotNetProgressBar, this);

            downloadUrl = Program.dotNetURL;
            // A random subfolder name keeps each run's file apart, so the FileMode.CreateNew open
            // in bw_DoWork does not hit an existing file.
            destPath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), Program.DOT_NET_FILE);

            dotNetProgressBar.Visible = false;

            progressLabel.Visible = false;
            progressLabel.ForeColor = Consts.COLOR_TEXT_DEFAULT;
            progressLabel.Font = Consts.FONT_HELPER_LABELS;

            // Both checks show the error screen but do not return, so construction still finishes
            // when they fail.
            if (downloadUrl == null || downloadUrl == "" ||
                destPath == null || destPath == "")
            {
                Program.Log("DotNetProgessForm() Input parameters for DotNetProgessForm constructor were bad.");
                NavigationManager.ShowErrorScreen(mainForm, (int)MainForm.ErrorCodes.GENERIC_ERROR_CONTINUE_WITHOUT_COMPONENT);
            }

            if (!Utils.IsUrlOK(downloadUrl))
            {
                Program.Log("URL for .NET setup was invalid: " + downloadUrl);
                NavigationManager.ShowErrorScreen(mainForm, (int)MainForm.ErrorCodes.GENERIC_ERROR_CONTINUE_WITHOUT_COMPONENT);
            }
        }

        //---------------------------------------------
        internal void StartDotNetInstallation()
        {
            // Next is disabled for the whole run; FinalizeInstallProcess turns it back on only for
            // the restart prompt.
            mainForm.SetNextButtonProperties(false, false, "");
            checkBox1.Visible = false;
            contentLabel.Visible = false;
            linkLabel1.Visible = false;
            progressLabel.Visible = true;

            SetLabelTextAndCenter(progressLabel, 
                String.Format(BootStrapper.Properties.Resources.DOT_NET_PROGRESS_DOWNLOAD_DATA, MIN_DOT_NET_VERSION, 0));
            dotNetProgressBar.Visible = true;

            // The designer already creates worker, so a new one is made only if it is null.
            if (worker == null)
            {
                worker = new BackgroundWorker();
            }

            worker.WorkerSupportsCancellation = true;
            worker.WorkerReportsProgress = true;
            // Handlers are added on each call, so calling this twice on the same control would
            // attach them twice.
            worker.DoWork += new DoWorkEventHandler(bw_DoWork);
            worker.ProgressChanged += new ProgressChangedEventHandler(bw_ProgressChanged);
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
            worker.RunWorkerAsync();
        }

        //---------------------------------------------
        private void AttemptDotNetInstall()
        {
            try
            {
                // Created before the process starts so the section named in /pipe is ready when
                // the installer opens it.
                dotNetMMIO = new DotNetMMIO(SECTION_NAME, NAMED_EVENT);
                ProcessStartInfo startInfo = new ProcessStartInfo();
                startInfo.FileName = destPath;
                // Standard .NET chainer switches: report progress through the named section, never
                // reboot on its own, record this setup as the chaining package, and run with no
                // UI.
                startInfo.Arguments = "/pipe " + SECTION_NAME +
                                      " /norestart" +
                                      " /chainingpackage " + Program.x1SetupName +
                                      " /q";
                // EnableRaisingEvents is needed for Exited to fire at all; without it the polling
                // loop would never learn that the installer ended.
                installProcess = new Process { StartInfo = startInfo, EnableRaisingEvents = true };
                installProcess.Exited += new EventHandler(installProcess_Exited);
                installProcess.Start();
            }
            catch (Exception ex)
            {
                Program.LogError(ex);
                // Cancels the worker so its polling loop, which runs right after this returns,
                // exits instead of waiting for an installer that never started.
                worker.CancelAsync();
                NavigationManager.ShowErrorScreen(mainForm, (int)MainForm.ErrorCodes.GENERIC_ERROR_CONTINUE_WITHOUT_COMPONENT);
            }
        }

        //---------------------------------------------
        private void installProcess_Exited(object sender, EventArgs e)
        {
            // Raised on a thread-pool thread, so only a flag is set here; the UI work happens
            // later in bw_ProgressChanged.
            dotNetInstallerExited = true;
        }

        //---------------------------------------------
        internal void FinalizeInstallProcess(int returnCode)
        {
            // A success code whose install still counts as required (the settings check below) has
            // not taken effect yet, so the user gets the reboot-needed page instead of moving on.
            if (returnCode == (int)MainForm.ReturnCodes.SUCCESS)
            {
                if (mainForm.settings.IsDotNetInstallRequired())
                {
                    // If we needed to install dotnet but did not reboot, it did not take effect, so show
                    // the reboot needed page
                    NavigationManager.ShowErrorScreen(mainForm, (int)MainForm.ErrorCodes.ERROR_DOT_NET_SUCCESS_BUT_NOT_TAKING_EFFECT);
                }
                else
                {
                    NavigationManager.NextButtonClicked(DialogFlow.DOT_NET_PROGRESS, mainForm);
                }
            }

            else if (returnCode == (int)MainForm.ReturnCodes.ERROR_SUCCESS_REBOOT_REQUIRED ||
                     returnCode == (int)MainForm.ReturnCodes.ERROR_SUCCESS_REBOOT_INITIATED)
            {
                // Both reboot codes swap the progress view for the restart message, with Next as
                // restart now and Extra as restart later.
                progressLabel.Visible = false;
                dotNetProgressBar.Visible = false;
                contentLabel.Text =
                    String.Format(BootStrapper.Properties.Resources.DOT_NET_RESTART_MSG, Consts.RELEASE_NM, MIN_DOT_NET_VERSION);
                contentLabel.Visible = true;

                mainForm.SetNextButtonProperties(true, true, BootStrapper.Properties.Resources.DOT_NET_RESTART_NOW);
                mainForm.SetExtraButtonProperties(true, true, Properties.Resources.DOT_NET_RESTART_LATER);
                // Moves the wizard state to the restart step so the restart buttons are routed
                // there.
                mainForm.currentState = DialogFlow.DOT_NET_RESTART;
                // Registers this executable to run once at the next logon, so setup resumes after
                // the reboot.
                SetAutoRestartRegKey();
            } 
            
            else
            {
                // Any other exit code goes straight to the error screen as the error code.
                NavigationManager.ShowErrorScreen(mainForm, returnCode);
            }
        }

        //---------------------------------------------
        // Using a RunOnce keyname with the path to this executable, the system will attempt to restart
        // the installer when the user logs in again
        private void SetAutoRestartRegKey()
        {
            try
            {
                // Opened writable. Any failure, including a missing key that makes rk null, is
                // only logged, so the restart page still shows.
                using (RegistryKey rk = Registry.CurrentUser.OpenSubKey(Consts.RUN_ONCE_REGKEY, true))
                {
                    rk.SetValue(Consts.RUN_ONCE_DESC, Application.ExecutablePath, RegistryValueKind.String);
                }
            }
            catch (Exception e)
            {
                Program.LogError("SetAutoRestartRegKey(): exception: ", e);
            }
        }

        //---------------------------------------------
        internal void CancelInstallProcess()
        {
            // Asks the installer to stop through the shared section, then releases the process
            // handle; both fields are set only once AttemptDotNetInstall has run.
            dotNetMMIO.CancelInstallation();
            installProcess.Close();
        }

        //------------------------------------------------------------------------------
        private void bw_DoWork(object sender, DoWorkEventArgs args)
        {
            Stream input = null;
            Stream output = null;

            // Shadows the worker field; the sender is the worker that raised DoWork.
            BackgroundWorker worker = sender as BackgroundWorker;

            try
            {
                // Download the .NET install program
                long fileDownloadSize = Utils.GetFileDownloadSize(downloadUrl);
                // The size comes from a separate request and only scales progress.
                input = Utils.OpenDownloadStream(downloadUrl);
                Directory.CreateDirectory(Path.GetDirectoryName(destPath));
                // CreateNew fails if the file exists; the catch below turns that into the
                // download-failure screen.
                output = new FileStream(destPath, FileMode.CreateNew, FileAccess.Write, FileShare.None);

                int bytesRead = 0;
                byte[] buffer = new byte[2048];
                while ((bytesRead = input.Read(buffer, 0, buffer.Length)) > 0)
                {
                    // if user CANCELs exit function
                    if (worker.CancellationPending)
                    {
                        Program.Log("Cancel requested in backgroundworker while downloading .NET installer");
                        args.Cancel = true;
                        break;
                    }

                    // write data
                    output.Write(buffer, 0, bytesRead);

                    // progress - for .NET install the max we are going to show is 25 progress percentage amount
                    double filePercentageDownloaded = (double)output.Length / fileDownloadSize;
                    // Maps the downloaded fraction onto 0..25 bar units. Example: half of the file
                    // gives 0.5 * 25 = 12 after truncation.
                    int downloadAmt = (int)(filePercentageDownloaded * DOT_NET_DOWNLOAD_PROGRESS);
                    // The label percent is over the whole download span of 25 + 255 = 280, so 12
                    // units shows round(12 / 280 * 100) = 4%.
                    int downloadPercentAmount = (int)Math.Round(((double)downloadAmt / (DOT_NET_DOWNLOAD_PROGRESS + DOT_NET_DOWNLOAD_ALL_DATA_PROGRESS)) * 100, 0);
                    String downloadString = 
                        String.Format(BootStrapper.Properties.Resources.DOT_NET_PROGRESS_DOWNLOAD_DATA, MIN_DOT_NET_VERSION, downloadPercentAmount);
                    worker.ReportProgress(downloadAmt, downloadString);
                }

                Program.Log("Download Thread Ended");

                // When cancelled, the partly written file is closed in finally, and the installer
                // is never started.
                if (args.Cancel)
                {
                    // result.Cancelled will be set to true in RunWorkerCompleted
                    // result.Error will be null
                    return;
                }
            }
            catch (Exception ex)
            {
                // A failed download shows its own error screen and returns, so no install is
                // attempted.
                Program.LogError(ex);
                NavigationManager.ShowErrorScreen(mainForm, (int)MainForm.ErrorCodes.ERROR_DOT_NET_DOWNLOAD_FAIL);
                return;
            }
            finally
            {
                // Closes both streams on every path, so the installer can open the finished file.
                if (input != null)
                {
                    input.Close();
                }
                if (output != null)
                {
                    output.Close();
                }
            }

            // INSTALLATION
            AttemptDotNetInstall();

            // Runs until cancelled, either by the user or by bw_ProgressChanged once the installer
            // has exited.
            while (true)
            {
                // if user CANCELs exit function
                if (worker.CancellationPending)
                {
                    Program.Log("Cancel requested in backgroundworker while installing .NET");
                    break;
                }

                // without the map, an installer that has ended is still reported, so that it is finalized
                if (dotNetMMIO != null && (dotNetMMIO.IsMapInitialized() || dotNetInstallerExited))
                {
                    // still downloading
                    int dotNetDownloadProgress = dotNetMMIO.GetDownloadProgress(true);
                    int installProgress = dotNetMMIO.GetInstallProgress(true);
                    String installString = "";
                    // While the installer still downloads (below 255), the label counts this
                    // control's 25 units plus its progress over 280. Example: 100 gives round(125
                    // / 280 * 100) = 45%.
                    if (dotNetDownloadProgress < DOT_NET_DOWNLOAD_ALL_DATA_PROGRESS)
                    {
                        int downloadPercent = (int)Math.Round(((double)(DOT_NET_DOWNLOAD_PROGRESS + dotNetDownloadProgress) / (DOT_NET_DOWNLOAD_PROGRESS + DOT_NET_DOWNLOAD_ALL_DATA_PROGRESS)) * 100, 0);
                        installString = 
                            String.Format(BootStrapper.Properties.Resources.DOT_NET_PROGRESS_DOWNLOAD_DATA, MIN_DOT_NET_VERSION, downloadPercent);
                    }
                    else
                    {
                        // After the data download finishes, the label shows only the install phase
                        // over 255. Example: 128 gives round(50.2) = 50%.
                        int installPercent = (int)Math.Round(((double)installProgress / DOT_NET_INSTALL_PROGRESS) * 100, 0);
                        installString = 
                            String.Format(BootStrapper.Properties.Resources.DOT_NET_PROGRESS_INSTALL, MIN_DOT_NET_VERSION, installPercent);
                    }

                    // The bar adds the 25 download units to the installer's total progress.
                    worker.ReportProgress(dotNetMMIO.GetTotalProgress(true) + DOT_NET_DOWNLOAD_PROGRESS, installString);
                }
                // Polls twice a second; cancellation is checked only at the top of each pass, so
                // the loop ends within about half a second.
                Thread.Sleep(500);
            }
        }

        //---------------------------------------------
        private void bw_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Runs on the thread that started the worker, so the controls can be updated here.
            dotNetProgressBar.Value = e.ProgressPercentage;

            SetLabelTextAndCenter(progressLabel, (String)e.UserState);

            // if .NET installer is done, we will bail out; reports already queued are ignored
            if (dotNetInstallerExited && !worker.CancellationPending)
            {
                // Cancelling first makes the check above false for any report that arrives later,
                // so FinalizeInstallProcess runs once.
                Program.Log("Cancelling background worker after .NET install completed");
                worker.CancelAsync();
                // The exit code is read here because Exited has fired by the time the flag is set.
                FinalizeInstallProcess(installProcess.ExitCode);
            }
        }

        //---------------------------------------------
        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Only logs; results are handled in bw_ProgressChanged and FinalizeInstallProcess.
            Program.Log(".NET Progress form background worker has exited");
        }

        //---------------------------------------------
        private void DotNetProgressForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only requests cancellation; the loops in bw_DoWork see it on their next pass.
            if (worker != null)
            {
                worker.CancelAsync();
            }
        }

        //---------------------------------------------
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The viewer is added to the main form, not this control, so it covers the whole
            // wizard.
            linkLabel1.LinkVisited = true;

            eulaViewer = new EulaViewer(BootStrapper.Properties.Resources.DOT_NET_451_EULA);
            eulaViewer.Disposed += new EventHandler(eulaViewer_Disposed);
            eulaViewer.Location = new Point(6, 4);

            mainForm.Controls.Add(eulaViewer);
            eulaViewer.Parent = mainForm;
            eulaViewer.BringToFront();

            // Saves Next's state before disabling it, so eulaViewer_Disposed can restore it once
            // the viewer closes.
            nextButtonEnabledState = mainForm.IsNextButtonEnabled();
            mainForm.SetNextButtonEnabled(false);
        }

        //---------------------------------------------
        private void eulaViewer_Disposed(object sender, EventArgs e)
        {
            // Runs when the viewer is disposed. It is removed from the main form before the field
            // is cleared.
            mainForm.Controls.Remove(eulaViewer);
            if (eulaViewer != null)
            {
                eulaViewer = null;
            }

            // set the next button state the same as before.
            // normally the call to SetVisible will ensure this, but since eula can sometimes be opened
            // in states where the next button is disabled, this is necessary to get the desired visual result
            mainForm.SetNextButtonEnabled(nextButtonEnabledState);
        }

        //---------------------------------------------
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // Next is enabled only while the license box is checked.
            SetInstallButtonProperties();
        }

        //---------------------------------------------
        private void SetInstallButtonProperties()
        {
            // Only the first argument differs, so Next always shows the Install text and is
            // enabled only while the box is checked.
            if (checkBox1.Checked)
            {
                mainForm.SetNextButtonProperties(true, true, BootStrapper.Properties.Resources.BUTTON_TEXT_INSTALL);
            }
            else
            {
                mainForm.SetNextButtonProperties(false, true, BootStrapper.Properties.Resources.BUTTON_TEXT_INSTALL);
            }
        }

        //---------------------------------------------
        // + sets text on specified label, and centers
        private void SetLabelTextAndCenter(Label label, String text)
        {
            // Centered again after each change because the label sizes itself to its text.
            label.Text = text;
            Utils.CenterControl(label, this);
        }
    }
}
