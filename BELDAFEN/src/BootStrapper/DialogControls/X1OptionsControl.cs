/*
 * Keeps MainForm's settings and its Next and Extra buttons in step with this screen. The folder
 * box is filled from settings.InstallDir and writes every change straight back, whether it is
 * typed or picked in the browse dialog, so settings hold whatever the box shows. Ticking or
 * unticking the agreement re-runs the same Next-button setup that the constructor runs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BootStrapper.Properties;

namespace BootStrapper.DialogControls
{
    /// <summary>
    /// The install folder and the licence agreement. Next installs, and is enabled only while the
    /// agreement is ticked.
    /// </summary>
    public partial class X1OptionsControl : UserControl
    {
        private MainForm mainForm;

        internal X1OptionsControl(MainForm form)
        {
            InitializeComponent();
            // This must come before folderTextBox.Text is set below: that assignment raises
            // TextChanged when InstallDir is not empty, and the handler writes through mainForm.
            mainForm = form;
            BackColor = Color.Transparent;
            mainForm.SetExtraButtonProperties(false, false, "");

            titleLabel.Text = Resources.X1_OPTIONS_TITLE;
            messageLabel.Text = Resources.X1_OPTIONS_MSG;
            Utils.StyleTitleAndMessage(titleLabel, messageLabel);
            helperLabel.Text = Resources.X1_OPTIONS_HELPER_TEXT;
            helperLabel.Font = Consts.FONT_HELPER;
            helperLabel.ForeColor = Consts.COLOR_TEXT_HELPER;

            folderTextBox.Font = Consts.FONT_CONTENT;
            folderTextBox.Text = mainForm.settings.InstallDir;
            browseButton.Text = Resources.X1_OPTIONS_BROWSE_BUTTON;
            browseButton.Font = Consts.FONT_BUTTON;

            licenseCheckBox.Text = Resources.X1_OPTIONS_LICENSE_CHECK_BOX;
            licenseCheckBox.Font = Consts.FONT_CONTENT;
            licenseCheckBox.ForeColor = Consts.COLOR_TEXT_DEFAULT;
            Utils.CenterControl(licenseCheckBox, this);

            // The check box starts unticked, so this first call leaves Next disabled until the
            // agreement is ticked.
            SetInstallButtonProperties();
        }

        private void folderTextBox_TextChanged(object sender, EventArgs e)
        {
            // Nothing is checked here, so an empty or partly typed path is stored just as it
            // stands.
            mainForm.settings.InstallDir = folderTextBox.Text;
        }

        private void browseButton_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.Description = mainForm.settings.canUserInstallAsAdmin
                    ? Resources.X1_OPTIONS_BROWSE_DESC_ADMIN : Resources.X1_OPTIONS_BROWSE_DESC_NONADMIN;
                dialog.SelectedPath = folderTextBox.Text;
                // On Cancel the box and settings keep their old path.
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    // Setting Text raises TextChanged, which copies the chosen path into settings.
                    folderTextBox.Text = dialog.SelectedPath;
                }
            }
        }

        private void licenseCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            SetInstallButtonProperties();
        }

        private void SetInstallButtonProperties()
        {
            mainForm.SetNextButtonProperties(licenseCheckBox.Checked, true, Resources.X1_OPTIONS_INSTALL_BUTTON);
        }
    }
}
