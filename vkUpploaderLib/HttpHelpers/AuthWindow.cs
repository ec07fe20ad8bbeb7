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
            // Ignores the login page and the sign-in pages on the way, so the window stays open
            // until the browser reaches the redirect.
            if (!e.Url.ToString().StartsWith(AuthHelper.RedirectUrl))
                return;

            // The redirect closes the window; DialogResult becomes OK only when
            // ProcessAuthResult accepts the URL.
            if (AuthHelper.ProcessAuthResult(e.Url.ToString()))
                DialogResult = DialogResult.OK;

            _form.Close();
        }
    }
}
