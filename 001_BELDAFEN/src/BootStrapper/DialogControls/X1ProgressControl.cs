using System.Windows.Forms;

namespace BootStrapper.DialogControls
{
    public partial class X1ProgressControl : UserControl
    {
        private MainForm mainForm;

        internal X1ProgressControl(MainForm form)
        {
            InitializeComponent();
            mainForm = form;
        }
    }
}
