using System.Drawing;
using System.Windows.Forms;
using BootStrapper.Properties;

namespace BootStrapper.DialogControls
{
    /// <summary>
    /// Says that the older product is installed. Next goes on through NavigationManager.
    /// </summary>
    public partial class RaptorInfoControl : UserControl
    {
        internal RaptorInfoControl(MainForm form)
        {
            InitializeComponent();
            SetUpInfoScreen(this, form, titleLabel, messageLabel);
            warningPictureBox.Image = Resources.Warning_Yellow;
            Utils.CenterControl(warningPictureBox, this);
        }

        /// <summary>
        /// What the information screens share: the title and message in the content fonts and
        /// places, Next enabled as Continue and no Extra button.
        /// </summary>
        internal static void SetUpInfoScreen(UserControl screen, MainForm form, Label title, Label message)
        {
            screen.BackColor = Color.Transparent;
            form.SetNextButtonProperties(true, true, Resources.BUTTON_TEXT_CONTINUE);
            form.SetExtraButtonProperties(false, false, "");

            Utils.StyleTitleAndMessage(title, message);
        }
    }
}
