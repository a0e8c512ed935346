using System.Windows.Forms;

namespace BootStrapper.DialogControls
{
    public partial class RemovableDriveControl : UserControl
    {
        private MainForm mainForm;

        internal RemovableDriveControl(MainForm form)
        {
            InitializeComponent();
            mainForm = form;
        }
    }
}
