using System;
using System.Drawing;
using System.Windows.Forms;
using BootStrapper.Properties;
using Microsoft.Win32;

namespace BootStrapper.DialogControls
{
    /// <summary>
    /// Shows each warning that holds: Outlook running, the older product starting by itself, an
    /// unsupported OS. Continue is enabled once every check box shown is ticked; Extra cancels.
    /// </summary>
    public partial class X1WarningsControl : UserControl
    {
        private MainForm mainForm;
        private bool showOutlook;
        private bool showAutoStart;

        internal X1WarningsControl(MainForm form)
        {
            InitializeComponent();
            mainForm = form;
            BackColor = Color.Transparent;
            mainForm.SetExtraButtonProperties(true, true, Resources.CANCEL_BUTTON);
            warningPictureBox.Image = Resources.Warning_Yellow;

            // Outlook is the only app that may run but is not closed without asking.
            Settings settings = mainForm.settings;
            showOutlook = settings.appsToClose != null && settings.appsToClose.Exists(app => !Consts.IsAppInAutoCloseList(app));
            showAutoStart = settings.IsX1RaptorSetToAutoStart;

            outlookLabel.Text = Resources.WARNING_CLOSE_OUTLOOK_TITLE;
            outlookCheckBox.Text = Resources.WARNING_QUIT_OUTLOOK_CHECKBOX;
            autoStartLabel.Text = Resources.WARNING_DISABLE_X1;
            autoStartCheckBox.Text = Resources.WARNING_DISABLE_X1_CHECKBOX;
            osLabel.Text = Resources.ERR_MSG_DEFAULT_OS;

            int top = Consts.LOCATION_CONTENT_TITLE.Y;
            top = PlaceWarning(outlookLabel, outlookCheckBox, showOutlook, top);
            top = PlaceWarning(autoStartLabel, autoStartCheckBox, showAutoStart, top);
            PlaceWarning(osLabel, null, !settings.IsCurrentOS, top);

            SetContinueButtonProperties();
        }

        /// <summary>
        /// Called when Continue is clicked: the ticked auto-start box removes the older product's
        /// value from the per-user Run key, as its text says.
        /// </summary>
        internal void ApplyChoices()
        {
            if (!showAutoStart || !autoStartCheckBox.Checked)
            {
                return;
            }

            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(Settings.RUN_REGKEY, true))
            {
                if (key != null)
                {
                    key.DeleteValue(Settings.RAPTOR_RUN_VALUE_NM, false);
                    Program.Log("Removed the older product from the Run key");
                }
            }
        }

        /// <summary>
        /// Shows or hides a warning and its check box; a shown one goes at top, and the top of the
        /// next one is returned.
        /// </summary>
        private int PlaceWarning(Label label, CheckBox checkBox, bool show, int top)
        {
            label.Visible = show;
            if (checkBox != null)
            {
                checkBox.Visible = show;
            }
            if (!show)
            {
                return top;
            }

            label.Font = Consts.FONT_WARNING_TITLE;
            label.ForeColor = Consts.COLOR_TEXT_DEFAULT;
            label.Location = new Point(Consts.LOCATION_CONTENT_TITLE.X, top);
            top = label.Bottom + 12;
            if (checkBox != null)
            {
                checkBox.Font = Consts.FONT_CONTENT;
                checkBox.ForeColor = Consts.COLOR_TEXT_DEFAULT;
                checkBox.Top = top;
                Utils.CenterControl(checkBox, this);
                top = checkBox.Bottom;
            }
            return top + 30;
        }

        private void checkBox_CheckedChanged(object sender, EventArgs e)
        {
            SetContinueButtonProperties();
        }

        private void SetContinueButtonProperties()
        {
            bool allTicked = (!showOutlook || outlookCheckBox.Checked) && (!showAutoStart || autoStartCheckBox.Checked);
            mainForm.SetNextButtonProperties(allTicked, true, Resources.BUTTON_TEXT_CONTINUE);
        }
    }
}
