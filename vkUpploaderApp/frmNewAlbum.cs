/*
 * Dialog that takes an album name plus view and comment permissions, creates the album through
 * ApiHelper.CreateNewAlbum, and stores it as the default album in the application settings. A null
 * group id selects the own-page permission lists; any other id selects the group lists. The dialog
 * closes with OK after a non-empty name is entered.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using vkUpploaderApp.Properties;
using vkUpploaderLib;

namespace vkUpploaderApp
{
    public partial class frmNewAlbum : Form
    {
        private readonly string _groupId;

        public frmNewAlbum(string groupId)
        {
            _groupId = groupId;

            InitializeComponent();
            Text = StringResources.NewAlbumForm;
            lb_AlbumName.Text = StringResources.NewAlbumName;
            lb_PermissionsView.Text = StringResources.PermissionsView;
            lb_PermissionsComment.Text = StringResources.PermissionsComment;
            btn_Create.Text = StringResources.ButtonCreate;

            // A null group id means the album goes to the user's own page, and this single test
            // chooses both permission lists below.
            var isMyPage = _groupId == null;

            if(isMyPage)
                cbView.DataSource = PermissionsDictionary.PermissionsView;
            else
                cbView.DataSource = PermissionsDictionary.PermissionsGroupView;

            // The items are key/value pairs. Showing Value on screen leaves the numeric Key for
            // btn_Create_Click to read.
            cbView.DisplayMember = "Value";

            if(isMyPage)
                cbComment.DataSource = PermissionsDictionary.PermissionsComment;
            else
                cbComment.DataSource = PermissionsDictionary.PermissionsGroupComment;

            cbComment.DisplayMember = "Value";
        }

        public static string NewAlbumName { get; set; }

        private void btn_Create_Click(object sender, EventArgs e)
        {
            // Clears any mark left by an earlier failed click before checking again.
            name_errorProvider.Clear();
            if (tbName.Text == string.Empty)
            {
                this.name_errorProvider.SetError(this.tbName,
                                                      StringResources.NameCannotBeEmpty);
                return;
            }

            // The album is created only when both combo boxes hold a pair with an int key.
            // Otherwise the dialog still closes with OK and nothing is created.
            if (cbView.SelectedItem is KeyValuePair<int, string> && cbComment.SelectedItem is KeyValuePair<int, string>)
            {
                Settings.Default.DefaultAlbum = ApiHelper.CreateNewAlbum( ((KeyValuePair<int, string>)cbView.SelectedItem).Key, ((KeyValuePair<int, string>)cbComment.SelectedItem).Key, tbName.Text, _groupId);
                // The id is stored beside the album, and Save persists both so that frmSettings
                // can preselect the new album.
                Settings.Default.DefaultAlbumId = Settings.Default.DefaultAlbum.Id;
                Settings.Default.Save();
            }

            DialogResult = DialogResult.OK;
        }
    }
}
