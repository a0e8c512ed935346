using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using BootStrapper.Properties;

namespace BootStrapper.DialogControls
{
    /// <summary>
    /// Runs the product's installer on settings.msiToExtract, with a bar paced by the estimated
    /// install time. When the installer ends the same control shows the result: the finish screen
    /// (Next launches the product) or the failure with the installer's exit code (Next ends
    /// setup).
    /// </summary>
    public partial class X1ProgressControl : UserControl
    {
        private MainForm mainForm;

        internal X1ProgressControl(MainForm form)
        {
            InitializeComponent();
            mainForm = form;
            BackColor = Color.Transparent;
            mainForm.SetNextButtonProperties(false, false, "");
            mainForm.SetExtraButtonProperties(false, false, "");

            titleLabel.Text = Resources.X1_PROGRESS_TITLE;
            messageLabel.Text = Resources.X1_PROGRESS_HELPER_MSG;
            Utils.StyleTitleAndMessage(titleLabel, messageLabel);
            messageLabel.Font = Consts.FONT_HELPER;
            messageLabel.ForeColor = Consts.COLOR_TEXT_HELPER;

            installProgressBar.Maximum = Consts.ESTIMATED_INSTALL_TIME_IN_MS / paceTimer.Interval;
            Utils.CenterControl(installProgressBar, this);
            paceTimer.Start();

            try
            {
                mainForm.settings.StartX1Install(installProcess_Exited);
            }
            catch (Exception ex)
            {
                Program.LogError("Could not start the installer: ", ex);
                InstallFinished(-1);
            }
        }

        // The bar stops one step short of the end until the installer has ended.
        private void paceTimer_Tick(object sender, EventArgs e)
        {
            if (installProgressBar.Value < installProgressBar.Maximum - 1)
            {
                installProgressBar.Value++;
            }
        }

        // Raised on a worker thread, possibly before this control is on the form.
        private void installProcess_Exited(object sender, EventArgs e)
        {
            int exitCode = ((Process)sender).ExitCode;
            Program.Log("Installer exited with code " + exitCode);
            if (!mainForm.IsDisposed)
            {
                mainForm.BeginInvoke(new Action(() => InstallFinished(exitCode)));
            }
        }

        /// <summary>
        /// Success, or MSI's restart-needed code, turns this control into the finish screen; any
        /// other code is shown as the install's failure.
        /// </summary>
        internal void InstallFinished(int exitCode)
        {
            paceTimer.Stop();
            installProgressBar.Visible = false;
            statusPictureBox.Visible = true;
            messageLabel.Font = Consts.FONT_CONTENT;
            messageLabel.ForeColor = Consts.COLOR_TEXT_DEFAULT;

            if (exitCode == Consts.MSI_RETURN_CD_SUCCESS || exitCode == Consts.MSI_RETURN_CD_SUCCESS_RESTART_NEEDED)
            {
                titleLabel.Text = Resources.X1_COMPLETE_TITLE;
                messageLabel.Text = Resources.X1_COMPLETE_MSG;
                statusPictureBox.Image = Resources.install_complete;
                mainForm.SetNextButtonProperties(true, true, Resources.BUTTON_LAUNCH_X1);
                mainForm.currentState = DialogFlow.X1_COMPLETE;
            }
            else
            {
                titleLabel.Text = Resources.ERR_TITLE_DEFAULT;
                titleLabel.ForeColor = Consts.COLOR_ERROR;
                messageLabel.Text = String.Format(Resources.ERR_MSG_MSI_DEFAULT, exitCode);
                statusPictureBox.Image = Resources.Warning_Red;
                mainForm.SetNextButtonProperties(true, true, Resources.ERR_REPORT_NEXT_BUTTON);
                mainForm.currentState = DialogFlow.ERROR_REPORT;
            }
        }
    }
}
