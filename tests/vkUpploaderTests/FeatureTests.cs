/*
 * Each test drives one feature through the app's forms and library against the ApiStub that
 * StubSetUp starts once for the whole run. StubSetUp also signs in, so AuthHelper.Token already
 * holds a token the stub issued. Tests share AuthHelper's static state, Settings.Default and the
 * stub's in-memory albums. That is why tests that swap the token put the saved one back
 * afterwards. Forms are created on this STA thread.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;
using vkUpploaderApp;
using vkUpploaderApp.Properties;
using vkUpploaderLib;
using vkUpploaderLib.Exceptions;
using vkUpploaderLib.Objects;

namespace vkUpploaderTests
{
    /// <summary>
    /// One test for each feature, through the program's own classes, against the API stand-in.
    /// </summary>
    [TestFixture, Apartment(ApartmentState.STA)]
    public class FeatureTests
    {
        [Test]
        public void StartTakesTheSavedSignInWhileItHasNotExpired()
        {
            // The stub-issued token is kept and then cleared from AuthHelper, so the last
            // assertion holds only if SignIn copied it back from the saved settings. An expiry one
            // hour ahead keeps TokenExpires later than DateTime.Now.
            string token = AuthHelper.Token;
            Settings.Default.Token = token;
            Settings.Default.UserID = AuthHelper.UserID;
            Settings.Default.TokenExpires = DateTime.Now.AddHours(1);
            AuthHelper.Token = null;

            Assert.IsTrue(Program.SignIn());
            Assert.AreEqual(token, AuthHelper.Token);
        }

        [Test]
        public void SignInSkipsTheLoginPagesAndReadsAnErrorRedirect()
        {
            string token = AuthHelper.Token;
            // browser_Navigated is private and static, so it is reached by reflection with a null
            // sender. A navigation to the stub's login address must leave the token unchanged, so
            // that address is not read as a sign-in result.
            MethodInfo navigated = typeof(AuthHelper).GetMethod("browser_Navigated", BindingFlags.NonPublic | BindingFlags.Static);
            navigated.Invoke(null, new object[] { null, new WebBrowserNavigatedEventArgs(new Uri(AuthHelper.ApiAddress + "/login?act=login&soft=1")) });
            Assert.AreEqual(token, AuthHelper.Token);

            // IsError fills AuthHelper's error fields from the redirect fragment. The description
            // is kept percent-encoded as User%20denied, not decoded.
            Assert.IsTrue(StubSetUp.IsError("http://127.0.0.1/blank.html#error=access_denied&error_reason=user_denied&error_description=User%20denied"));
            Assert.AreEqual("access_denied", AuthHelper.Error);
            Assert.AreEqual("user_denied", AuthHelper.ErrorReason);
            Assert.AreEqual("User%20denied", AuthHelper.ErrorDescripton);
        }

        [TestCase(false)]
        [TestCase(true)]
        public void CaptureUploadsToTheDefaultAlbumAndPutsTheLinkOnTheClipboard(bool toGroup)
        {
            // A null target means the user's own page. The stub gives its single group Cats the
            // first id from its counter, "1", so a group album gets owner_id "-1".
            string target = toGroup ? ApiHelper.GetGroups().Single(g => g.Name == "Cats").Id : null;
            Settings.Default.DefaultTargetId = target;
            Settings.Default.DefaultAlbum = ApiHelper.CreateNewAlbum(0, 0, "Uploads", target);
            Clipboard.Clear();

            using (frmTray tray = new frmTray())
            {
                tray.Show();
                // The stub serves uploaded bytes back unchanged, so the 40 by 30 size checked
                // below is exactly what the capture of this rectangle produced and sent.
                tray.CaptureImage(Point.Empty, Point.Empty, new Rectangle(0, 0, 40, 30), 0);
                // The link must start with ApiAddress because the stub builds each photo's src
                // from its own Address plus /photos/<id>.jpg.
                Pump(() => Clipboard.GetText().StartsWith(AuthHelper.ApiAddress));
            }

            byte[] photo = new WebClient().DownloadData(Clipboard.GetText());
            using (Image image = Image.FromStream(new MemoryStream(photo)))
                Assert.AreEqual(new Size(40, 30), image.Size);
            Album album = ApiHelper.GetAlbumsForUserOrGroup(target).Single(a => a.Id == Settings.Default.DefaultAlbum.Id);
            // Each case creates a new Uploads album above, so a count of 1 is this capture alone.
            Assert.AreEqual(1, album.Count);
        }

        [Test]
        public void ClickWithoutDragCapturesNothing()
        {
            using (frmTray tray = new frmTray())
            using (frmScreenRegion region = new frmScreenRegion())
            {
                tray.Show();
                region.Show();
                Application.DoEvents();
                // Mouse down and up land on the same point (10, 10), with no move between them.
                // OnMouseDown and OnMouseUp are protected on Control, hence the reflection. The
                // region form must then answer Abort.
                MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0);
                foreach (string handler in new[] { "OnMouseDown", "OnMouseUp" })
                    typeof(Control).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(region, new object[] { click });
                Assert.AreEqual(DialogResult.Abort, region.DialogResult);
            }
        }

        [Test]
        public void RefusedTokenGivesVkExceptionWithAuthorizationCode()
        {
            string token = AuthHelper.Token;
            // "not-issued" was never added to the stub's token set, so every method call gets
            // error 5, which VkException maps to Authorization. The finally block restores the
            // real token for the tests that follow.
            AuthHelper.Token = "not-issued";
            try
            {
                VkException ex = Assert.Throws<VkException>(() => ApiHelper.GetAlbums());
                Assert.AreEqual(VkExceptionsEnum.Authorization, ex.Code);
            }
            finally
            {
                AuthHelper.Token = token;
            }
        }

        /// <summary>
        /// The stub numbers albums from a counter starting at 1, so 999999 is far above any id it
        /// hands out in one run. The third case also makes the sign-in window appear, and the timer
        /// below closes it.
        /// </summary>
        [TestCase(null, null, Description = "no default album chosen yet")]
        [TestCase("999999", null, Description = "an album that the API does not know")]
        [TestCase("999999", "not-issued", Description = "a refused token, and the user closes the sign-in window")]
        public void UploadErrorReachesTheExceptionEventAndTheFileIsDeleted(string albumId, string refusedToken)
        {
            string token = AuthHelper.Token;
            AuthHelper.Token = refusedToken ?? token;
            Settings.Default.DefaultAlbum = albumId == null ? null : new Album { Id = albumId };
            Settings.Default.DefaultTargetId = null;
            string file = Path.GetTempFileName();
            string message = null;
            bool completed = false;

            using (Form form = new Form())
            using (NotifyIcon icon = new NotifyIcon())
            using (System.Windows.Forms.Timer closeSignIn = new System.Windows.Forms.Timer { Interval = 100, Enabled = true })
            {
                // Every 100 ms, any open form whose title ends with the Auth string is closed,
                // acting as the user who shuts the sign-in window.
                closeSignIn.Tick += (sender, e) => Application.OpenForms.Cast<Form>()
                    .Where(f => f.Text.EndsWith(vkUpploaderLib.Resourses.StringResources.Auth)).ToList().ForEach(f => f.Close());
                form.Show();
                WebUploader uploader = new WebUploader(form, icon);
                uploader.Exception += (sender, e) => message = e.Message;
                uploader.Completed += () => completed = true;
                // GetTempFileName has already created the file, so the final check shows it was
                // removed. Completed must fire on each error path, or Pump fails after its limit.
                uploader.Start(file, true);
                Pump(() => completed);
            }
            AuthHelper.Token = token;

            Assert.IsNotNull(message);
            Assert.IsFalse(File.Exists(file));
        }

        [Test]
        public void SettingsListTargetsAndAlbumsAndApplySavesThem()
        {
            VkGroup group = ApiHelper.GetGroups().Single(g => g.Name == "Cats");
            Album groupAlbum = ApiHelper.CreateNewAlbum(0, 0, "Cats at home", group.Id);
            Album ownAlbum = ApiHelper.CreateNewAlbum(3, 3, "Mine", null);
            Settings.Default.DefaultTargetId = group.Id;
            Settings.Default.DefaultAlbumId = groupAlbum.Id;

            using (frmSettings form = new frmSettings())
            {
                form.Show();
                ComboBox targets = Find<ComboBox>(form, "cbTargetGroup");
                ComboBox albums = Find<ComboBox>(form, "cbAlbums");
                // The first entry is the own-page item named MyPage, followed by the stub's
                // groups, and Cats is its only group. The album list opens on the saved
                // DefaultAlbumId.
                CollectionAssert.AreEqual(new[] { StringResources.MyPage, "Cats" }, targets.Items.Cast<VkGroup>().Select(g => g.Name));
                Assert.AreEqual(groupAlbum.Id, ((Album)albums.SelectedItem).Id);

                // Index 0 is the own page, so Apply saves a null target id together with the album
                // chosen from the own page's list.
                targets.SelectedIndex = 0;
                albums.SelectedItem = albums.Items.Cast<Album>().Single(a => a.Id == ownAlbum.Id);
                Find<Button>(form, "btApply").PerformClick();
            }

            Assert.IsNull(Settings.Default.DefaultTargetId);
            Assert.AreEqual(ownAlbum.Id, Settings.Default.DefaultAlbumId);
        }

        [Test]
        public void NewAlbumNeedsANameAndIsCreatedForTheTarget()
        {
            VkGroup group = ApiHelper.GetGroups().Single(g => g.Name == "Cats");
            int albumsBefore = ApiHelper.GetAlbumsForUserOrGroup(group.Id).Count;

            using (frmNewAlbum form = new frmNewAlbum(group.Id))
            {
                form.Show();
                Find<Button>(form, "btn_Create").PerformClick();
                // With an empty name, Create leaves DialogResult at None, and the unchanged album
                // count shows nothing was sent to the stub.
                Assert.AreEqual(DialogResult.None, form.DialogResult);
                Assert.AreEqual(albumsBefore, ApiHelper.GetAlbumsForUserOrGroup(group.Id).Count);

                Find<TextBox>(form, "tbName").Text = "Holidays";
                Find<Button>(form, "btn_Create").PerformClick();
                Assert.AreEqual(DialogResult.OK, form.DialogResult);
            }

            Album created = ApiHelper.GetAlbumsForUserOrGroup(group.Id).Single(a => a.Name == "Holidays");
            // Creating the album also makes it the default album.
            Assert.AreEqual(created.Id, Settings.Default.DefaultAlbumId);
        }

        [TestCase("en", "Settings", "All users")]
        [TestCase("ru", "Настройки", "Всем пользователям")]
        public void StringsFollowTheLanguage(string culture, string settings, string everyone)
        {
            // StringResources.Culture is left null here, so lookups follow the thread's
            // CurrentUICulture. The saved culture is restored so later tests keep their language.
            CultureInfo saved = Thread.CurrentThread.CurrentUICulture;
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(culture);
            try
            {
                Assert.AreEqual(settings, StringResources.Settings);
                Assert.AreEqual(everyone, vkUpploaderLib.Resourses.StringResources.Everyone);
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = saved;
            }
        }

        private static T Find<T>(Form form, string name) where T : Control
        {
            // Controls.Find searches nested controls too. Single throws when the name is missing
            // or appears more than once.
            return (T)form.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Runs the message loop until done is true, for the steps that the uploader invokes on
        /// the UI thread.
        /// </summary>
        private static void Pump(Func<bool> done)
        {
            // The 30-second limit makes a wait that never finishes fail at the assertion below
            // instead of hanging the run.
            DateTime until = DateTime.Now.AddSeconds(30);
            while (!done() && DateTime.Now < until)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.IsTrue(done());
        }
    }
}
