using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using vkUpploaderApp.Properties;
using vkUpploaderLib;

namespace vkUpploaderApp
{
    internal static class Program
    {
        /// <summary>
        /// Applies the saved language, signs in, then runs the tray window until Exit.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            CultureInfo.DefaultThreadCurrentUICulture = Thread.CurrentThread.CurrentUICulture = new CultureInfo(Settings.Default.CurrentCulture);

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            AuthHelper.LoginError += (sender, e) =>
                MessageBox.Show(e.Exception.Message, StringResources.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);

            if (!SignIn())
                return;

            Application.Run(new frmTray());
        }

        /// <summary>
        /// A saved sign-in that has not expired is handed to AuthHelper; otherwise the sign-in
        /// window opens and what it returns is saved. False when that sign-in fails.
        /// </summary>
        internal static bool SignIn()
        {
            if (!string.IsNullOrEmpty(Settings.Default.Token) && Settings.Default.TokenExpires > DateTime.Now)
            {
                AuthHelper.Token = Settings.Default.Token;
                AuthHelper.UserID = Settings.Default.UserID;
                return true;
            }

            return WebUploader.WebUploaderOnUserAuthorizationFailed();
        }
    }
}
