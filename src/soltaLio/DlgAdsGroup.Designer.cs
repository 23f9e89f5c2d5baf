namespace com.mivenia.soltaLio
{
    partial class DlgAdsGroup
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgAdsGroup));
            this.label1 = new System.Windows.Forms.Label();
            this._txtGroupName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this._txtDescription = new System.Windows.Forms.TextBox();
            this._groupScope = new System.Windows.Forms.GroupBox();
            this._rdUniversal = new System.Windows.Forms.RadioButton();
            this._rdGlobal = new System.Windows.Forms.RadioButton();
            this._rdLokal = new System.Windows.Forms.RadioButton();
            this._btnOK = new System.Windows.Forms.Button();
            this._btnCancel = new System.Windows.Forms.Button();
            this._btnUpdate = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this._txtSignature = new System.Windows.Forms.Label();
            this._llConfigureSecurity = new System.Windows.Forms.LinkLabel();
            this._lstGroupUsers = new System.Windows.Forms.ListBox();
            this.label4 = new System.Windows.Forms.Label();
            this._btnRemoveUserFromGroup = new System.Windows.Forms.Button();
            this._btnAddUserToGroup = new System.Windows.Forms.Button();
            this._btnReload = new System.Windows.Forms.Button();
            this._groupScope.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Name";
            // 
            // _txtGroupName
            // 
            this._txtGroupName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._txtGroupName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtGroupName.Location = new System.Drawing.Point(98, 19);
            this._txtGroupName.Name = "_txtGroupName";
            this._txtGroupName.Size = new System.Drawing.Size(314, 13);
            this._txtGroupName.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Beschreibung";
            // 
            // _txtDescription
            // 
            this._txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._txtDescription.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtDescription.Location = new System.Drawing.Point(98, 40);
            this._txtDescription.Multiline = true;
            this._txtDescription.Name = "_txtDescription";
            this._txtDescription.Size = new System.Drawing.Size(234, 83);
            this._txtDescription.TabIndex = 3;
            // 
            // _groupScope
            // 
            this._groupScope.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._groupScope.Controls.Add(this._rdUniversal);
            this._groupScope.Controls.Add(this._rdGlobal);
            this._groupScope.Controls.Add(this._rdLokal);
            this._groupScope.Location = new System.Drawing.Point(338, 42);
            this._groupScope.Name = "_groupScope";
            this._groupScope.Size = new System.Drawing.Size(108, 83);
            this._groupScope.TabIndex = 4;
            this._groupScope.TabStop = false;
            this._groupScope.Text = "Sichtbarkeit";
            // 
            // _rdUniversal
            // 
            this._rdUniversal.AutoSize = true;
            this._rdUniversal.Location = new System.Drawing.Point(22, 57);
            this._rdUniversal.Name = "_rdUniversal";
            this._rdUniversal.Size = new System.Drawing.Size(67, 17);
            this._rdUniversal.TabIndex = 2;
            this._rdUniversal.Text = "universal";
            this._rdUniversal.UseVisualStyleBackColor = true;
            // 
            // _rdGlobal
            // 
            this._rdGlobal.AutoSize = true;
            this._rdGlobal.Location = new System.Drawing.Point(22, 37);
            this._rdGlobal.Name = "_rdGlobal";
            this._rdGlobal.Size = new System.Drawing.Size(53, 17);
            this._rdGlobal.TabIndex = 1;
            this._rdGlobal.Text = "global";
            this._rdGlobal.UseVisualStyleBackColor = true;
            // 
            // _rdLokal
            // 
            this._rdLokal.AutoSize = true;
            this._rdLokal.Checked = true;
            this._rdLokal.Location = new System.Drawing.Point(22, 17);
            this._rdLokal.Name = "_rdLokal";
            this._rdLokal.Size = new System.Drawing.Size(47, 17);
            this._rdLokal.TabIndex = 0;
            this._rdLokal.TabStop = true;
            this._rdLokal.Text = "lokal";
            this._rdLokal.UseVisualStyleBackColor = true;
            // 
            // _btnOK
            // 
            this._btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btnOK.Location = new System.Drawing.Point(324, 281);
            this._btnOK.Name = "_btnOK";
            this._btnOK.Size = new System.Drawing.Size(122, 23);
            this._btnOK.TabIndex = 5;
            this._btnOK.Text = "Gruppe anlegen";
            this._btnOK.UseVisualStyleBackColor = true;
            this._btnOK.Click += new System.EventHandler(this.BtnOKClick);
            // 
            // _btnCancel
            // 
            this._btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._btnCancel.Location = new System.Drawing.Point(192, 281);
            this._btnCancel.Name = "_btnCancel";
            this._btnCancel.Size = new System.Drawing.Size(122, 23);
            this._btnCancel.TabIndex = 6;
            this._btnCancel.Text = "Abbrechen";
            this._btnCancel.UseVisualStyleBackColor = true;
            this._btnCancel.Click += new System.EventHandler(this.BtnCancelClick);
            // 
            // _btnUpdate
            // 
            this._btnUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btnUpdate.Location = new System.Drawing.Point(324, 281);
            this._btnUpdate.Name = "_btnUpdate";
            this._btnUpdate.Size = new System.Drawing.Size(122, 23);
            this._btnUpdate.TabIndex = 9;
            this._btnUpdate.Text = "Gruppe anpassen";
            this._btnUpdate.UseVisualStyleBackColor = true;
            this._btnUpdate.Visible = false;
            this._btnUpdate.Click += new System.EventHandler(this.BtnUpdateClick);
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 286);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(82, 13);
            this.label3.TabIndex = 10;
            this.label3.Text = "Berechtigungen";
            // 
            // _txtSignature
            // 
            this._txtSignature.AutoSize = true;
            this._txtSignature.Location = new System.Drawing.Point(16, 167);
            this._txtSignature.Name = "_txtSignature";
            this._txtSignature.Size = new System.Drawing.Size(0, 13);
            this._txtSignature.TabIndex = 13;
            this._txtSignature.Visible = false;
            // 
            // _llConfigureSecurity
            // 
            this._llConfigureSecurity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._llConfigureSecurity.AutoSize = true;
            this._llConfigureSecurity.Location = new System.Drawing.Point(98, 286);
            this._llConfigureSecurity.Name = "_llConfigureSecurity";
            this._llConfigureSecurity.Size = new System.Drawing.Size(80, 13);
            this._llConfigureSecurity.TabIndex = 14;
            this._llConfigureSecurity.TabStop = true;
            this._llConfigureSecurity.Text = "konfigurieren ...";
            this._llConfigureSecurity.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnllConfigureSecurityLinkClicked);
            // 
            // _lstGroupUsers
            // 
            this._lstGroupUsers.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._lstGroupUsers.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._lstGroupUsers.FormattingEnabled = true;
            this._lstGroupUsers.Location = new System.Drawing.Point(98, 129);
            this._lstGroupUsers.Name = "_lstGroupUsers";
            this._lstGroupUsers.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this._lstGroupUsers.Size = new System.Drawing.Size(348, 143);
            this._lstGroupUsers.TabIndex = 29;
            this._lstGroupUsers.SelectedIndexChanged += new System.EventHandler(this.LstGroupUsersSelectedIndexChanged);
            this._lstGroupUsers.DoubleClick += new System.EventHandler(this.LstGroupUsersDoubleClick);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 131);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(49, 13);
            this.label4.TabIndex = 30;
            this.label4.Text = "Benutzer";
            // 
            // _btnRemoveUserFromGroup
            // 
            this._btnRemoveUserFromGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._btnRemoveUserFromGroup.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnRemoveUserFromGroup.Enabled = false;
            this._btnRemoveUserFromGroup.FlatAppearance.BorderSize = 0;
            this._btnRemoveUserFromGroup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnRemoveUserFromGroup.Image = global::com.mivenia.soltaLio.Properties.Resources.minus_32;
            this._btnRemoveUserFromGroup.Location = new System.Drawing.Point(60, 252);
            this._btnRemoveUserFromGroup.Name = "_btnRemoveUserFromGroup";
            this._btnRemoveUserFromGroup.Size = new System.Drawing.Size(20, 20);
            this._btnRemoveUserFromGroup.TabIndex = 34;
            this._btnRemoveUserFromGroup.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnRemoveUserFromGroup.UseVisualStyleBackColor = true;
            this._btnRemoveUserFromGroup.Click += new System.EventHandler(this.BtnRemoveUserFromGroupClick);
            // 
            // _btnAddUserToGroup
            // 
            this._btnAddUserToGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._btnAddUserToGroup.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnAddUserToGroup.Enabled = false;
            this._btnAddUserToGroup.FlatAppearance.BorderSize = 0;
            this._btnAddUserToGroup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnAddUserToGroup.Image = global::com.mivenia.soltaLio.Properties.Resources.plus_32;
            this._btnAddUserToGroup.Location = new System.Drawing.Point(15, 252);
            this._btnAddUserToGroup.Name = "_btnAddUserToGroup";
            this._btnAddUserToGroup.Size = new System.Drawing.Size(20, 20);
            this._btnAddUserToGroup.TabIndex = 33;
            this._btnAddUserToGroup.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnAddUserToGroup.UseVisualStyleBackColor = true;
            this._btnAddUserToGroup.Click += new System.EventHandler(this.BtnAddUserToGroupClick);
            // 
            // _btnReload
            // 
            this._btnReload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnReload.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnReload.Enabled = false;
            this._btnReload.FlatAppearance.BorderSize = 0;
            this._btnReload.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnReload.Image = global::com.mivenia.soltaLio.Properties.Resources.Refresh;
            this._btnReload.Location = new System.Drawing.Point(426, 15);
            this._btnReload.Name = "_btnReload";
            this._btnReload.Size = new System.Drawing.Size(20, 20);
            this._btnReload.TabIndex = 8;
            this._btnReload.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnReload.UseVisualStyleBackColor = true;
            this._btnReload.Click += new System.EventHandler(this.BtnReloadClick);
            // 
            // DlgAdsGroup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._btnCancel;
            this.ClientSize = new System.Drawing.Size(467, 314);
            this.Controls.Add(this._btnRemoveUserFromGroup);
            this.Controls.Add(this._btnAddUserToGroup);
            this.Controls.Add(this.label4);
            this.Controls.Add(this._lstGroupUsers);
            this.Controls.Add(this._llConfigureSecurity);
            this.Controls.Add(this._txtSignature);
            this.Controls.Add(this.label3);
            this.Controls.Add(this._btnReload);
            this.Controls.Add(this._btnCancel);
            this.Controls.Add(this._groupScope);
            this.Controls.Add(this._txtDescription);
            this.Controls.Add(this.label2);
            this.Controls.Add(this._txtGroupName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this._btnOK);
            this.Controls.Add(this._btnUpdate);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(483, 352);
            this.Name = "DlgAdsGroup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Active Directory Gruppe für mivenia User pflegen";
            this._groupScope.ResumeLayout(false);
            this._groupScope.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox _txtGroupName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox _txtDescription;
        private System.Windows.Forms.GroupBox _groupScope;
        private System.Windows.Forms.RadioButton _rdUniversal;
        private System.Windows.Forms.RadioButton _rdGlobal;
        private System.Windows.Forms.RadioButton _rdLokal;
        private System.Windows.Forms.Button _btnOK;
        private System.Windows.Forms.Button _btnCancel;
        private System.Windows.Forms.Button _btnReload;
        private System.Windows.Forms.Button _btnUpdate;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label _txtSignature;
        private System.Windows.Forms.LinkLabel _llConfigureSecurity;
        private System.Windows.Forms.ListBox _lstGroupUsers;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button _btnAddUserToGroup;
        private System.Windows.Forms.Button _btnRemoveUserFromGroup;
    }
}
