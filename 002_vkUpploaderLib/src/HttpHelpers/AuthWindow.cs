using vkUpploaderLib.Resourses;
using System.Windows.Forms;

namespace vkUpploaderLib.HttpHelpers
{
    class AuthWindow : WebBrowserWindow
    {
        public DialogResult DialogResult;

        public AuthWindow(string url)
            : base(url, string.Format("{0}: {1}", StringResources.ProductName, StringResources.Auth))
        {
            NavigatedHandler += _webBrowser_Navigated;
            CreateControls();
        }

        private void _webBrowser_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {
            // Ignores navigation to the login page itself, so the window stays open until the
            // browser leaves it.
            if (e.Url.ToString() == AuthHelper.AuthUrl)
                return;

            // Any other page closes the window; DialogResult becomes OK only when
            // ProcessAuthResult accepts the URL.
            if (AuthHelper.ProcessAuthResult(e.Url.ToString()))
                DialogResult = DialogResult.OK;

            _form.Close();
        }
    }
}
