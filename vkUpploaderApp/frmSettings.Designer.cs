namespace vkUpploaderApp
{
    partial class frmSettings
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSettings));
            this.btLogout = new System.Windows.Forms.Button();
            this.cbAlbums = new System.Windows.Forms.ComboBox();
            this.lbUploadAlbum = new System.Windows.Forms.Label();
            this.btCreateNew = new System.Windows.Forms.Button();
            this.cbLanguage = new System.Windows.Forms.ComboBox();
            this.lbLanguage = new System.Windows.Forms.Label();
            this.btApply = new System.Windows.Forms.Button();
            this.lbTarget = new System.Windows.Forms.Label();
            this.cbTargetGroup = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // btLogout
            // 
            this.btLogout.Location = new System.Drawing.Point(13, 246);
            this.btLogout.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btLogout.Name = "btLogout";
            this.btLogout.Size = new System.Drawing.Size(106, 35);
            this.btLogout.TabIndex = 1;
            this.btLogout.Text = "[Logout]";
            this.btLogout.UseVisualStyleBackColor = true;
            this.btLogout.Click += new System.EventHandler(this.btLogout_Click);
            // 
            // cbAlbums
            // 
            this.cbAlbums.FormattingEnabled = true;
            this.cbAlbums.Location = new System.Drawing.Point(16, 122);
            this.cbAlbums.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbAlbums.Name = "cbAlbums";
            this.cbAlbums.Size = new System.Drawing.Size(246, 28);
            this.cbAlbums.TabIndex = 2;
            // 
            // lbUploadAlbum
            // 
            this.lbUploadAlbum.AutoSize = true;
            this.lbUploadAlbum.Location = new System.Drawing.Point(17, 93);
            this.lbUploadAlbum.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbUploadAlbum.Name = "lbUploadAlbum";
            this.lbUploadAlbum.Size = new System.Drawing.Size(112, 20);
            this.lbUploadAlbum.TabIndex = 3;
            this.lbUploadAlbum.Text = "[UploadAlbum]";
            // 
            // btCreateNew
            // 
            this.btCreateNew.Location = new System.Drawing.Point(284, 118);
            this.btCreateNew.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btCreateNew.Name = "btCreateNew";
            this.btCreateNew.Size = new System.Drawing.Size(106, 35);
            this.btCreateNew.TabIndex = 4;
            this.btCreateNew.Text = "[CreateNew]";
            this.btCreateNew.UseVisualStyleBackColor = true;
            this.btCreateNew.Click += new System.EventHandler(this.btCreateNew_Click);
            // 
            // cbLanguage
            // 
            this.cbLanguage.FormattingEnabled = true;
            this.cbLanguage.Location = new System.Drawing.Point(16, 203);
            this.cbLanguage.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbLanguage.Name = "cbLanguage";
            this.cbLanguage.Size = new System.Drawing.Size(246, 28);
            this.cbLanguage.TabIndex = 5;
            // 
            // lbLanguage
            // 
            this.lbLanguage.AutoSize = true;
            this.lbLanguage.Location = new System.Drawing.Point(17, 178);
            this.lbLanguage.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbLanguage.Name = "lbLanguage";
            this.lbLanguage.Size = new System.Drawing.Size(84, 20);
            this.lbLanguage.TabIndex = 3;
            this.lbLanguage.Text = "[Language]";
            // 
            // btApply
            // 
            this.btApply.Location = new System.Drawing.Point(284, 246);
            this.btApply.Name = "btApply";
            this.btApply.Size = new System.Drawing.Size(106, 35);
            this.btApply.TabIndex = 6;
            this.btApply.Text = "[Apply]";
            this.btApply.UseVisualStyleBackColor = true;
            this.btApply.Click += new System.EventHandler(this.btApply_Click);
            // 
            // lbTarget
            // 
            this.lbTarget.AutoSize = true;
            this.lbTarget.Location = new System.Drawing.Point(17, 14);
            this.lbTarget.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbTarget.Name = "lbTarget";
            this.lbTarget.Size = new System.Drawing.Size(139, 20);
            this.lbTarget.TabIndex = 8;
            this.lbTarget.Text = "[Target group\\user]";
            // 
            // cbTargetGroup
            // 
            this.cbTargetGroup.FormattingEnabled = true;
            this.cbTargetGroup.Location = new System.Drawing.Point(16, 43);
            this.cbTargetGroup.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbTargetGroup.Name = "cbTargetGroup";
            this.cbTargetGroup.Size = new System.Drawing.Size(246, 28);
            this.cbTargetGroup.TabIndex = 7;
            this.cbTargetGroup.SelectedIndexChanged += new System.EventHandler(this.cbTargetGroup_SelectedIndexChanged);
            // 
            // frmSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(403, 292);
            this.Controls.Add(this.lbTarget);
            this.Controls.Add(this.cbTargetGroup);
            this.Controls.Add(this.btApply);
            this.Controls.Add(this.cbLanguage);
            this.Controls.Add(this.btCreateNew);
            this.Controls.Add(this.lbLanguage);
            this.Controls.Add(this.lbUploadAlbum);
            this.Controls.Add(this.cbAlbums);
            this.Controls.Add(this.btLogout);
            this.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MaximizeBox = false;
            this.Name = "frmSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmAlbums";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btLogout;
        private System.Windows.Forms.ComboBox cbAlbums;
        private System.Windows.Forms.Label lbUploadAlbum;
        private System.Windows.Forms.Button btCreateNew;
        private System.Windows.Forms.ComboBox cbLanguage;
        private System.Windows.Forms.Label lbLanguage;
        private System.Windows.Forms.Button btApply;
        private System.Windows.Forms.Label lbTarget;
        private System.Windows.Forms.ComboBox cbTargetGroup;
    }
}
