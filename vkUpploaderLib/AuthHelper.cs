/*
 * Signs the user in through the API's OAuth page in a modal browser dialog, keeping the outcome in
 * static fields that ApiHelper reads. Auth builds the form; once it is shown, the browser opens
 * AuthUrl. Navigations are ignored until the browser reaches RedirectUrl, whose address is parsed
 * either into Token, ExpiresIn, UserID and the token times, or into the three error fields, which
 * are also raised through LoginError. The handler sets the form's DialogResult, closing the
 * dialog, and Auth returns true only for OK. All state is static, so each sign-in overwrites the
 * last.
 */
using System;
using System.Configuration;
using System.Windows.Forms;
using System.Linq;
using System.Net;
using vkUpploaderLib.Exceptions;
using vkUpploaderLib.Resourses;
namespace vkUpploaderLib
{
	public class AuthHelper
    {
		public const string AuthClientID = "YOUR_CLIENT_ID";
		/// <summary>
		/// The API's address, from the appSettings entry ApiAddress; the method calls and the
		/// sign-in address both start with it.
		/// </summary>
		public static readonly string ApiAddress = ConfigurationManager.AppSettings["ApiAddress"];
		public static readonly string RedirectUrl = ApiAddress + "/blank.html";
		/// <summary>
		/// response_type=token makes the token come back inside the redirect address, which IsError
		/// then parses.
		/// </summary>
		public static readonly string AuthUrl = ApiAddress + "/oauth/authorize?client_id=" + AuthClientID + "&scope=photos&redirect_uri=" + RedirectUrl + "&display=popup&response_type=token";

		public static readonly string[] SeparatorsError = new string[] { "error=", "=", "&", "error_description", "error_reason" };
		public static readonly string[] SeparatorsSucceed = new string[] { "access_token", "=", "&", "expires_in", "user_id" };
		public static string ErrorReason;
		public static string ErrorDescripton;
		public static string Error;

		public static string Token;
		public static DateTime TokenExpires;
		public static string ExpiresIn;
		public static string UserID;
		public static DateTime TokenObtained;

		private static WebBrowser _webBrowser;
		private static Form _form = null;

		public static CookieContainer Cokies;

		public static event EventHandler<ErrorEventArgs> LoginError;

		public static bool Auth()
		{
			try
			{
				CreateForm();

				// Closing the window before RedirectUrl is reached gives a result other than OK,
				// so Auth returns false.
				if (_form.DialogResult == DialogResult.OK)
					return true;
				else
					return false;
			}
			finally
			{
				// A form shown with ShowDialog is not disposed when it closes.
				if (_form != null)
					_form.Dispose();
			}
		}

		private static void CreateForm()
		{
			_form = null;
			_webBrowser = null;

			_form = new Form();
			_webBrowser = new WebBrowser();
			_webBrowser.Navigated += new WebBrowserNavigatedEventHandler(browser_Navigated);
			_webBrowser.Dock = DockStyle.Fill;
			_form.Controls.Add(_webBrowser);

			_form.Shown += new EventHandler(form_Shown);

			_form.Width = 800;
			_form.Height = 400;
			_form.Text = string.Format("{0} : {1}", StringResources.ProductName, StringResources.Auth);
			_form.StartPosition = FormStartPosition.CenterScreen;
			_form.FormBorderStyle = FormBorderStyle.FixedDialog;
			_form.MaximizeBox = false;
			_form.ShowDialog();
		}

		private static void form_Shown(object sender, EventArgs e)
		{
			_webBrowser.Navigate(AuthUrl);
		}

		private static void browser_Navigated(object sender, WebBrowserNavigatedEventArgs e)
		{
			// The authorize page and the sign-in pages on the way are skipped; only the redirect to
			// RedirectUrl is parsed.
			if (!e.Url.ToString().StartsWith(RedirectUrl))
				return;

			ProcessAuthResult(e.Url.ToString());
		}

		private static void ProcessAuthResult(string url)
		{
			if (IsError(url))
			{
				if (LoginError != null)
					LoginError(null, new ErrorEventArgs(new Exception(string.Format(
						"{0}: {1}\n{2}: {3}\n{4}: {5}",
						StringResources.Error,
						Error,
						StringResources.ErrorReason,
						ErrorReason,
						StringResources.ErrorDescription,
						ErrorDescripton
						))));
				// Setting DialogResult on a modal form closes it and ends ShowDialog in
				// CreateForm.
				_form.DialogResult = DialogResult.Cancel;
				return;
			}

			// Cookies are read here, while the browser still exists; Auth disposes the form as
			// soon as the dialog ends.
			Cokies = GetCookieContainer();

			_form.DialogResult = DialogResult.OK; 
		}

		private static CookieContainer GetCookieContainer()
		{
			CookieContainer cookieContainer = new CookieContainer();
			string cookie = _webBrowser.Document.Cookie;
			// Document.Cookie holds "name=value; name2=value2"; an item without '=' is kept with
			// an empty value, and a value may itself hold '='.
			foreach (string item in cookie.Split(';'))
			{
				string[] nameValue = item.Split(new[] { '=' }, 2);
				string name = nameValue[0];
				string value = string.Empty;
				if (nameValue.Length > 1)
					value = nameValue[1];

				var path = "/";
				// Every cookie is filed under path "/" and this fixed domain, whatever page set
				// it.
				var domain = ".vkontakte.ru";

				cookieContainer.Add(new Cookie(name.Trim(), value.Trim(), path, domain)); 
			}
			return cookieContainer;

		}
		
		private static bool IsError(string url)
		{
			// Any redirect address that contains "error" anywhere is treated as a failure.
			if (url.Contains("error"))
			{
				// For a redirect ending in #error=a&error_reason=b&error_description=c, the split
				// removes the separators and Skip(1) drops the part before the first one, leaving
				// a, b, c in that order.
				string[] strings = url.Split(SeparatorsError, StringSplitOptions.RemoveEmptyEntries).Skip(1).ToArray();
				Error = strings[0];
				ErrorReason =strings[1];
				ErrorDescripton = strings[2];
				return true;
			}
			else
			{
				// For #access_token=T&expires_in=86400&user_id=5 this leaves T, 86400 and 5, so
				// TokenExpires is 86400 seconds after now; an expires_in that is not an integer
				// makes int.Parse throw.
				string[] strings =  url.Split(SeparatorsSucceed, StringSplitOptions.RemoveEmptyEntries).Skip(1).ToArray();
				Token = strings[0];
				ExpiresIn = strings[1];
				UserID = strings[2];
				TokenObtained = DateTime.Now;
				TokenExpires = DateTime.Now + new TimeSpan(0, 0, 0, int.Parse(ExpiresIn));
				return false;
			}
			
		}
	}
}
