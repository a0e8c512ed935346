using System.Windows.Forms;

namespace BootStrapper.DialogControls
{
    public partial class LicenseEntryControl : UserControl
    {
        private MainForm mainForm;

        internal LicenseEntryControl(MainForm form)
        {
            InitializeComponent();
            mainForm = form;
        }
    }
}
