using System;
using System.Windows.Forms;
using BootStrapper.Properties;

namespace BootStrapper.DialogControls
{
    /// <summary>
    /// Laid over the window to show a licence text. Close disposes it; the opener waits for
    /// Disposed.
    /// </summary>
    public partial class EulaViewer : UserControl
    {
        internal EulaViewer(string text)
        {
            InitializeComponent();
            eulaTextBox.Text = text;
            eulaTextBox.Font = Consts.FONT_CONTENT;
            closeButton.Text = Resources.BUTTON_TXT_CLOSE;
            closeButton.Font = Consts.FONT_BUTTON;
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            Dispose();
        }
    }
}
