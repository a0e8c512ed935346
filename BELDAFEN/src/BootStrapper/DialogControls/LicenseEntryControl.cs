using System;
using System.Windows.Forms;
using BootStrapper.Properties;

namespace BootStrapper.DialogControls
{
    /// <summary>
    /// Asks for the licence ID and password and activates them. Next stays disabled until the
    /// activation succeeds; it then runs the options screen's install step again.
    /// </summary>
    public partial class LicenseEntryControl : UserControl
    {
        private MainForm mainForm;

        internal LicenseEntryControl(MainForm form)
        {
            InitializeComponent();
            mainForm = form;
            RaptorInfoControl.SetUpInfoScreen(this, form, titleLabel, messageLabel);
            mainForm.SetNextButtonProperties(false, true, Resources.BUTTON_TEXT_INSTALL);

            fieldsPanel.Font = Consts.FONT_CONTENT;
            fieldsPanel.ForeColor = Consts.COLOR_TEXT_DEFAULT;
            idErrorLabel.ForeColor = Consts.COLOR_ERROR;
            pwdErrorLabel.ForeColor = Consts.COLOR_ERROR;
            activateButton.Font = Consts.FONT_BUTTON;
            Utils.CenterControl(fieldsPanel, this);
            refusedLabel.Font = Consts.FONT_CONTENT;
            refusedLabel.ForeColor = Consts.COLOR_ERROR;
            activatedLabel.Font = Consts.FONT_CONTENT;
            activatedLabel.ForeColor = Consts.COLOR_TEXT_DEFAULT;
        }

        /// <summary>
        /// An ID that is empty or not a number, or an empty password, is marked on the screen and
        /// nothing is sent; otherwise the licence is activated, or its refusal shown.
        /// </summary>
        private void activateButton_Click(object sender, EventArgs e)
        {
            int id;
            bool idOk = int.TryParse(idTextBox.Text, out id);
            bool pwdOk = pwdTextBox.Text != "";
            idErrorLabel.Visible = !idOk;
            pwdErrorLabel.Visible = !pwdOk;
            refusedLabel.Visible = false;
            if (!idOk || !pwdOk)
            {
                return;
            }

            bool isTrial = false;
            string err;
            Program.Log("Activating the licence");
            if (X1CommonInterface.Instance.ActivateLicense(id, pwdTextBox.Text, ref isTrial, out err))
            {
                Program.Log("Activation success" + (isTrial ? " (trial)" : ""));
                mainForm.settings.successfullyActivated = true;
                activatedLabel.Visible = true;
                mainForm.SetNextButtonEnabled(true);
            }
            else
            {
                Program.Log("Activation failed: " + err);
                refusedLabel.Text = err;
                refusedLabel.Visible = true;
            }
        }
    }
}
