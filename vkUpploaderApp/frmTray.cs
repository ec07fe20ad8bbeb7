using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using vkUpploaderApp.Properties;

namespace vkUpploaderApp
{
    /// <summary>
    /// The main form: never shown, it holds the tray icon with its menu and the uploader.
    /// </summary>
    public partial class frmTray : Form
    {
        private readonly WebUploader _webUploader;

        public frmTray()
        {
            InitializeComponent();
            notifyIcon.Text = StringResources.ProductName;
            miCapture.Text = StringResources.CaptureRegion;
            miSettings.Text = StringResources.Settings;
            miExit.Text = StringResources.Exit;

            _webUploader = new WebUploader(this, notifyIcon);
            // Exception is raised on the upload's thread.
            _webUploader.Exception += (sender, e) => BeginInvoke((MethodInvoker)(() =>
                MessageBox.Show(e.Message, StringResources.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error)));
            _webUploader.Completed += () => miCapture.Enabled = true;
        }

        /// <summary>
        /// Showing the form registers it in Application.OpenForms, where frmScreenRegion finds it,
        /// and creates the handle that the uploader invokes through; it is hidden again at once.
        /// </summary>
        protected override void SetVisibleCore(bool value)
        {
            base.SetVisibleCore(value);
            if (value)
                base.SetVisibleCore(false);
        }

        /// <summary>
        /// Copies rect's size of the screen from source to destination in a bitmap after delay
        /// milliseconds, saves it as a JPEG in a temporary file and uploads it; the file is deleted
        /// after the upload.
        /// </summary>
        public void CaptureImage(Point source, Point destination, Rectangle rect, int delay)
        {
            Thread.Sleep(delay);
            string fileName = Path.GetTempFileName();
            using (Bitmap bitmap = new Bitmap(rect.Width, rect.Height))
            {
                using (Graphics graphics = Graphics.FromImage(bitmap))
                    graphics.CopyFromScreen(source, destination, rect.Size);
                bitmap.Save(fileName, ImageFormat.Jpeg);
            }

            miCapture.Enabled = false;
            _webUploader.Start(fileName, true);
        }

        private void miCapture_Click(object sender, EventArgs e)
        {
            // The overlay's mouse handlers draw screen coordinates as client ones, so it covers
            // the screen from (0,0).
            using (frmScreenRegion region = new frmScreenRegion())
            {
                region.StartPosition = FormStartPosition.Manual;
                region.Bounds = Screen.PrimaryScreen.Bounds;
                region.ShowDialog();
            }
        }

        private void miSettings_Click(object sender, EventArgs e)
        {
            using (frmSettings settings = new frmSettings())
                settings.ShowDialog();
        }

        private void miExit_Click(object sender, EventArgs e)
        {
            notifyIcon.Visible = false;
            Application.Exit();
        }
    }
}
