/*
 * Settings window for the upload target, the default album and the interface language. The
 * constructor sets the labels, fills the language list, then runs BindGroups and BindAlbums in
 * that order, because albums are loaded for whichever target is selected. Changing the target
 * reloads its albums, and creating an album through frmNewAlbum rebinds them. Apply writes the
 * language, album and target to Settings.Default and saves. Logout clears the stored token and
 * restarts the application.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using vkUpploaderApp.Properties;
using vkUpploaderLib;
using vkUpploaderLib.Objects;

namespace vkUpploaderApp
{
    public partial class frmSettings : Form
    {
        /// <summary>
        /// The target list starts with an entry whose id is null, standing for the user's own page,
        /// followed by the groups from ApiHelper.GetGroups.
        /// </summary>
        private List<VkGroup> _groups;

        public frmSettings()
        {
            InitializeComponent();

            Text = StringResources.Settings;
            btCreateNew.Text = StringResources.CreateNewAlbum;
            lbUploadAlbum.Text = StringResources.UploadAlbum;
            btLogout.Text = StringResources.Logout;
            lbLanguage.Text = StringResources.Language;
            lbTarget.Text = StringResources.Target;
            btApply.Text = StringResources.Apply;

            cbLanguage.DataSource = AvailableLanguages.Languages;
            cbLanguage.ValueMember = "Value";
            // Shows the saved culture's display name. GetName returns null for a culture that is
            // not in the list.
            cbLanguage.Text = AvailableLanguages.GetName(Settings.Default.CurrentCulture);

            BindGroups();
            BindAlbums();
        }

        private void BindGroups()
        {
            _groups = new List<VkGroup>();
            _groups.Add(new VkGroup()
                            {
                                Id = null,
                                Name = StringResources.MyPage
                            });
            _groups.AddRange(ApiHelper.GetGroups());

            cbTargetGroup.Items.Clear();
            foreach (var group in _groups)
                cbTargetGroup.Items.Add(group);

            // Setting the index raises SelectedIndexChanged, which loads that target's albums.
            // Selecting the saved target below loads them again.
            cbTargetGroup.SelectedIndex = 0;


            // If no group matches the saved target id, the first entry stays selected.
            var item = _groups.Where(g => g.Id == Settings.Default.DefaultTargetId).FirstOrDefault();
            if (item != null)
                cbTargetGroup.SelectedItem = item;
        }

        private void BindAlbums()
        {
            // There is nothing to load while no target is selected.
            if (cbTargetGroup.SelectedItem == null)
                return;

            var albums = ApiHelper.GetAlbumsForUserOrGroup(((VkGroup)cbTargetGroup.SelectedItem).Id);

            cbAlbums.DataSource = albums;
            var defaultAlbumId = Settings.Default.DefaultAlbumId;
            // Preselects the saved default album. If that album is not among this target's albums,
            // the selection is left as the binding set it.
            var item = albums.Where(album => album.Id == defaultAlbumId).FirstOrDefault();
            if (item != null)
                cbAlbums.SelectedItem = item;

        }

        private void ShowException(string message)
        {

            MessageBox.Show(message, StringResources.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void btCreateNew_Click(object sender, EventArgs e)
        {
            // The new album goes to the selected target, and a null id makes frmNewAlbum use the
            // own-page permission lists.
            var groupId = ((VkGroup)cbTargetGroup.SelectedItem).Id;
            var ofrm = new frmNewAlbum(groupId);
            if (ofrm.ShowDialog() == DialogResult.OK)
                BindAlbums();
        }

        private void btLogout_Click(object sender, EventArgs e)
        {
            Settings.Default.Token = null;
            // MinValue is stored as the expiry. Save must run before Restart so that the next
            // instance starts without the token.
            Settings.Default.TokenExpires = DateTime.MinValue;
            Settings.Default.Save();
            Close();
            System.Windows.Forms.Application.Restart();
        }

        private void btApply_Click(object sender, EventArgs e)
        {
            // Language items are string pairs, and the culture code in Key is what gets stored.
            if (cbLanguage.SelectedItem != null)
            {
                Settings.Default.CurrentCulture = ((KeyValuePair<string, string>)cbLanguage.SelectedItem).Key;
            }

            if (cbAlbums.SelectedItem != null)
            {
                Settings.Default.DefaultAlbum = cbAlbums.SelectedItem as Album;
                // The album's id is stored beside it, as frmNewAlbum does, so that BindAlbums can
                // preselect it next time.
                Settings.Default.DefaultAlbumId = Settings.Default.DefaultAlbum.Id;
            }
            if (cbTargetGroup.SelectedItem != null)
            {
                Settings.Default.DefaultTarget = (cbTargetGroup.SelectedItem as VkGroup).Name;
                // Both the name and the id are saved, but BindGroups matches on the id only.
                Settings.Default.DefaultTargetId = (cbTargetGroup.SelectedItem as VkGroup).Id;
            }
             

            Settings.Default.Save();
            Close();
        }

        private void cbTargetGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbTargetGroup.SelectedItem != null)
            {
                var group = (VkGroup)cbTargetGroup.SelectedItem;
                // The albums are replaced without restoring the default selection; only BindAlbums
                // does that.
                var albums = ApiHelper.GetAlbumsForUserOrGroup(group.Id);
                cbAlbums.DataSource = albums;
            }
        }
    }
}
