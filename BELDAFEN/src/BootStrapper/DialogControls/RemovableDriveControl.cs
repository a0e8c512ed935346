using System.Windows.Forms;
using BootStrapper.Properties;

namespace BootStrapper.DialogControls
{
    /// <summary>
    /// Says that the index settings (FilesConfig.xml in the data folder) list a removable drive.
    /// Next goes on to the options screen.
    /// </summary>
    public partial class RemovableDriveControl : UserControl
    {
        internal RemovableDriveControl(MainForm form)
        {
            InitializeComponent();
            RaptorInfoControl.SetUpInfoScreen(this, form, titleLabel, messageLabel);
            warningPictureBox.Image = Resources.Warning_Yellow;
            Utils.CenterControl(warningPictureBox, this);
        }
    }
}
