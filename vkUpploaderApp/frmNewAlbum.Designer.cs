namespace vkUpploaderApp
{
    partial class frmNewAlbum
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmNewAlbum));
            this.lb_AlbumName = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.btn_Create = new System.Windows.Forms.Button();
            this.lb_PermissionsView = new System.Windows.Forms.Label();
            this.lb_PermissionsComment = new System.Windows.Forms.Label();
            this.cbView = new System.Windows.Forms.ComboBox();
            this.cbComment = new System.Windows.Forms.ComboBox();
            this.name_errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.name_errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // lb_AlbumName
            // 
            this.lb_AlbumName.AutoSize = true;
            this.lb_AlbumName.Location = new System.Drawing.Point(84, 21);
            this.lb_AlbumName.Name = "lb_AlbumName";
            this.lb_AlbumName.Size = new System.Drawing.Size(140, 21);
            this.lb_AlbumName.TabIndex = 0;
            this.lb_AlbumName.Text = "[NewAlbumName]";
            // 
            // tbName
            // 
            this.tbName.Location = new System.Drawing.Point(84, 45);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(263, 29);
            this.tbName.TabIndex = 1;
            // 
            // btn_Create
            // 
            this.btn_Create.Location = new System.Drawing.Point(156, 242);
            this.btn_Create.Name = "btn_Create";
            this.btn_Create.Size = new System.Drawing.Size(119, 35);
            this.btn_Create.TabIndex = 2;
            this.btn_Create.Text = "[BtnCreate]";
            this.btn_Create.UseVisualStyleBackColor = true;
            this.btn_Create.Click += new System.EventHandler(this.btn_Create_Click);
            // 
            // lb_PermissionsView
            // 
            this.lb_PermissionsView.AutoSize = true;
            this.lb_PermissionsView.Location = new System.Drawing.Point(84, 86);
            this.lb_PermissionsView.Name = "lb_PermissionsView";
            this.lb_PermissionsView.Size = new System.Drawing.Size(138, 21);
            this.lb_PermissionsView.TabIndex = 3;
            this.lb_PermissionsView.Text = "[PermissionsView]";
            // 
            // lb_PermissionsComment
            // 
            this.lb_PermissionsComment.AutoSize = true;
            this.lb_PermissionsComment.Location = new System.Drawing.Point(84, 152);
            this.lb_PermissionsComment.Name = "lb_PermissionsComment";
            this.lb_PermissionsComment.Size = new System.Drawing.Size(173, 21);
            this.lb_PermissionsComment.TabIndex = 3;
            this.lb_PermissionsComment.Text = "[PermissionsComment]";
            // 
            // cbView
            // 
            this.cbView.FormattingEnabled = true;
            this.cbView.Location = new System.Drawing.Point(84, 110);
            this.cbView.Name = "cbView";
            this.cbView.Size = new System.Drawing.Size(263, 29);
            this.cbView.TabIndex = 4;
            // 
            // cbComment
            // 
            this.cbComment.FormattingEnabled = true;
            this.cbComment.Location = new System.Drawing.Point(84, 176);
            this.cbComment.Name = "cbComment";
            this.cbComment.Size = new System.Drawing.Size(263, 29);
            this.cbComment.TabIndex = 5;
            // 
            // name_errorProvider
            // 
            this.name_errorProvider.ContainerControl = this;
            // 
            // frmNewAlbum
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(426, 289);
            this.Controls.Add(this.cbComment);
            this.Controls.Add(this.cbView);
            this.Controls.Add(this.lb_PermissionsComment);
            this.Controls.Add(this.lb_PermissionsView);
            this.Controls.Add(this.btn_Create);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.lb_AlbumName);
            this.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MaximizeBox = false;
            this.Name = "frmNewAlbum";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmNewAlbum";
            ((System.ComponentModel.ISupportInitialize)(this.name_errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lb_AlbumName;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.Button btn_Create;
        private System.Windows.Forms.Label lb_PermissionsView;
        private System.Windows.Forms.Label lb_PermissionsComment;
        private System.Windows.Forms.ComboBox cbView;
        private System.Windows.Forms.ComboBox cbComment;
        private System.Windows.Forms.ErrorProvider name_errorProvider;
    }
}
