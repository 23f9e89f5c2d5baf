namespace com.mivenia.soltaLio
{
    partial class DlgAdsUser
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
            if (disposing)
            {
                _formToolTip.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgAdsUser));
            this._lblLogin = new System.Windows.Forms.Label();
            this._txtLogin = new System.Windows.Forms.TextBox();
            this._lblVorname = new System.Windows.Forms.Label();
            this._txtVorname = new System.Windows.Forms.TextBox();
            this._lblNachname = new System.Windows.Forms.Label();
            this._txtNachname = new System.Windows.Forms.TextBox();
            this._lblEmail = new System.Windows.Forms.Label();
            this._txtEmail = new System.Windows.Forms.TextBox();
            this._btnPermissions = new System.Windows.Forms.Button();
            this._btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // _lblLogin
            // 
            this._lblLogin.AutoSize = true;
            this._lblLogin.Location = new System.Drawing.Point(12, 15);
            this._lblLogin.Name = "_lblLogin";
            this._lblLogin.Size = new System.Drawing.Size(46, 13);
            this._lblLogin.TabIndex = 0;
            this._lblLogin.Text = "Kennung";
            // 
            // _txtLogin
            // 
            this._txtLogin.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._txtLogin.Location = new System.Drawing.Point(84, 12);
            this._txtLogin.Name = "_txtLogin";
            this._txtLogin.ReadOnly = true;
            this._txtLogin.Size = new System.Drawing.Size(260, 20);
            this._txtLogin.TabIndex = 1;
            // 
            // _lblVorname
            // 
            this._lblVorname.AutoSize = true;
            this._lblVorname.Location = new System.Drawing.Point(12, 41);
            this._lblVorname.Name = "_lblVorname";
            this._lblVorname.Size = new System.Drawing.Size(49, 13);
            this._lblVorname.TabIndex = 2;
            this._lblVorname.Text = "Vorname";
            // 
            // _txtVorname
            // 
            this._txtVorname.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._txtVorname.Location = new System.Drawing.Point(84, 38);
            this._txtVorname.Name = "_txtVorname";
            this._txtVorname.ReadOnly = true;
            this._txtVorname.Size = new System.Drawing.Size(260, 20);
            this._txtVorname.TabIndex = 3;
            // 
            // _lblNachname
            // 
            this._lblNachname.AutoSize = true;
            this._lblNachname.Location = new System.Drawing.Point(12, 67);
            this._lblNachname.Name = "_lblNachname";
            this._lblNachname.Size = new System.Drawing.Size(59, 13);
            this._lblNachname.TabIndex = 4;
            this._lblNachname.Text = "Nachname";
            // 
            // _txtNachname
            // 
            this._txtNachname.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._txtNachname.Location = new System.Drawing.Point(84, 64);
            this._txtNachname.Name = "_txtNachname";
            this._txtNachname.ReadOnly = true;
            this._txtNachname.Size = new System.Drawing.Size(260, 20);
            this._txtNachname.TabIndex = 5;
            // 
            // _lblEmail
            // 
            this._lblEmail.AutoSize = true;
            this._lblEmail.Location = new System.Drawing.Point(12, 93);
            this._lblEmail.Name = "_lblEmail";
            this._lblEmail.Size = new System.Drawing.Size(39, 13);
            this._lblEmail.TabIndex = 6;
            this._lblEmail.Text = "E-Mail";
            // 
            // _txtEmail
            // 
            this._txtEmail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._txtEmail.Location = new System.Drawing.Point(84, 90);
            this._txtEmail.Name = "_txtEmail";
            this._txtEmail.ReadOnly = true;
            this._txtEmail.Size = new System.Drawing.Size(260, 20);
            this._txtEmail.TabIndex = 7;
            // 
            // _btnPermissions
            // 
            this._btnPermissions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btnPermissions.Location = new System.Drawing.Point(106, 124);
            this._btnPermissions.Name = "_btnPermissions";
            this._btnPermissions.Size = new System.Drawing.Size(116, 23);
            this._btnPermissions.TabIndex = 8;
            this._btnPermissions.Text = "Berechtigungen...";
            this._btnPermissions.UseVisualStyleBackColor = true;
            this._btnPermissions.Click += new System.EventHandler(this.BtnPermissionsClick);
            // 
            // _btnClose
            // 
            this._btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._btnClose.Location = new System.Drawing.Point(228, 124);
            this._btnClose.Name = "_btnClose";
            this._btnClose.Size = new System.Drawing.Size(116, 23);
            this._btnClose.TabIndex = 9;
            this._btnClose.Text = "Schließen";
            this._btnClose.UseVisualStyleBackColor = true;
            this._btnClose.Click += new System.EventHandler(this.BtnCloseClick);
            // 
            // DlgAdsUser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._btnClose;
            this.ClientSize = new System.Drawing.Size(356, 159);
            this.Controls.Add(this._btnClose);
            this.Controls.Add(this._btnPermissions);
            this.Controls.Add(this._txtEmail);
            this.Controls.Add(this._lblEmail);
            this.Controls.Add(this._txtNachname);
            this.Controls.Add(this._lblNachname);
            this.Controls.Add(this._txtVorname);
            this.Controls.Add(this._lblVorname);
            this.Controls.Add(this._txtLogin);
            this.Controls.Add(this._lblLogin);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgAdsUser";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Mitglied";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label _lblLogin;
        private System.Windows.Forms.TextBox _txtLogin;
        private System.Windows.Forms.Label _lblVorname;
        private System.Windows.Forms.TextBox _txtVorname;
        private System.Windows.Forms.Label _lblNachname;
        private System.Windows.Forms.TextBox _txtNachname;
        private System.Windows.Forms.Label _lblEmail;
        private System.Windows.Forms.TextBox _txtEmail;
        private System.Windows.Forms.Button _btnPermissions;
        private System.Windows.Forms.Button _btnClose;
    }
}
