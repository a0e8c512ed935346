using System.Windows.Forms;

namespace BootStrapper.DialogControls
{
    public partial class X1WarningsControl : UserControl
    {
        private MainForm mainForm;

        internal X1WarningsControl(MainForm form)
        {
            InitializeComponent();
            mainForm = form;
        }
    }
}
