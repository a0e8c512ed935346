using System.Windows.Forms;

namespace BootStrapper.DialogControls
{
    public partial class RaptorInfoControl : UserControl
    {
        private MainForm mainForm;

        internal RaptorInfoControl(MainForm form)
        {
            InitializeComponent();
            mainForm = form;
        }
    }
}
