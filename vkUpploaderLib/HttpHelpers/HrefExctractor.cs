using System;
using System.Threading;
using System.Windows.Forms;

namespace vkUpploaderLib.HttpHelpers
{ 
	/// <summary>
	/// Opens the photo page in a hidden-from-taskbar dialog and reads the full-size image link from
	/// the page, reloading the page when it stays idle.
	/// </summary>
	class HrefExctractor:WebBrowserWindow
	{
		private const string UrlPattern = "http://vkontakte.ru/photo{0}_{1}";
		private const string SrcDownnloadTag = "pv_download";
		private const string TagPeople = "pv_tag_link";

		private bool _isCompleted;

		private object _lockObject = new object();

		private DateTime _timeStampUpdated = DateTime.Now;

		public HrefExctractor(string userId, string photoId)
			: base(string.Format(UrlPattern, userId, photoId))
		{

		}

		/// <summary>
		/// The arguments are unused; the page URL comes from the constructor. Returns null when the
		/// window closes without finding the download link.
		/// </summary>
		public string GetOriginalUrl(string userId, string photoId)
		{
			try
			{
				CreateControls();
				_webBrowser.Navigated += new WebBrowserNavigatedEventHandler(OnBrowserNavigatedEventHandler);
				

				_timeStampUpdated = DateTime.Now;
				Thread t = new Thread(new ThreadStart(SynchronizeThreadMethed));
				t.Start();

				_form.ShowDialog();
				return _bigPictureUrl;
			}
			finally
			{
				// Stops the watchdog thread even if ShowDialog throws; under the lock, so that the
				// watchdog never reaches the disposed browser.
				lock (_lockObject)
				{
					_isCompleted = true;
					DisposeControls();
				}
			}
		}

		private string _bigPictureUrl;

		private void OnBrowserNavigatedEventHandler(object sender, WebBrowserNavigatedEventArgs e)
		{
			try
			{
				_timeStampUpdated = DateTime.Now;
				if (_webBrowser.Document != null)
				{
					var extractedTag = _webBrowser.Document.GetElementById(SrcDownnloadTag);
					if (extractedTag != null)
					{
						// Holding the lock keeps the watchdog from issuing a reload while the
						// result is stored and the form closes.
						lock (_lockObject)
						{
							// A link that cannot be read still ends the dialog, with no URL.
							try
							{
								_bigPictureUrl = GetLinkFromHtmlElement(extractedTag);
							}
							finally
							{
								_isCompleted = true;
								_form.Close();
							}
							return;
						}

					}
					// A page showing the people-tag link but no download link is accepted as done,
					// with no URL.
					if (_webBrowser.Document.GetElementById(TagPeople) != null)
					{
						_isCompleted = true;
						_form.Close();
					}
				}
			}
			catch (Exception)
			{}
		}

		private string GetLinkFromHtmlElement(HtmlElement extractedTag)
		{

			// Takes the text between href=" and .jpg; the length end - start - 2 drops the
			// 6-character href=" prefix and adds back the 4 characters of ".jpg". With href at 10
			// and .jpg" at 40, the result spans 34 characters.
			int start = extractedTag.OuterHtml.IndexOf(@"href=""");

			int end = extractedTag.OuterHtml.IndexOf(@".jpg""", start);

			return extractedTag.OuterHtml.Substring(start + @"href=""".Length, end - start - 2);
			
		}

		/// <summary>
		/// Watchdog: waits 2 s, then reloads the page through the UI thread whenever no navigation
		/// has happened for 5 s, checking every 100 ms until done. The reload is posted, not waited
		/// for: the UI thread may itself be waiting for the lock.
		/// </summary>
		private void SynchronizeThreadMethed()
		{
			Thread.Sleep(2000);
			while (true)
			{
				if (_isCompleted)
					return;
				if (DateTime.Now - new TimeSpan(0, 0, 5) > _timeStampUpdated)
				{
					_timeStampUpdated = DateTime.Now;
					if (Monitor.TryEnter(_lockObject))
					{
						try
						{
							if (!_isCompleted)
								_webBrowser.BeginInvoke((MethodInvoker)(() => _webBrowser.Navigate(_url)));
						}
						finally
						{
							Monitor.Exit(_lockObject);
						}
					}
				}
				Thread.Sleep(100);
			}
		}

	}
}
