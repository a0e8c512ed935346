using System;
using System.Drawing;
using System.Windows.Forms;
using BootStrapper.Properties;

namespace BootStrapper.DialogControls
{
    /// <summary>
    /// The last screen when setup can't go on: the title and message for an error code. Next ends
    /// setup.
    /// </summary>
    public partial class ErrorReportControl : UserControl
    {
        internal ErrorReportControl(MainForm form)
        {
            InitializeComponent();
            BackColor = Color.Transparent;
            // Next is the only way forward from this screen, so it stays visible and enabled.
            form.SetNextButtonProperties(true, true, Resources.ERR_REPORT_NEXT_BUTTON);
            form.SetExtraButtonProperties(false, false, "");

            Utils.StyleTitleAndMessage(titleLabel, messageLabel);
            titleLabel.Font = Consts.FONT_ERR_TITLE;
            titleLabel.ForeColor = Consts.COLOR_ERROR;
            warningPictureBox.Image = Resources.Warning_Red;
        }

        internal void SetErrorCode(int errCd)
        {
            Program.Log("Showing error screen for code " + errCd);
            titleLabel.Text = GetTitle(errCd);
            messageLabel.Text = GetMessage(errCd);
        }

        /// <summary>
        /// Only two codes have their own title; every other code gets the default title.
        /// </summary>
        internal static string GetTitle(int errCd)
        {
            switch (errCd)
            {
                case Consts.ERR_CD_LATEST_VER_ALREADY_INSTALLED:
                    return Resources.ERR_TITLE_ALREADY_AT_LATEST;
                case Consts.ERR_APPS_RUNNING:
                    return Resources.X1_APPS_STILL_RUNNING_TITLE;
                default:
                    return Resources.ERR_TITLE_DEFAULT;
            }
        }

        /// <summary>
        /// ERR_CD, DOT_NET_RETURN_CD and other codes share this switch, so their values must all
        /// differ; C# rejects duplicate case labels.
        /// </summary>
        internal static string GetMessage(int errCd)
        {
            switch (errCd)
            {
                case Consts.ERR_CD_DOT_NET_SETUP_NOT_FOUND:
                    return Resources.ERR_MSG_DOT_NET_SETUP_NOT_FOUND;
                case Consts.ERR_CD_DOT_NET_MISSING_AND_NOT_ADMIN:
                    return Resources.ERR_MSG_DOT_NET_NOT_ADMIN;
                case Consts.ERR_CD_DOT_NET_DOWNLOAD_FAILED:
                    return Resources.ERR_MSG_DOT_NET_SETUP_DL_FAILED;
                case Consts.ERR_CD_DOT_NET_INSTALL_NOT_FOUND:
                    return Resources.ERR_MSG_DOT_NET_NOT_FOUND;
                case Consts.ERR_CD_LATEST_VER_ALREADY_INSTALLED:
                    return Resources.ERR_MSG_ALREADY_AT_LATEST;
                case Consts.ERR_CD_NO_INTERNET_CONNECTION:
                    return Resources.ERR_MSG_NO_INTERNET;
                case Consts.ERR_CD_PROXY_REQUIRED:
                    return Resources.ERR_MSG_PROXY_REQUIRED;
                case Consts.ERR_CD_SELF_UPDATE_FAILED:
                    return Resources.ERR_MSG_SELF_UPDATE_FAILED;
                case Consts.ERR_CD_NO_VERSION_FOUND_ONLINE:
                    return Resources.ERR_MSG_NO_VERSION_FOUND;
                // A bad OS and a bad service pack share one message.
                case Consts.ERR_CD_BAD_OS:
                case Consts.ERR_CD_BAD_SP:
                    return Resources.ERR_MSG_DEFAULT_OS;
                case Consts.ERR_APPS_RUNNING:
                    return Resources.X1_APPS_STILL_RUNNING_MSG;
                case Consts.DOT_NET_RETURN_CD_USER_CANCELED:
                    return Resources.ERR_MSG_DOT_NET_CANCELLED;
                case Consts.DOT_NET_RETURN_CD_FATAL_ERR:
                    return Resources.ERR_MSG_DOT_NET_FATAL;
                case Consts.DOT_NET_RETURN_CD_BAD_OS:
                    return Resources.ERR_MSG_DOT_NET_BAD_OS;
                case Consts.DOT_NET_RETURN_CD_INTERNAL_STATE_FAILURE:
                    return Resources.ERR_MSG_DOT_NET_STATE_FAILURE;
                case Consts.X1_DOWNLOAD_ERROR:
                    return Resources.X1_DOWNLOAD_LATEST_ERROR;
                default:
                    // A code not listed still gets a message, with the code passed as the format
                    // argument so it shows in the text.
                    return String.Format(Resources.ERR_MSG_DEFAULT_UNKNOWN_ERR, errCd);
            }
        }
    }
}
