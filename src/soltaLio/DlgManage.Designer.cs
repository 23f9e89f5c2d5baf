namespace com.mivenia.soltaLio
{
    partial class DlgManage
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgManage));
            this._lstUsers = new System.Windows.Forms.ListBox();
            this._btnPermissions = new System.Windows.Forms.Button();
            this._btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // _lstUsers
            // 
            this._lstUsers.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._lstUsers.FormattingEnabled = true;
            this._lstUsers.IntegralHeight = false;
            this._lstUsers.Location = new System.Drawing.Point(12, 12);
            this._lstUsers.Name = "_lstUsers";
            this._lstUsers.Size = new System.Drawing.Size(410, 300);
            this._lstUsers.Sorted = true;
            this._lstUsers.TabIndex = 0;
            this._lstUsers.SelectedIndexChanged += new System.EventHandler(this.LstUsersSelectedIndexChanged);
            this._lstUsers.DoubleClick += new System.EventHandler(this.LstUsersDoubleClick);
            // 
            // _btnPermissions
            // 
            this._btnPermissions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btnPermissions.Enabled = false;
            this._btnPermissions.Location = new System.Drawing.Point(184, 322);
            this._btnPermissions.Name = "_btnPermissions";
            this._btnPermissions.Size = new System.Drawing.Size(116, 23);
            this._btnPermissions.TabIndex = 1;
            this._btnPermissions.Text = "Berechtigungen...";
            this._btnPermissions.UseVisualStyleBackColor = true;
            this._btnPermissions.Click += new System.EventHandler(this.BtnPermissionsClick);
            // 
            // _btnClose
            // 
            this._btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._btnClose.Location = new System.Drawing.Point(306, 322);
            this._btnClose.Name = "_btnClose";
            this._btnClose.Size = new System.Drawing.Size(116, 23);
            this._btnClose.TabIndex = 2;
            this._btnClose.Text = "Schließen";
            this._btnClose.UseVisualStyleBackColor = true;
            this._btnClose.Click += new System.EventHandler(this.BtnCloseClick);
            // 
            // DlgManage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._btnClose;
            this.ClientSize = new System.Drawing.Size(434, 357);
            this.Controls.Add(this._btnClose);
            this.Controls.Add(this._btnPermissions);
            this.Controls.Add(this._lstUsers);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(300, 200);
            this.Name = "DlgManage";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "mivenia Benutzer verwalten";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListBox _lstUsers;
        private System.Windows.Forms.Button _btnPermissions;
        private System.Windows.Forms.Button _btnClose;
    }
}
