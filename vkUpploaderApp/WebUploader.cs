/*
 * Uploads an image file to the album and target stored in the app settings, on a background task,
 * then reports back through events. InternalStart does the upload and catches any error. It can
 * run a sign-in on the UI thread and retry once, and optionally deletes the local file. On success
 * it copies the photo's largest-size link to the clipboard and shows a balloon tip. All clipboard,
 * tray and Completed calls go through the control passed to the constructor, so they run on that
 * control's thread.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using vkUpploaderApp.Properties;
using vkUpploaderLib;
using vkUpploaderLib.Exceptions;

namespace vkUpploaderApp
{
    internal class WebUploader
    {
        private readonly Control _mainThreadHandle;
        private readonly NotifyIcon _notifyIcon;
        public WebUploader(Control mainThreadHandle, NotifyIcon notifyIcon)
        {
            _mainThreadHandle = mainThreadHandle;
            _notifyIcon = notifyIcon;
        }

        public event MethodInvoker Completed;

        public event EventHandler<ExceptionEventArgs> Exception;

        public void Start(string fileName, bool deleteFile)
        {
            // Start returns at once. Exception handlers are therefore raised on the pool thread,
            // while Completed is marshalled to the UI thread.
            Task.Factory.StartNew(() => InternalStart(fileName, deleteFile));
        }

        /// <summary>
        /// isRecursiveEntry marks the single retry after a sign-in, so a second refused token is
        /// reported instead of prompting again.
        /// </summary>
        private void InternalStart(string fileName, bool deleteFile, bool isRecursiveEntry = false)
        {
            vkUpploaderLib.Objects.Photo photo = null;
            try
            {
                photo = ApiHelper.UploadImage(fileName, Settings.Default.DefaultAlbum.Id, Settings.Default.DefaultTargetId);
            }
            catch (Exception ex)
            {
                VkException vkException = ex as VkException;
                // Only a refused token leads to the sign-in; every other error, and a refused token
                // whose sign-in the user closed, reaches Exception.
                if (vkException != null && !isRecursiveEntry && vkException.Code == VkExceptionsEnum.Authorization)
                {
                    if (OnMainThread(WebUploaderOnUserAuthorizationFailed))
                    {
                        // The retry does its own deletion, clipboard copy and Completed call, so
                        // returning here keeps them from running twice.
                        InternalStart(fileName, deleteFile, true);
                        return;
                    }
                }
                Exception.Invoke(this, new ExceptionEventArgs(ex));
            }

            // The file is deleted whether or not the upload succeeded.
            if (deleteFile)
            {
                TryDeleteFile(fileName);
            }

            if (photo != null)
            {
                OnMainThread(() => Clipboard.SetText(photo.BiggestSrc));
                OnMainThread(WebUpploaderUrlSetInClipboard);
            }

            // Completed follows the catch, so it is raised after a reported failure too.
            OnMainThread(() => Completed());
        }
        /// <summary>
        /// Any error from File.Delete is swallowed, leaving the file in place.
        /// </summary>
        private void TryDeleteFile(string fileName)
        {
            try
            {
                File.Delete(fileName);
            }
            catch (Exception)
            {
            }
        }

        private void WebUpploaderUrlSetInClipboard()
        {
            _notifyIcon.ShowBalloonTip(2000, StringResources.ProductName, StringResources.UrlCopiedToClipboard,
                ToolTipIcon.Info);
        }

        private bool OnMainThread(Func<bool> func)
        {
            bool res = false;
            // Control.Invoke blocks until the delegate has run on the control's thread, so res
            // holds the result when returned.
            _mainThreadHandle.Invoke(new Action(() => { res = func(); }));
            return res;
        }
        private void OnMainThread(Action action)
        {
            _mainThreadHandle.Invoke(action);
        }

        internal static bool WebUploaderOnUserAuthorizationFailed()
        {
            // Only a successful sign-in stores and saves the new token, expiry and user id.
            // Otherwise settings stay unchanged and false is returned.
            var result = AuthHelper.Auth();
            if (result)
            {
                Settings.Default.Token = AuthHelper.Token;
                Settings.Default.TokenExpires = AuthHelper.TokenExpires;
                Settings.Default.UserID = AuthHelper.UserID;
                Settings.Default.Save();
            }
            return result;
        }
    }
}
