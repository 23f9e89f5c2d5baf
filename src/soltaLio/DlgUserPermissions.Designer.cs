namespace com.mivenia.soltaLio {
    partial class DlgUserPermissions {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgUserPermissions));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabClassic = new System.Windows.Forms.TabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this._btnCheckNoneClassicFunctions = new System.Windows.Forms.Button();
            this._btnCheckAllClassicFunctions = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this._lstPermissionsClassic = new System.Windows.Forms.CheckedListBox();
            this._btnCheckNoneClassicVisibilityGroups = new System.Windows.Forms.Button();
            this._btnCheckAllClassicVisibilityGroups = new System.Windows.Forms.Button();
            this._lstVisibilityGroupsClassic = new System.Windows.Forms.CheckedListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tabWeb = new System.Windows.Forms.TabPage();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this._btnCheckNoneWebFunctions = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this._btnCheckAllWebFunctions = new System.Windows.Forms.Button();
            this._lstPermissionsWeb = new System.Windows.Forms.CheckedListBox();
            this._btnCheckAllVisibilityGroupsWeb = new System.Windows.Forms.Button();
            this._btnCheckNoneVisibilityGroupsWeb = new System.Windows.Forms.Button();
            this._lstVisibilityGroupsWeb = new System.Windows.Forms.CheckedListBox();
            this.label4 = new System.Windows.Forms.Label();
            this._btnClose = new System.Windows.Forms.Button();
            this._lblMiveniaSignature = new System.Windows.Forms.Label();
            this._txtSignature = new System.Windows.Forms.TextBox();
            this._llDeleteAll = new System.Windows.Forms.LinkLabel();
            this._btnCancel = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabClassic.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tabWeb.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabClassic);
            this.tabControl1.Controls.Add(this.tabWeb);
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(421, 430);
            this.tabControl1.TabIndex = 1;
            // 
            // tabClassic
            // 
            this.tabClassic.BackColor = System.Drawing.Color.Transparent;
            this.tabClassic.Controls.Add(this.splitContainer1);
            this.tabClassic.Location = new System.Drawing.Point(4, 22);
            this.tabClassic.Name = "tabClassic";
            this.tabClassic.Padding = new System.Windows.Forms.Padding(3);
            this.tabClassic.Size = new System.Drawing.Size(413, 404);
            this.tabClassic.TabIndex = 0;
            this.tabClassic.Text = "mivenia Classic";
            this.tabClassic.UseVisualStyleBackColor = true;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer1.Location = new System.Drawing.Point(3, 3);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this._btnCheckNoneClassicFunctions);
            this.splitContainer1.Panel1.Controls.Add(this._btnCheckAllClassicFunctions);
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            this.splitContainer1.Panel1.Controls.Add(this._lstPermissionsClassic);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this._btnCheckNoneClassicVisibilityGroups);
            this.splitContainer1.Panel2.Controls.Add(this._btnCheckAllClassicVisibilityGroups);
            this.splitContainer1.Panel2.Controls.Add(this._lstVisibilityGroupsClassic);
            this.splitContainer1.Panel2.Controls.Add(this.label2);
            this.splitContainer1.Size = new System.Drawing.Size(401, 392);
            this.splitContainer1.SplitterDistance = 200;
            this.splitContainer1.TabIndex = 2;
            // 
            // _btnCheckNoneClassicFunctions
            // 
            this._btnCheckNoneClassicFunctions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnCheckNoneClassicFunctions.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnCheckNoneClassicFunctions.FlatAppearance.BorderSize = 0;
            this._btnCheckNoneClassicFunctions.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnCheckNoneClassicFunctions.Image = global::com.mivenia.soltaLio.Properties.Resources.CheckNone;
            this._btnCheckNoneClassicFunctions.Location = new System.Drawing.Point(367, 6);
            this._btnCheckNoneClassicFunctions.Name = "_btnCheckNoneClassicFunctions";
            this._btnCheckNoneClassicFunctions.Size = new System.Drawing.Size(20, 20);
            this._btnCheckNoneClassicFunctions.TabIndex = 9;
            this._btnCheckNoneClassicFunctions.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnCheckNoneClassicFunctions.UseVisualStyleBackColor = true;
            this._btnCheckNoneClassicFunctions.Click += new System.EventHandler(this.BtnCheckNoneClassicFunctions_Click);
            // 
            // _btnCheckAllClassicFunctions
            // 
            this._btnCheckAllClassicFunctions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnCheckAllClassicFunctions.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnCheckAllClassicFunctions.FlatAppearance.BorderSize = 0;
            this._btnCheckAllClassicFunctions.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnCheckAllClassicFunctions.Image = global::com.mivenia.soltaLio.Properties.Resources.CheckAll;
            this._btnCheckAllClassicFunctions.Location = new System.Drawing.Point(341, 6);
            this._btnCheckAllClassicFunctions.Name = "_btnCheckAllClassicFunctions";
            this._btnCheckAllClassicFunctions.Size = new System.Drawing.Size(20, 20);
            this._btnCheckAllClassicFunctions.TabIndex = 8;
            this._btnCheckAllClassicFunctions.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnCheckAllClassicFunctions.UseVisualStyleBackColor = true;
            this._btnCheckAllClassicFunctions.Click += new System.EventHandler(this.BtnCheckAllClassicFunctionsClick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(6, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Funktionen";
            // 
            // _lstPermissionsClassic
            // 
            this._lstPermissionsClassic.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._lstPermissionsClassic.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._lstPermissionsClassic.FormattingEnabled = true;
            this._lstPermissionsClassic.Location = new System.Drawing.Point(9, 25);
            this._lstPermissionsClassic.Name = "_lstPermissionsClassic";
            this._lstPermissionsClassic.Size = new System.Drawing.Size(378, 150);
            this._lstPermissionsClassic.TabIndex = 2;
            // 
            // _btnCheckNoneClassicVisibilityGroups
            // 
            this._btnCheckNoneClassicVisibilityGroups.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnCheckNoneClassicVisibilityGroups.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnCheckNoneClassicVisibilityGroups.FlatAppearance.BorderSize = 0;
            this._btnCheckNoneClassicVisibilityGroups.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnCheckNoneClassicVisibilityGroups.Image = global::com.mivenia.soltaLio.Properties.Resources.CheckNone;
            this._btnCheckNoneClassicVisibilityGroups.Location = new System.Drawing.Point(367, 6);
            this._btnCheckNoneClassicVisibilityGroups.Name = "_btnCheckNoneClassicVisibilityGroups";
            this._btnCheckNoneClassicVisibilityGroups.Size = new System.Drawing.Size(20, 20);
            this._btnCheckNoneClassicVisibilityGroups.TabIndex = 10;
            this._btnCheckNoneClassicVisibilityGroups.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnCheckNoneClassicVisibilityGroups.UseVisualStyleBackColor = true;
            this._btnCheckNoneClassicVisibilityGroups.Click += new System.EventHandler(this.BtnCheckNoneClassicVisibilityGroupsClick);
            // 
            // _btnCheckAllClassicVisibilityGroups
            // 
            this._btnCheckAllClassicVisibilityGroups.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnCheckAllClassicVisibilityGroups.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnCheckAllClassicVisibilityGroups.FlatAppearance.BorderSize = 0;
            this._btnCheckAllClassicVisibilityGroups.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnCheckAllClassicVisibilityGroups.Image = global::com.mivenia.soltaLio.Properties.Resources.CheckAll;
            this._btnCheckAllClassicVisibilityGroups.Location = new System.Drawing.Point(341, 6);
            this._btnCheckAllClassicVisibilityGroups.Name = "_btnCheckAllClassicVisibilityGroups";
            this._btnCheckAllClassicVisibilityGroups.Size = new System.Drawing.Size(20, 20);
            this._btnCheckAllClassicVisibilityGroups.TabIndex = 9;
            this._btnCheckAllClassicVisibilityGroups.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnCheckAllClassicVisibilityGroups.UseVisualStyleBackColor = true;
            this._btnCheckAllClassicVisibilityGroups.Click += new System.EventHandler(this.BtnCheckAllClassicVisibilityGroupsClick);
            // 
            // _lstVisibilityGroupsClassic
            // 
            this._lstVisibilityGroupsClassic.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._lstVisibilityGroupsClassic.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._lstVisibilityGroupsClassic.FormattingEnabled = true;
            this._lstVisibilityGroupsClassic.Location = new System.Drawing.Point(9, 25);
            this._lstVisibilityGroupsClassic.Name = "_lstVisibilityGroupsClassic";
            this._lstVisibilityGroupsClassic.Size = new System.Drawing.Size(378, 135);
            this._lstVisibilityGroupsClassic.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(4, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(127, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Sichtbarkeitsgruppen";
            // 
            // tabWeb
            // 
            this.tabWeb.Controls.Add(this.splitContainer2);
            this.tabWeb.Location = new System.Drawing.Point(4, 22);
            this.tabWeb.Name = "tabWeb";
            this.tabWeb.Padding = new System.Windows.Forms.Padding(3);
            this.tabWeb.Size = new System.Drawing.Size(413, 404);
            this.tabWeb.TabIndex = 1;
            this.tabWeb.Text = "mivenia Web";
            this.tabWeb.UseVisualStyleBackColor = true;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer2.Location = new System.Drawing.Point(3, 3);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this._btnCheckNoneWebFunctions);
            this.splitContainer2.Panel1.Controls.Add(this.label3);
            this.splitContainer2.Panel1.Controls.Add(this._btnCheckAllWebFunctions);
            this.splitContainer2.Panel1.Controls.Add(this._lstPermissionsWeb);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this._btnCheckAllVisibilityGroupsWeb);
            this.splitContainer2.Panel2.Controls.Add(this._btnCheckNoneVisibilityGroupsWeb);
            this.splitContainer2.Panel2.Controls.Add(this._lstVisibilityGroupsWeb);
            this.splitContainer2.Panel2.Controls.Add(this.label4);
            this.splitContainer2.Size = new System.Drawing.Size(404, 398);
            this.splitContainer2.SplitterDistance = 200;
            this.splitContainer2.TabIndex = 0;
            // 
            // _btnCheckNoneWebFunctions
            // 
            this._btnCheckNoneWebFunctions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnCheckNoneWebFunctions.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnCheckNoneWebFunctions.FlatAppearance.BorderSize = 0;
            this._btnCheckNoneWebFunctions.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnCheckNoneWebFunctions.Image = global::com.mivenia.soltaLio.Properties.Resources.CheckNone;
            this._btnCheckNoneWebFunctions.Location = new System.Drawing.Point(367, 6);
            this._btnCheckNoneWebFunctions.Name = "_btnCheckNoneWebFunctions";
            this._btnCheckNoneWebFunctions.Size = new System.Drawing.Size(20, 20);
            this._btnCheckNoneWebFunctions.TabIndex = 10;
            this._btnCheckNoneWebFunctions.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnCheckNoneWebFunctions.UseVisualStyleBackColor = true;
            this._btnCheckNoneWebFunctions.Click += new System.EventHandler(this.BtnCheckNoneWebFunctionsClick);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(6, 7);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(70, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Funktionen";
            // 
            // _btnCheckAllWebFunctions
            // 
            this._btnCheckAllWebFunctions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnCheckAllWebFunctions.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnCheckAllWebFunctions.FlatAppearance.BorderSize = 0;
            this._btnCheckAllWebFunctions.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnCheckAllWebFunctions.Image = global::com.mivenia.soltaLio.Properties.Resources.CheckAll;
            this._btnCheckAllWebFunctions.Location = new System.Drawing.Point(341, 6);
            this._btnCheckAllWebFunctions.Name = "_btnCheckAllWebFunctions";
            this._btnCheckAllWebFunctions.Size = new System.Drawing.Size(20, 20);
            this._btnCheckAllWebFunctions.TabIndex = 9;
            this._btnCheckAllWebFunctions.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnCheckAllWebFunctions.UseVisualStyleBackColor = true;
            this._btnCheckAllWebFunctions.Click += new System.EventHandler(this.BtnCheckAllWebFunctionsClick);
            // 
            // _lstPermissionsWeb
            // 
            this._lstPermissionsWeb.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._lstPermissionsWeb.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._lstPermissionsWeb.FormattingEnabled = true;
            this._lstPermissionsWeb.Location = new System.Drawing.Point(9, 25);
            this._lstPermissionsWeb.Name = "_lstPermissionsWeb";
            this._lstPermissionsWeb.Size = new System.Drawing.Size(383, 150);
            this._lstPermissionsWeb.TabIndex = 4;
            // 
            // _btnCheckAllVisibilityGroupsWeb
            // 
            this._btnCheckAllVisibilityGroupsWeb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnCheckAllVisibilityGroupsWeb.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnCheckAllVisibilityGroupsWeb.FlatAppearance.BorderSize = 0;
            this._btnCheckAllVisibilityGroupsWeb.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnCheckAllVisibilityGroupsWeb.Image = global::com.mivenia.soltaLio.Properties.Resources.CheckAll;
            this._btnCheckAllVisibilityGroupsWeb.Location = new System.Drawing.Point(341, 6);
            this._btnCheckAllVisibilityGroupsWeb.Name = "_btnCheckAllVisibilityGroupsWeb";
            this._btnCheckAllVisibilityGroupsWeb.Size = new System.Drawing.Size(20, 20);
            this._btnCheckAllVisibilityGroupsWeb.TabIndex = 10;
            this._btnCheckAllVisibilityGroupsWeb.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnCheckAllVisibilityGroupsWeb.UseVisualStyleBackColor = true;
            this._btnCheckAllVisibilityGroupsWeb.Click += new System.EventHandler(this.BtnCheckAllVisibilityGroupsWebClick);
            // 
            // _btnCheckNoneVisibilityGroupsWeb
            // 
            this._btnCheckNoneVisibilityGroupsWeb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnCheckNoneVisibilityGroupsWeb.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnCheckNoneVisibilityGroupsWeb.FlatAppearance.BorderSize = 0;
            this._btnCheckNoneVisibilityGroupsWeb.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnCheckNoneVisibilityGroupsWeb.Image = global::com.mivenia.soltaLio.Properties.Resources.CheckNone;
            this._btnCheckNoneVisibilityGroupsWeb.Location = new System.Drawing.Point(367, 6);
            this._btnCheckNoneVisibilityGroupsWeb.Name = "_btnCheckNoneVisibilityGroupsWeb";
            this._btnCheckNoneVisibilityGroupsWeb.Size = new System.Drawing.Size(20, 20);
            this._btnCheckNoneVisibilityGroupsWeb.TabIndex = 11;
            this._btnCheckNoneVisibilityGroupsWeb.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnCheckNoneVisibilityGroupsWeb.UseVisualStyleBackColor = true;
            this._btnCheckNoneVisibilityGroupsWeb.Click += new System.EventHandler(this.BtnCheckNoneVisibilityGroupsWebClick);
            // 
            // _lstVisibilityGroupsWeb
            // 
            this._lstVisibilityGroupsWeb.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._lstVisibilityGroupsWeb.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._lstVisibilityGroupsWeb.FormattingEnabled = true;
            this._lstVisibilityGroupsWeb.Location = new System.Drawing.Point(9, 25);
            this._lstVisibilityGroupsWeb.Name = "_lstVisibilityGroupsWeb";
            this._lstVisibilityGroupsWeb.Size = new System.Drawing.Size(383, 135);
            this._lstVisibilityGroupsWeb.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(4, 6);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(127, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Sichtbarkeitsgruppen";
            // 
            // _btnClose
            // 
            this._btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btnClose.Location = new System.Drawing.Point(339, 449);
            this._btnClose.Name = "_btnClose";
            this._btnClose.Size = new System.Drawing.Size(90, 23);
            this._btnClose.TabIndex = 2;
            this._btnClose.Text = "Übernehmen";
            this._btnClose.UseVisualStyleBackColor = true;
            this._btnClose.Click += new System.EventHandler(this.BtnCloseClick);
            // 
            // _lblMiveniaSignature
            // 
            this._lblMiveniaSignature.AutoSize = true;
            this._lblMiveniaSignature.Location = new System.Drawing.Point(128, 454);
            this._lblMiveniaSignature.Name = "_lblMiveniaSignature";
            this._lblMiveniaSignature.Size = new System.Drawing.Size(62, 13);
            this._lblMiveniaSignature.TabIndex = 3;
            this._lblMiveniaSignature.Text = "mivenia:0:0:0";
            this._lblMiveniaSignature.Visible = false;
            // 
            // _txtSignature
            // 
            this._txtSignature.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._txtSignature.Location = new System.Drawing.Point(178, 9);
            this._txtSignature.Name = "_txtSignature";
            this._txtSignature.Size = new System.Drawing.Size(251, 20);
            this._txtSignature.TabIndex = 5;
            this._txtSignature.Visible = false;
            // 
            // _llDeleteAll
            // 
            this._llDeleteAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._llDeleteAll.AutoSize = true;
            this._llDeleteAll.Location = new System.Drawing.Point(12, 454);
            this._llDeleteAll.Name = "_llDeleteAll";
            this._llDeleteAll.Size = new System.Drawing.Size(110, 13);
            this._llDeleteAll.TabIndex = 6;
            this._llDeleteAll.TabStop = true;
            this._llDeleteAll.Text = "Einstellungen löschen";
            this._llDeleteAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LlDeleteAllLinkClicked);
            // 
            // _btnCancel
            // 
            this._btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btnCancel.Location = new System.Drawing.Point(243, 449);
            this._btnCancel.Name = "_btnCancel";
            this._btnCancel.Size = new System.Drawing.Size(90, 23);
            this._btnCancel.TabIndex = 7;
            this._btnCancel.Text = "Abbrechen";
            this._btnCancel.UseVisualStyleBackColor = true;
            this._btnCancel.Click += new System.EventHandler(this.BtnCancelClick);
            // 
            // DlgUserPermissions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(445, 476);
            this.Controls.Add(this._btnCancel);
            this.Controls.Add(this._llDeleteAll);
            this.Controls.Add(this._txtSignature);
            this.Controls.Add(this._lblMiveniaSignature);
            this.Controls.Add(this._btnClose);
            this.Controls.Add(this.tabControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(455, 514);
            this.Name = "DlgUserPermissions";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Berechtigungen";
            this.tabControl1.ResumeLayout(false);
            this.tabClassic.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.tabWeb.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            this.splitContainer2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabClassic;
        private System.Windows.Forms.TabPage tabWeb;
        private System.Windows.Forms.Button _btnClose;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckedListBox _lstPermissionsClassic;
        private System.Windows.Forms.CheckedListBox _lstVisibilityGroupsClassic;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label _lblMiveniaSignature;
        private System.Windows.Forms.TextBox _txtSignature;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckedListBox _lstPermissionsWeb;
        private System.Windows.Forms.CheckedListBox _lstVisibilityGroupsWeb;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button _btnCheckAllClassicFunctions;
        private System.Windows.Forms.Button _btnCheckNoneClassicFunctions;
        private System.Windows.Forms.Button _btnCheckNoneClassicVisibilityGroups;
        private System.Windows.Forms.Button _btnCheckAllClassicVisibilityGroups;
        private System.Windows.Forms.Button _btnCheckNoneWebFunctions;
        private System.Windows.Forms.Button _btnCheckAllWebFunctions;
        private System.Windows.Forms.Button _btnCheckAllVisibilityGroupsWeb;
        private System.Windows.Forms.Button _btnCheckNoneVisibilityGroupsWeb;
        private System.Windows.Forms.LinkLabel _llDeleteAll;
        private System.Windows.Forms.Button _btnCancel;
    }
}
