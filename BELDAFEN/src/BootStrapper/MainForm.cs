using System;
using System.Reflection;
using System.Windows.Forms;
using BootStrapper.DialogControls;
using BootStrapper.Properties;

namespace BootStrapper
{
    /// <summary>
    /// The wizard window: a 760x400 content area that holds the current screen, and a row with the
    /// Next and Extra buttons. NavigationManager decides which screen comes next.
    /// </summary>
    internal partial class MainForm : Form
    {
        internal enum ErrorCodes
        {
            GENERIC_ERROR_CONTINUE_WITHOUT_COMPONENT = Consts.ERR_CD_DOT_NET_SETUP_NOT_FOUND,
            ERROR_DOT_NET_SUCCESS_BUT_NOT_TAKING_EFFECT = Consts.ERR_CD_DOT_NET_INSTALL_NOT_FOUND,
            ERROR_DOT_NET_DOWNLOAD_FAIL = Consts.ERR_CD_DOT_NET_DOWNLOAD_FAILED
        }

        internal enum ReturnCodes
        {
            SUCCESS = Consts.DOT_NET_RETURN_CD_SUCCESS,
            ERROR_SUCCESS_REBOOT_REQUIRED = Consts.DOT_NET_RETURN_CD_SUCCESS_RESTART_NEEDED_2,
            ERROR_SUCCESS_REBOOT_INITIATED = Consts.DOT_NET_RETURN_CD_SUCCESS_RESTART_NEEDED_1
        }

        internal Settings settings;
        internal DialogFlow currentState;
        internal Control curContentCtrl;

        /// <summary>
        /// Set when the current screen was loaded as final (the error screen): no later load
        /// replaces it, not even one from a screen that was being built when the error came.
        /// </summary>
        private bool isContentFinal;

        internal MainForm(Settings settings)
        {
            InitializeComponent();
            this.settings = settings;
            Text = Resources.FORM_TITLE;
            nextButton.Font = Consts.FONT_BUTTON;
            extraButton.Font = Consts.FONT_BUTTON;
            SetExtraButtonProperties(false, false, "");
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            NavigationManager.ShowStartupScreen(this);
        }

        private void nextButton_Click(object sender, EventArgs e)
        {
            NavigationManager.NextButtonClicked(currentState, this);
        }

        private void extraButton_Click(object sender, EventArgs e)
        {
            NavigationManager.ExtraButtonClicked(currentState, this);
        }

        internal void LoadNewContentControl(Type type)
        {
            LoadNewContentControl(type, null, false);
        }

        internal void LoadNewContentControl(Type type, object args)
        {
            LoadNewContentControl(type, args, false);
        }

        /// <summary>
        /// Swaps in a new screen of the given type, built with (this) or, when args are given,
        /// with (this, args).
        /// </summary>
        internal void LoadNewContentControl(Type type, object args, bool isFinal)
        {
            if (InvokeRequired)
            {
                Invoke(new Action(() => LoadNewContentControl(type, args, isFinal)));
                return;
            }

            if (isContentFinal)
            {
                Program.Log("Not replacing the final screen with " + type.Name);
                return;
            }

            Program.Log("Showing screen: " + type.Name);
            object[] ctorArgs = args == null ? new object[] { this } : new object[] { this, args };
            Control ctrl = (Control)Activator.CreateInstance(type,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, ctorArgs, null);

            // The screen's constructor may itself have loaded a final screen.
            if (isContentFinal)
            {
                ctrl.Dispose();
                return;
            }

            isContentFinal = isFinal;
            Control old = curContentCtrl;
            curContentCtrl = ctrl;
            contentPanel.Controls.Add(ctrl);
            if (old != null)
            {
                contentPanel.Controls.Remove(old);
                old.Dispose();
            }
        }

        internal void SetNextButtonProperties(bool enabled, bool visible, string text)
        {
            SetButtonProperties(nextButton, enabled, visible, text);
        }

        internal void SetExtraButtonProperties(bool enabled, bool visible, string text)
        {
            SetButtonProperties(extraButton, enabled, visible, text);
        }

        private void SetButtonProperties(Button button, bool enabled, bool visible, string text)
        {
            if (InvokeRequired)
            {
                Invoke(new Action(() => SetButtonProperties(button, enabled, visible, text)));
                return;
            }

            button.Enabled = enabled;
            button.Visible = visible;
            button.Text = text;
        }

        internal bool IsNextButtonEnabled()
        {
            return nextButton.Enabled;
        }

        internal void SetNextButtonEnabled(bool enabled)
        {
            SetButtonProperties(nextButton, enabled, nextButton.Visible, nextButton.Text);
        }

        internal void SetErrorScreenCode(int errCd)
        {
            if (InvokeRequired)
            {
                Invoke(new Action(() => SetErrorScreenCode(errCd)));
                return;
            }

            ((ErrorReportControl)curContentCtrl).SetErrorCode(errCd);
        }
    }
}
