namespace com.mivenia.soltaLio
{
    partial class DlgAdsManager
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Forms Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgAdsManager));
            this._openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this._statusStrip = new System.Windows.Forms.StatusStrip();
            this.tsStateOK = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsStateWarning = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsStateError = new System.Windows.Forms.ToolStripStatusLabel();
            this._tsSpacer2 = new System.Windows.Forms.ToolStripStatusLabel();
            this._tsSettingMaster = new System.Windows.Forms.ToolStripStatusLabel();
            this._tsSpacer = new System.Windows.Forms.ToolStripStatusLabel();
            this._tsEdition = new System.Windows.Forms.ToolStripStatusLabel();
            this._tsProgress = new System.Windows.Forms.ToolStripProgressBar();
            this._tsCancel = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this._tsDiagnoseError = new System.Windows.Forms.ToolStripStatusLabel();
            this._tsDiagnoseWarning = new System.Windows.Forms.ToolStripStatusLabel();
            this._tsDiagnose = new System.Windows.Forms.ToolStripStatusLabel();
            this._btnEditMessages = new System.Windows.Forms.ToolStripStatusLabel();
            this._btnSettings = new System.Windows.Forms.ToolStripStatusLabel();
            this._tsConnection = new System.Windows.Forms.ToolStripStatusLabel();
            this._saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this._llSelectGroupForPrefix = new System.Windows.Forms.LinkLabel();
            this._txtGroupName = new System.Windows.Forms.TextBox();
            this._btnReloadGroups = new System.Windows.Forms.Button();
            this._btnImportPersons = new System.Windows.Forms.Button();
            this._btnEditGroup = new System.Windows.Forms.Button();
            this._btnAddNewGroup = new System.Windows.Forms.Button();
            this._btnRemoveGroup = new System.Windows.Forms.Button();
            this._lstGroups = new System.Windows.Forms.ListBox();
            this._llSynchronizeNow = new System.Windows.Forms.LinkLabel();
            this._txtDomain = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this._lblCountMiveniaClassicPersons = new System.Windows.Forms.Label();
            this._lblCountMiveniaPermissions = new System.Windows.Forms.Label();
            this._lblCountMiveniaVisibilityGroups = new System.Windows.Forms.Label();
            this._lblCountMiveniaWebUser = new System.Windows.Forms.Label();
            this._lblCountMiveniaClassicUser = new System.Windows.Forms.Label();
            this._btnClose = new System.Windows.Forms.Button();
            this._btnHelp = new System.Windows.Forms.Button();
            this._llCreateSignature = new System.Windows.Forms.LinkLabel();
            this._statusStrip.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // _openFileDialog
            // 
            this._openFileDialog.FileName = "openFileDialog1";
            // 
            // _statusStrip
            // 
            this._statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsStateOK,
            this.tsStateWarning,
            this.tsStateError,
            this._tsSpacer2,
            this._tsSettingMaster,
            this._tsSpacer,
            this._tsEdition,
            this._tsProgress,
            this._tsCancel,
            this.toolStripStatusLabel1,
            this._tsDiagnoseError,
            this._tsDiagnoseWarning,
            this._tsDiagnose,
            this._btnEditMessages,
            this._btnSettings,
            this._tsConnection});
            this._statusStrip.Location = new System.Drawing.Point(0, 362);
            this._statusStrip.Name = "_statusStrip";
            this._statusStrip.ShowItemToolTips = true;
            this._statusStrip.Size = new System.Drawing.Size(473, 22);
            this._statusStrip.TabIndex = 22;
            this._statusStrip.Text = "_statusStrip";
            // 
            // tsStateOK
            // 
            this.tsStateOK.Image = ((System.Drawing.Image)(resources.GetObject("tsStateOK.Image")));
            this.tsStateOK.Name = "tsStateOK";
            this.tsStateOK.Size = new System.Drawing.Size(16, 17);
            this.tsStateOK.ToolTipText = "Keine Warnungen";
            this.tsStateOK.Click += new System.EventHandler(this.tsStateOKClick);
            // 
            // tsStateWarning
            // 
            this.tsStateWarning.Image = ((System.Drawing.Image)(resources.GetObject("tsStateWarning.Image")));
            this.tsStateWarning.Name = "tsStateWarning";
            this.tsStateWarning.Size = new System.Drawing.Size(16, 17);
            this.tsStateWarning.ToolTipText = "Es gibt Warnungen";
            this.tsStateWarning.Click += new System.EventHandler(this.tsStateWarningClick);
            // 
            // tsStateError
            // 
            this.tsStateError.Image = ((System.Drawing.Image)(resources.GetObject("tsStateError.Image")));
            this.tsStateError.Name = "tsStateError";
            this.tsStateError.Size = new System.Drawing.Size(16, 17);
            this.tsStateError.ToolTipText = "Es gibt Fehler";
            this.tsStateError.Click += new System.EventHandler(this.tsStateErrorClick);
            // 
            // _tsSpacer2
            // 
            this._tsSpacer2.Name = "_tsSpacer2";
            this._tsSpacer2.Size = new System.Drawing.Size(13, 17);
            this._tsSpacer2.Text = "  ";
            // 
            // _tsSettingMaster
            // 
            this._tsSettingMaster.Image = ((System.Drawing.Image)(resources.GetObject("_tsSettingMaster.Image")));
            this._tsSettingMaster.Name = "_tsSettingMaster";
            this._tsSettingMaster.Size = new System.Drawing.Size(16, 17);
            this._tsSettingMaster.ToolTipText = "mivenia ADS Manager ist Master und löscht mivenia User";
            this._tsSettingMaster.Click += new System.EventHandler(this.TsSettingMasterClick);
            // 
            // _tsSpacer
            // 
            this._tsSpacer.Name = "_tsSpacer";
            this._tsSpacer.Size = new System.Drawing.Size(13, 17);
            this._tsSpacer.Text = "  ";
            // 
            // _tsEdition
            // 
            this._tsEdition.Name = "_tsEdition";
            this._tsEdition.Size = new System.Drawing.Size(44, 17);
            this._tsEdition.Text = "Edition";
            // 
            // _tsProgress
            // 
            this._tsProgress.Name = "_tsProgress";
            this._tsProgress.Size = new System.Drawing.Size(150, 16);
            this._tsProgress.Visible = false;
            // 
            // _tsCancel
            // 
            this._tsCancel.Image = ((System.Drawing.Image)(resources.GetObject("_tsCancel.Image")));
            this._tsCancel.Name = "_tsCancel";
            this._tsCancel.Size = new System.Drawing.Size(16, 17);
            this._tsCancel.Visible = false;
            this._tsCancel.Click += new System.EventHandler(this.TsCancelClick);
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(228, 17);
            this.toolStripStatusLabel1.Spring = true;
            this.toolStripStatusLabel1.Text = " ";
            // 
            // _tsDiagnoseError
            // 
            this._tsDiagnoseError.Image = ((System.Drawing.Image)(resources.GetObject("_tsDiagnoseError.Image")));
            this._tsDiagnoseError.Name = "_tsDiagnoseError";
            this._tsDiagnoseError.Size = new System.Drawing.Size(16, 17);
            this._tsDiagnoseError.ToolTipText = "Die Diagnosedatei ist zu groß";
            this._tsDiagnoseError.Click += new System.EventHandler(this.tsDiagnoseErrorClick);
            // 
            // _tsDiagnoseWarning
            // 
            this._tsDiagnoseWarning.Image = ((System.Drawing.Image)(resources.GetObject("_tsDiagnoseWarning.Image")));
            this._tsDiagnoseWarning.Name = "_tsDiagnoseWarning";
            this._tsDiagnoseWarning.Size = new System.Drawing.Size(16, 17);
            this._tsDiagnoseWarning.ToolTipText = "Die Diagnosedatei ist zu groß";
            this._tsDiagnoseWarning.Click += new System.EventHandler(this.tsDiagnoseWarningClick);
            // 
            // _tsDiagnose
            // 
            this._tsDiagnose.Image = ((System.Drawing.Image)(resources.GetObject("_tsDiagnose.Image")));
            this._tsDiagnose.Name = "_tsDiagnose";
            this._tsDiagnose.Size = new System.Drawing.Size(16, 17);
            this._tsDiagnose.ToolTipText = "Der Programmlauf wird protokolliert";
            this._tsDiagnose.Click += new System.EventHandler(this.tsDiagnoseClick);
            // 
            // _btnEditMessages
            // 
            this._btnEditMessages.Image = ((System.Drawing.Image)(resources.GetObject("_btnEditMessages.Image")));
            this._btnEditMessages.Name = "_btnEditMessages";
            this._btnEditMessages.Size = new System.Drawing.Size(16, 17);
            this._btnEditMessages.ToolTipText = "Ausgeblendete Meldungen konfigurieren";
            this._btnEditMessages.Click += new System.EventHandler(this.tsEditMessagesClick);
            // 
            // _btnSettings
            // 
            this._btnSettings.Image = ((System.Drawing.Image)(resources.GetObject("_btnSettings.Image")));
            this._btnSettings.Name = "_btnSettings";
            this._btnSettings.Size = new System.Drawing.Size(16, 17);
            this._btnSettings.ToolTipText = "Einstellungen anpassen";
            this._btnSettings.Click += new System.EventHandler(this.BtnSettingsClick);
            // 
            // _tsConnection
            // 
            this._tsConnection.Image = ((System.Drawing.Image)(resources.GetObject("_tsConnection.Image")));
            this._tsConnection.Name = "_tsConnection";
            this._tsConnection.Size = new System.Drawing.Size(16, 17);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this._llSelectGroupForPrefix);
            this.groupBox1.Controls.Add(this._txtGroupName);
            this.groupBox1.Controls.Add(this._btnReloadGroups);
            this.groupBox1.Controls.Add(this._btnImportPersons);
            this.groupBox1.Controls.Add(this._btnEditGroup);
            this.groupBox1.Controls.Add(this._btnAddNewGroup);
            this.groupBox1.Controls.Add(this._btnRemoveGroup);
            this.groupBox1.Controls.Add(this._lstGroups);
            this.groupBox1.Location = new System.Drawing.Point(13, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(444, 160);
            this.groupBox1.TabIndex = 31;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "mivenia Verwaltungs-Gruppen";
            // 
            // _llSelectGroupForPrefix
            // 
            this._llSelectGroupForPrefix.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._llSelectGroupForPrefix.AutoSize = true;
            this._llSelectGroupForPrefix.Enabled = false;
            this._llSelectGroupForPrefix.Location = new System.Drawing.Point(234, 135);
            this._llSelectGroupForPrefix.Name = "_llSelectGroupForPrefix";
            this._llSelectGroupForPrefix.Size = new System.Drawing.Size(110, 13);
            this._llSelectGroupForPrefix.TabIndex = 36;
            this._llSelectGroupForPrefix.TabStop = true;
            this._llSelectGroupForPrefix.Text = "zu Präfix auswählen...";
            this._llSelectGroupForPrefix.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LlSelectGroupForPrefixLinkClicked);
            // 
            // _txtGroupName
            // 
            this._txtGroupName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._txtGroupName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtGroupName.Location = new System.Drawing.Point(74, 135);
            this._txtGroupName.Name = "_txtGroupName";
            this._txtGroupName.Size = new System.Drawing.Size(144, 13);
            this._txtGroupName.TabIndex = 63;
            this._txtGroupName.TextChanged += new System.EventHandler(this.TxtGroupNameTextChanged);
            // 
            // _btnReloadGroups
            // 
            this._btnReloadGroups.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnReloadGroups.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnReloadGroups.FlatAppearance.BorderSize = 0;
            this._btnReloadGroups.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnReloadGroups.Image = global::com.mivenia.soltaLio.Properties.Resources.Refresh;
            this._btnReloadGroups.Location = new System.Drawing.Point(411, 19);
            this._btnReloadGroups.Name = "_btnReloadGroups";
            this._btnReloadGroups.Size = new System.Drawing.Size(20, 20);
            this._btnReloadGroups.TabIndex = 62;
            this._btnReloadGroups.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnReloadGroups.UseVisualStyleBackColor = true;
            this._btnReloadGroups.Click += new System.EventHandler(this.BtnReloadGroupsClick);
            // 
            // _btnImportPersons
            // 
            this._btnImportPersons.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._btnImportPersons.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnImportPersons.Enabled = false;
            this._btnImportPersons.FlatAppearance.BorderSize = 0;
            this._btnImportPersons.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnImportPersons.Image = ((System.Drawing.Image)(resources.GetObject("_btnImportPersons.Image")));
            this._btnImportPersons.Location = new System.Drawing.Point(18, 131);
            this._btnImportPersons.Name = "_btnImportPersons";
            this._btnImportPersons.Size = new System.Drawing.Size(20, 20);
            this._btnImportPersons.TabIndex = 61;
            this._btnImportPersons.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnImportPersons.UseVisualStyleBackColor = true;
            this._btnImportPersons.Click += new System.EventHandler(this.BtnImportPersonsClick);
            // 
            // _btnEditGroup
            // 
            this._btnEditGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btnEditGroup.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnEditGroup.Enabled = false;
            this._btnEditGroup.FlatAppearance.BorderSize = 0;
            this._btnEditGroup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnEditGroup.Image = ((System.Drawing.Image)(resources.GetObject("_btnEditGroup.Image")));
            this._btnEditGroup.Location = new System.Drawing.Point(361, 131);
            this._btnEditGroup.Name = "_btnEditGroup";
            this._btnEditGroup.Size = new System.Drawing.Size(20, 20);
            this._btnEditGroup.TabIndex = 60;
            this._btnEditGroup.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnEditGroup.UseVisualStyleBackColor = true;
            this._btnEditGroup.Click += new System.EventHandler(this.BtnEditGroupClick);
            // 
            // _btnAddNewGroup
            // 
            this._btnAddNewGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btnAddNewGroup.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnAddNewGroup.FlatAppearance.BorderSize = 0;
            this._btnAddNewGroup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnAddNewGroup.Image = ((System.Drawing.Image)(resources.GetObject("_btnAddNewGroup.Image")));
            this._btnAddNewGroup.Location = new System.Drawing.Point(386, 131);
            this._btnAddNewGroup.Name = "_btnAddNewGroup";
            this._btnAddNewGroup.Size = new System.Drawing.Size(20, 20);
            this._btnAddNewGroup.TabIndex = 35;
            this._btnAddNewGroup.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnAddNewGroup.UseVisualStyleBackColor = true;
            this._btnAddNewGroup.Click += new System.EventHandler(this.BtnAddNewGroupClick);
            // 
            // _btnRemoveGroup
            // 
            this._btnRemoveGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btnRemoveGroup.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnRemoveGroup.Enabled = false;
            this._btnRemoveGroup.FlatAppearance.BorderSize = 0;
            this._btnRemoveGroup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnRemoveGroup.Image = ((System.Drawing.Image)(resources.GetObject("_btnRemoveGroup.Image")));
            this._btnRemoveGroup.Location = new System.Drawing.Point(411, 131);
            this._btnRemoveGroup.Name = "_btnRemoveGroup";
            this._btnRemoveGroup.Size = new System.Drawing.Size(20, 20);
            this._btnRemoveGroup.TabIndex = 36;
            this._btnRemoveGroup.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnRemoveGroup.UseVisualStyleBackColor = true;
            this._btnRemoveGroup.Click += new System.EventHandler(this.BtnRemoveGroupClick);
            // 
            // _lstGroups
            // 
            this._lstGroups.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._lstGroups.BackColor = System.Drawing.SystemColors.Control;
            this._lstGroups.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._lstGroups.FormattingEnabled = true;
            this._lstGroups.Location = new System.Drawing.Point(18, 30);
            this._lstGroups.Name = "_lstGroups";
            this._lstGroups.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this._lstGroups.Size = new System.Drawing.Size(388, 91);
            this._lstGroups.TabIndex = 59;
            this._lstGroups.SelectedIndexChanged += new System.EventHandler(this.LstGroupsSelectedIndexChanged);
            this._lstGroups.DoubleClick += new System.EventHandler(this.LstGroupsDoubleClick);
            // 
            // _llSynchronizeNow
            // 
            this._llSynchronizeNow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._llSynchronizeNow.AutoSize = true;
            this._llSynchronizeNow.Location = new System.Drawing.Point(286, 182);
            this._llSynchronizeNow.Name = "_llSynchronizeNow";
            this._llSynchronizeNow.Size = new System.Drawing.Size(171, 13);
            this._llSynchronizeNow.TabIndex = 32;
            this._llSynchronizeNow.TabStop = true;
            this._llSynchronizeNow.Text = "Gruppen mit mivenia synhcronisieren";
            this._llSynchronizeNow.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LlSynchronizeNowLinkClicked);
            // 
            // _txtDomain
            // 
            this._txtDomain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._txtDomain.AutoSize = true;
            this._txtDomain.Location = new System.Drawing.Point(57, 332);
            this._txtDomain.Name = "_txtDomain";
            this._txtDomain.Size = new System.Drawing.Size(16, 13);
            this._txtDomain.TabIndex = 31;
            this._txtDomain.Text = "---";
            this._txtDomain.Visible = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this._lblCountMiveniaClassicPersons);
            this.groupBox3.Controls.Add(this._lblCountMiveniaPermissions);
            this.groupBox3.Controls.Add(this._lblCountMiveniaVisibilityGroups);
            this.groupBox3.Controls.Add(this._lblCountMiveniaWebUser);
            this.groupBox3.Controls.Add(this._lblCountMiveniaClassicUser);
            this.groupBox3.Location = new System.Drawing.Point(13, 200);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(444, 114);
            this.groupBox3.TabIndex = 34;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "mivenia Statistik";
            // 
            // _lblCountMiveniaClassicPersons
            // 
            this._lblCountMiveniaClassicPersons.AutoSize = true;
            this._lblCountMiveniaClassicPersons.Font = new System.Drawing.Font("Courier New", 8.25F);
            this._lblCountMiveniaClassicPersons.Location = new System.Drawing.Point(17, 87);
            this._lblCountMiveniaClassicPersons.Name = "_lblCountMiveniaClassicPersons";
            this._lblCountMiveniaClassicPersons.Size = new System.Drawing.Size(112, 14);
            this._lblCountMiveniaClassicPersons.TabIndex = 36;
            this._lblCountMiveniaClassicPersons.Text = "mivenia Personen";
            // 
            // _lblCountMiveniaPermissions
            // 
            this._lblCountMiveniaPermissions.AutoSize = true;
            this._lblCountMiveniaPermissions.Font = new System.Drawing.Font("Courier New", 8.25F);
            this._lblCountMiveniaPermissions.Location = new System.Drawing.Point(17, 71);
            this._lblCountMiveniaPermissions.Name = "_lblCountMiveniaPermissions";
            this._lblCountMiveniaPermissions.Size = new System.Drawing.Size(98, 14);
            this._lblCountMiveniaPermissions.TabIndex = 35;
            this._lblCountMiveniaPermissions.Text = "mivenia Rechte";
            // 
            // _lblCountMiveniaVisibilityGroups
            // 
            this._lblCountMiveniaVisibilityGroups.AutoSize = true;
            this._lblCountMiveniaVisibilityGroups.Font = new System.Drawing.Font("Courier New", 8.25F);
            this._lblCountMiveniaVisibilityGroups.Location = new System.Drawing.Point(17, 55);
            this._lblCountMiveniaVisibilityGroups.Name = "_lblCountMiveniaVisibilityGroups";
            this._lblCountMiveniaVisibilityGroups.Size = new System.Drawing.Size(196, 14);
            this._lblCountMiveniaVisibilityGroups.TabIndex = 34;
            this._lblCountMiveniaVisibilityGroups.Text = "mivenia Sichtbarkeitsgruppen";
            // 
            // _lblCountMiveniaWebUser
            // 
            this._lblCountMiveniaWebUser.AutoSize = true;
            this._lblCountMiveniaWebUser.Font = new System.Drawing.Font("Courier New", 8.25F);
            this._lblCountMiveniaWebUser.Location = new System.Drawing.Point(17, 39);
            this._lblCountMiveniaWebUser.Name = "_lblCountMiveniaWebUser";
            this._lblCountMiveniaWebUser.Size = new System.Drawing.Size(112, 14);
            this._lblCountMiveniaWebUser.TabIndex = 33;
            this._lblCountMiveniaWebUser.Text = "mivenia Web User";
            // 
            // _lblCountMiveniaClassicUser
            // 
            this._lblCountMiveniaClassicUser.AutoSize = true;
            this._lblCountMiveniaClassicUser.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblCountMiveniaClassicUser.Location = new System.Drawing.Point(17, 23);
            this._lblCountMiveniaClassicUser.Name = "_lblCountMiveniaClassicUser";
            this._lblCountMiveniaClassicUser.Size = new System.Drawing.Size(140, 14);
            this._lblCountMiveniaClassicUser.TabIndex = 32;
            this._lblCountMiveniaClassicUser.Text = "mivenia Classic User";
            // 
            // _btnClose
            // 
            this._btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btnClose.Location = new System.Drawing.Point(382, 327);
            this._btnClose.Name = "_btnClose";
            this._btnClose.Size = new System.Drawing.Size(75, 23);
            this._btnClose.TabIndex = 35;
            this._btnClose.Text = "Schließen";
            this._btnClose.UseVisualStyleBackColor = true;
            this._btnClose.Click += new System.EventHandler(this.BtnCloseClick);
            // 
            // _btnHelp
            // 
            this._btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._btnHelp.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnHelp.FlatAppearance.BorderSize = 0;
            this._btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnHelp.Image = ((System.Drawing.Image)(resources.GetObject("_btnHelp.Image")));
            this._btnHelp.Location = new System.Drawing.Point(13, 328);
            this._btnHelp.Name = "_btnHelp";
            this._btnHelp.Size = new System.Drawing.Size(20, 20);
            this._btnHelp.TabIndex = 7;
            this._btnHelp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnHelp.UseVisualStyleBackColor = true;
            this._btnHelp.Click += new System.EventHandler(this.BtnHelpClick);
            // 
            // _llCreateSignature
            // 
            this._llCreateSignature.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._llCreateSignature.AutoSize = true;
            this._llCreateSignature.Location = new System.Drawing.Point(247, 332);
            this._llCreateSignature.Name = "_llCreateSignature";
            this._llCreateSignature.Size = new System.Drawing.Size(102, 13);
            this._llCreateSignature.TabIndex = 37;
            this._llCreateSignature.TabStop = true;
            this._llCreateSignature.Text = "Signatur erzeugen...";
            this._llCreateSignature.Visible = false;
            this._llCreateSignature.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._llCreateSignature_LinkClicked);
            // 
            // DlgAdsManager
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(473, 384);
            this.Controls.Add(this._llCreateSignature);
            this.Controls.Add(this._txtDomain);
            this.Controls.Add(this._btnClose);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this._llSynchronizeNow);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this._statusStrip);
            this.Controls.Add(this._btnHelp);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(489, 422);
            this.Name = "DlgAdsManager";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "mivenia ADS Manager";
            this._statusStrip.ResumeLayout(false);
            this._statusStrip.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.Button _btnHelp;
        private System.Windows.Forms.OpenFileDialog _openFileDialog;
        private System.Windows.Forms.StatusStrip _statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel tsStateOK;
        private System.Windows.Forms.ToolStripStatusLabel tsStateWarning;
        private System.Windows.Forms.ToolStripStatusLabel tsStateError;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel _btnEditMessages;
        private System.Windows.Forms.ToolStripStatusLabel _tsDiagnoseError;
        private System.Windows.Forms.ToolStripStatusLabel _tsDiagnoseWarning;
        private System.Windows.Forms.ToolStripStatusLabel _tsDiagnose;
        private System.Windows.Forms.ToolStripStatusLabel _btnSettings;
        private System.Windows.Forms.ToolStripStatusLabel _tsSpacer;
        private System.Windows.Forms.ToolStripStatusLabel _tsCancel;
        private System.Windows.Forms.SaveFileDialog _saveFileDialog;
        private System.Windows.Forms.ToolStripProgressBar _tsProgress;
        private System.Windows.Forms.ToolStripStatusLabel _tsConnection;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button _btnRemoveGroup;
        private System.Windows.Forms.Button _btnAddNewGroup;
        private System.Windows.Forms.ListBox _lstGroups;
        private System.Windows.Forms.Button _btnEditGroup;
        private System.Windows.Forms.Button _btnImportPersons;
        private System.Windows.Forms.LinkLabel _llSynchronizeNow;
        private System.Windows.Forms.Label _txtDomain;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button _btnClose;
        private System.Windows.Forms.ToolStripStatusLabel _tsSettingMaster;
        private System.Windows.Forms.Label _lblCountMiveniaVisibilityGroups;
        private System.Windows.Forms.Label _lblCountMiveniaWebUser;
        private System.Windows.Forms.Label _lblCountMiveniaClassicUser;
        private System.Windows.Forms.Label _lblCountMiveniaPermissions;
        private System.Windows.Forms.Label _lblCountMiveniaClassicPersons;
        private System.Windows.Forms.ToolStripStatusLabel _tsSpacer2;
        private System.Windows.Forms.Button _btnReloadGroups;
        private System.Windows.Forms.TextBox _txtGroupName;
        private System.Windows.Forms.LinkLabel _llSelectGroupForPrefix;
        private System.Windows.Forms.ToolStripStatusLabel _tsEdition;
        private System.Windows.Forms.LinkLabel _llCreateSignature;
    }
}
