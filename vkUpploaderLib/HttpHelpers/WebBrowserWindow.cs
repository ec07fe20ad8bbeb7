/*
 * Base for dialogs that show one page in a browser. CreateControls builds the form and browser
 * without showing them; once a subclass shows the form, OnFormShown navigates to the stored
 * address. DisposeControls frees both controls and may run more than once, since it clears each
 * reference; the finalizer runs it if that has not happened.
 */
using System;
using System.Windows.Forms;
using vkUpploaderLib.Resourses;

namespace vkUpploaderLib.HttpHelpers
{
	class WebBrowserWindow
	{
		protected Form _form;
		protected WebBrowser _webBrowser;
		protected string _url;
		private bool _disposed;
		protected string _tittle;
		

		public WebBrowserWindow ( string url )
			: this(url, StringResources.ProductName)
		{

		}

		public WebBrowserWindow( string url, string formTittle)
		{
			
			_url = url;
			 _tittle = formTittle;
		}

		

		protected void CreateControls()
		{
			_form = new Form();
			_webBrowser = new WebBrowser();
			// Script errors on the page are suppressed so they open no message boxes.
			_webBrowser.ScriptErrorsSuppressed = true;
			_webBrowser.Dock = DockStyle.Fill;
			_form.Controls.Add(_webBrowser);
			_form.Width = 800;
			_form.Height = 400;
			_form.Text = _tittle;
			_form.StartPosition = FormStartPosition.CenterScreen;
			_form.FormBorderStyle = FormBorderStyle.FixedDialog;
			_form.MaximizeBox = false;
			_form.ShowInTaskbar = false;
			_form.Shown += new EventHandler(OnFormShown);
		}

		private void OnFormShown(object o, EventArgs args)
		{
			_webBrowser.Navigate(_url);
		}

		protected void DisposeControls()
		{

			if (_webBrowser != null)
			{
				_webBrowser.Dispose();
				_webBrowser = null;
			}
			if (_form != null)
			{
				_form.Dispose();
				_form = null;
			}
			GC.Collect();
			_disposed = true;
		}

		~WebBrowserWindow()
		{
			if (!_disposed)
			{
				DisposeControls();
			}
		}
	}
}
