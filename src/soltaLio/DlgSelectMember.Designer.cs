namespace com.mivenia.soltaLio
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// DlgSelectMember
    /// </summary>
    public partial class DlgSelectMember
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private IContainer components;

        #region Form-Designer-generierter Code
        /// <summary>
        /// Bereinigt alle verwendeten Ressourcen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(DlgSelectMember));
            this.groupBox1 = new GroupBox();
            this._btnReload = new Button();
            this._txtMemberPrefix = new TextBox();
            this.label5 = new Label();
            this._txtUsersGroupPrefix = new TextBox();
            this.label2 = new Label();
            this._lstSelectedUser = new CheckedListBox();
            this._btnOK = new Button();
            this._btnCancel = new Button();
            this._btnCheckNone = new Button();
            this._btnCheckAll = new Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this._btnReload);
            this.groupBox1.Controls.Add(this._txtMemberPrefix);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this._txtUsersGroupPrefix);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Location = new Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(379, 48);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Filter";
            // 
            // _btnReload
            // 
            this._btnReload.Cursor = Cursors.Hand;
            this._btnReload.FlatAppearance.BorderSize = 0;
            this._btnReload.FlatStyle = FlatStyle.Flat;
            this._btnReload.Image = global::com.mivenia.soltaLio.Properties.Resources.Refresh;
            this._btnReload.Location = new Point(342, 18);
            this._btnReload.Name = "_btnReload";
            this._btnReload.Size = new Size(20, 20);
            this._btnReload.TabIndex = 12;
            this._btnReload.TextImageRelation = TextImageRelation.ImageBeforeText;
            this._btnReload.UseVisualStyleBackColor = true;
            this._btnReload.Click += this.BtnReloadClick;
            // 
            // _txtMemberPrefix
            // 
            this._txtMemberPrefix.BorderStyle = BorderStyle.None;
            this._txtMemberPrefix.Location = new Point(226, 22);
            this._txtMemberPrefix.Name = "_txtMemberPrefix";
            this._txtMemberPrefix.Size = new Size(107, 13);
            this._txtMemberPrefix.TabIndex = 53;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(177, 22);
            this.label5.Name = "label5";
            this.label5.Size = new Size(43, 13);
            this.label5.TabIndex = 52;
            this.label5.Text = "Mitglied";
            // 
            // _txtUsersGroupPrefix
            // 
            this._txtUsersGroupPrefix.BorderStyle = BorderStyle.None;
            this._txtUsersGroupPrefix.Location = new Point(57, 22);
            this._txtUsersGroupPrefix.Name = "_txtUsersGroupPrefix";
            this._txtUsersGroupPrefix.Size = new Size(107, 13);
            this._txtUsersGroupPrefix.TabIndex = 51;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(9, 22);
            this.label2.Name = "label2";
            this.label2.Size = new Size(42, 13);
            this.label2.TabIndex = 50;
            this.label2.Text = "Gruppe";
            // 
            // _lstSelectedUser
            // 
            this._lstSelectedUser.Anchor = (AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right));
            this._lstSelectedUser.BorderStyle = BorderStyle.None;
            this._lstSelectedUser.FormattingEnabled = true;
            this._lstSelectedUser.Location = new Point(12, 65);
            this._lstSelectedUser.Name = "_lstSelectedUser";
            this._lstSelectedUser.Size = new Size(379, 135);
            this._lstSelectedUser.TabIndex = 1;
            this._lstSelectedUser.SelectedIndexChanged += this.LstSelectedUserSelectedIndexChanged;
            this._lstSelectedUser.Click += this.OnLstSelectedUserClicked;
            // 
            // _btnOK
            // 
            this._btnOK.Anchor = (AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right));
            this._btnOK.Enabled = false;
            this._btnOK.Location = new Point(288, 209);
            this._btnOK.Name = "_btnOK";
            this._btnOK.Size = new Size(103, 23);
            this._btnOK.TabIndex = 2;
            this._btnOK.Text = "Übernehmen";
            this._btnOK.UseVisualStyleBackColor = true;
            this._btnOK.Click += this.BtnOkClick;
            // 
            // _btnCancel
            // 
            this._btnCancel.Anchor = (AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right));
            this._btnCancel.Location = new Point(179, 209);
            this._btnCancel.Name = "_btnCancel";
            this._btnCancel.Size = new Size(103, 23);
            this._btnCancel.TabIndex = 3;
            this._btnCancel.Text = "Abbrechen";
            this._btnCancel.UseVisualStyleBackColor = true;
            this._btnCancel.Click += this.BtnCancelClick;
            // 
            // _btnCheckNone
            // 
            this._btnCheckNone.Anchor = (AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left));
            this._btnCheckNone.Cursor = Cursors.Hand;
            this._btnCheckNone.FlatAppearance.BorderSize = 0;
            this._btnCheckNone.FlatStyle = FlatStyle.Flat;
            this._btnCheckNone.Image = global::com.mivenia.soltaLio.Properties.Resources.CheckNone;
            this._btnCheckNone.Location = new Point(38, 208);
            this._btnCheckNone.Name = "_btnCheckNone";
            this._btnCheckNone.Size = new Size(20, 20);
            this._btnCheckNone.TabIndex = 11;
            this._btnCheckNone.TextImageRelation = TextImageRelation.ImageBeforeText;
            this._btnCheckNone.UseVisualStyleBackColor = true;
            this._btnCheckNone.Click += this.BtnCheckNoneClick;
            // 
            // _btnCheckAll
            // 
            this._btnCheckAll.Anchor = (AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left));
            this._btnCheckAll.Cursor = Cursors.Hand;
            this._btnCheckAll.FlatAppearance.BorderSize = 0;
            this._btnCheckAll.FlatStyle = FlatStyle.Flat;
            this._btnCheckAll.Image = global::com.mivenia.soltaLio.Properties.Resources.CheckAll;
            this._btnCheckAll.Location = new Point(12, 208);
            this._btnCheckAll.Name = "_btnCheckAll";
            this._btnCheckAll.Size = new Size(20, 20);
            this._btnCheckAll.TabIndex = 10;
            this._btnCheckAll.TextImageRelation = TextImageRelation.ImageBeforeText;
            this._btnCheckAll.UseVisualStyleBackColor = true;
            this._btnCheckAll.Click += this.BtnCheckAllClick;
            // 
            // DlgSelectMember
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(410, 240);
            this.Controls.Add(this._btnCheckNone);
            this.Controls.Add(this._btnCheckAll);
            this.Controls.Add(this._btnCancel);
            this.Controls.Add(this._btnOK);
            this.Controls.Add(this._lstSelectedUser);
            this.Controls.Add(this.groupBox1);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new Size(426, 278);
            this.Name = "DlgSelectMember";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Mitglieder auswählen";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private GroupBox groupBox1;
        private TextBox _txtMemberPrefix;
        private Label label5;
        private TextBox _txtUsersGroupPrefix;
        private Label label2;
        private CheckedListBox _lstSelectedUser;
        private Button _btnOK;
        private Button _btnCancel;
        private Button _btnCheckNone;
        private Button _btnCheckAll;
        private Button _btnReload;
    }
}
