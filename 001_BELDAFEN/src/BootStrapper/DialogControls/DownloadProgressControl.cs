using System.Windows.Forms;

namespace BootStrapper.DialogControls
{
    public partial class DownloadProgressControl : UserControl
    {
        private MainForm mainForm;

        internal bool doneDownload;

        internal DownloadProgressControl(MainForm form)
        {
            InitializeComponent();
            mainForm = form;
        }
    }
}
