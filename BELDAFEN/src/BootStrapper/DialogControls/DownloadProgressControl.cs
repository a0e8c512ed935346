using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace BootStrapper.DialogControls
{
    /// <summary>
    /// Downloads the package of settings.downloadSource (from the download site, or from the
    /// folder that URL= named) to a temporary folder, showing progress, then moves on to the
    /// install. /S builds it without showing it and polls doneDownload; /S has no message loop, so
    /// the worker itself sets settings.msiToExtract and doneDownload.
    /// </summary>
    public partial class DownloadProgressControl : UserControl
    {
        private MainForm mainForm;

        /// <summary>
        /// Set when the download has ended, also when it failed; settings.msiToExtract is then left
        /// empty.
        /// </summary>
        internal volatile bool doneDownload;

        internal DownloadProgressControl(MainForm form)
        {
            InitializeComponent();
            mainForm = form;
            BackColor = Color.Transparent;
            mainForm.SetNextButtonProperties(false, false, "");
            mainForm.SetExtraButtonProperties(false, false, "");

            progressLabel.Font = Consts.FONT_HELPER_LABELS;
            progressLabel.ForeColor = Consts.COLOR_TEXT_DEFAULT;
            Utils.CenterControl(downloadProgressBar, this);
            ShowProgress(0);

            worker.RunWorkerAsync(mainForm.settings.downloadSource);
        }

        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                DownloadSource source = (DownloadSource)e.Argument;
                string destPath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), source.PackageFileName);
                Program.Log("Downloading " + source.PackageUrl + " to " + destPath);
                long size = Utils.GetFileDownloadSize(source.PackageUrl);
                Directory.CreateDirectory(Path.GetDirectoryName(destPath));

                using (Stream input = Utils.OpenDownloadStream(source.PackageUrl))
                using (Stream output = new FileStream(destPath, FileMode.CreateNew, FileAccess.Write, FileShare.None))
                {
                    byte[] buffer = new byte[65536];
                    int bytesRead;
                    int percent = 0;
                    while ((bytesRead = input.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        output.Write(buffer, 0, bytesRead);
                        int nowPercent = size > 0 ? (int)Math.Min(100, output.Length * 100 / size) : 0;
                        if (nowPercent != percent)
                        {
                            percent = nowPercent;
                            worker.ReportProgress(percent);
                        }
                    }
                }

                Program.Log("Downloaded the package: " + destPath);
                mainForm.settings.msiToExtract = destPath;
            }
            catch (Exception ex)
            {
                Program.LogError("Download of the package failed: ", ex);
            }
            finally
            {
                doneDownload = true;
            }
        }

        private void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            ShowProgress(e.ProgressPercentage);
        }

        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // /S polls doneDownload and runs the installer itself.
            if (mainForm.settings.silentInstall)
            {
                return;
            }

            if (mainForm.settings.msiToExtract != "")
            {
                NavigationManager.ShowScreen(mainForm, (int)DialogFlow.X1_PROGRESS, null);
            }
            else
            {
                NavigationManager.ShowErrorScreen(mainForm, Consts.X1_DOWNLOAD_ERROR);
            }
        }

        private void ShowProgress(int percent)
        {
            downloadProgressBar.Value = percent;
            progressLabel.Text = percent + "%";
            Utils.CenterControl(progressLabel, this);
        }
    }
}
