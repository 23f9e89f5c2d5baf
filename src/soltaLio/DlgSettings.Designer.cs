namespace com.mivenia.soltaLio
{
    partial class DlgSettings
    {
        /// <summary>
        /// Designer variable used to keep track of non-visual components.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// Disposes resources used by the control.
        /// </summary>
        /// <param name="disposing">
        /// True, if managed resources should be disposed; otherwise, false.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        
        #region Vom Windows Form-Designer generierter Code
        
        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgSettings));
            this._btnOK = new System.Windows.Forms.Button();
            this._btnCancel = new System.Windows.Forms.Button();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this._grpDiagnose = new System.Windows.Forms.GroupBox();
            this._llSettingsPath = new System.Windows.Forms.LinkLabel();
            this._llLoggerPath = new System.Windows.Forms.LinkLabel();
            this._llSupport = new System.Windows.Forms.LinkLabel();
            this._chkClearLogAtStart = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this._btnShowTraceLog = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this._btnShowInfoLog = new System.Windows.Forms.Button();
            this._cbDiagnoselevel = new System.Windows.Forms.ComboBox();
            this._btnShowWarningLog = new System.Windows.Forms.Button();
            this._llDiagnoseDelete = new System.Windows.Forms.LinkLabel();
            this._btnShowErrorLog = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this._cbSpracheWebuser = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this._chkMaster = new System.Windows.Forms.CheckBox();
            this._txtPasswordForWebusers = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this._txtGroupSignature = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this._txtDomainName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this._txtDBSchema = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this._grpLicense = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this._txtKundenummer = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this._txtName = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this._txtVorname = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this._llCheckLicense = new System.Windows.Forms.LinkLabel();
            this._txtEdition = new System.Windows.Forms.Label();
            this._txtCode = new System.Windows.Forms.TextBox();
            this._btnHelp = new com.mivenia.framework.common.ui.FramelessImageButton();
            this._chkADReadOnly = new System.Windows.Forms.CheckBox();
            this._grpDiagnose.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this._grpLicense.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.SuspendLayout();
            // 
            // _btnOK
            // 
            this._btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnOK.Location = new System.Drawing.Point(570, 442);
            this._btnOK.Name = "_btnOK";
            this._btnOK.Size = new System.Drawing.Size(97, 23);
            this._btnOK.TabIndex = 0;
            this._btnOK.Text = "Übernehmen";
            this._btnOK.UseVisualStyleBackColor = true;
            this._btnOK.Click += new System.EventHandler(this.BtnOKClick);
            // 
            // _btnCancel
            // 
            this._btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnCancel.Location = new System.Drawing.Point(467, 442);
            this._btnCancel.Name = "_btnCancel";
            this._btnCancel.Size = new System.Drawing.Size(97, 23);
            this._btnCancel.TabIndex = 1;
            this._btnCancel.Text = "Abbrechen";
            this._btnCancel.UseVisualStyleBackColor = true;
            this._btnCancel.Click += new System.EventHandler(this.BtnCancelClick);
            // 
            // _grpDiagnose
            // 
            this._grpDiagnose.Controls.Add(this._llSettingsPath);
            this._grpDiagnose.Controls.Add(this._llLoggerPath);
            this._grpDiagnose.Controls.Add(this._llSupport);
            this._grpDiagnose.Controls.Add(this._chkClearLogAtStart);
            this._grpDiagnose.Controls.Add(this.label8);
            this._grpDiagnose.Controls.Add(this._btnShowTraceLog);
            this._grpDiagnose.Controls.Add(this.label9);
            this._grpDiagnose.Controls.Add(this._btnShowInfoLog);
            this._grpDiagnose.Controls.Add(this._cbDiagnoselevel);
            this._grpDiagnose.Controls.Add(this._btnShowWarningLog);
            this._grpDiagnose.Controls.Add(this._llDiagnoseDelete);
            this._grpDiagnose.Controls.Add(this._btnShowErrorLog);
            this._grpDiagnose.Location = new System.Drawing.Point(15, 329);
            this._grpDiagnose.Name = "_grpDiagnose";
            this._grpDiagnose.Size = new System.Drawing.Size(652, 103);
            this._grpDiagnose.TabIndex = 7;
            this._grpDiagnose.TabStop = false;
            this._grpDiagnose.Text = "Diagnose";
            // 
            // _llSettingsPath
            // 
            this._llSettingsPath.AutoSize = true;
            this._llSettingsPath.Location = new System.Drawing.Point(433, 74);
            this._llSettingsPath.Name = "_llSettingsPath";
            this._llSettingsPath.Size = new System.Drawing.Size(133, 13);
            this._llSettingsPath.TabIndex = 35;
            this._llSettingsPath.TabStop = true;
            this._llSettingsPath.Text = "Ablageort für Einstellungen";
            this._llSettingsPath.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LlSettingsPathLinkClicked);
            // 
            // _llLoggerPath
            // 
            this._llLoggerPath.AutoSize = true;
            this._llLoggerPath.Location = new System.Drawing.Point(262, 74);
            this._llLoggerPath.Name = "_llLoggerPath";
            this._llLoggerPath.Size = new System.Drawing.Size(150, 13);
            this._llLoggerPath.TabIndex = 34;
            this._llLoggerPath.TabStop = true;
            this._llLoggerPath.Text = "Ablageort für Diagnosedateien";
            this._llLoggerPath.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LblLoggerPathLinkClicked);
            // 
            // _llSupport
            // 
            this._llSupport.AutoSize = true;
            this._llSupport.Location = new System.Drawing.Point(433, 55);
            this._llSupport.Name = "_llSupport";
            this._llSupport.Size = new System.Drawing.Size(137, 13);
            this._llSupport.TabIndex = 32;
            this._llSupport.TabStop = true;
            this._llSupport.Text = "mivenia Support kontaktieren";
            this._llSupport.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LlSupportClicked);
            // 
            // _chkClearLogAtStart
            // 
            this._chkClearLogAtStart.AutoSize = true;
            this._chkClearLogAtStart.Location = new System.Drawing.Point(12, 53);
            this._chkClearLogAtStart.Name = "_chkClearLogAtStart";
            this._chkClearLogAtStart.Size = new System.Drawing.Size(225, 17);
            this._chkClearLogAtStart.TabIndex = 31;
            this._chkClearLogAtStart.Text = "Diagnosedaten bei Programmstart löschen";
            this._chkClearLogAtStart.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(262, 26);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(125, 13);
            this.label8.TabIndex = 30;
            this.label8.Text = "Diagnosedaten anzeigen";
            // 
            // _btnShowTraceLog
            // 
            this._btnShowTraceLog.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnShowTraceLog.FlatAppearance.BorderSize = 0;
            this._btnShowTraceLog.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnShowTraceLog.Image = global::com.mivenia.soltaLio.Properties.Resources.Diagnose;
            this._btnShowTraceLog.Location = new System.Drawing.Point(531, 23);
            this._btnShowTraceLog.Name = "_btnShowTraceLog";
            this._btnShowTraceLog.Size = new System.Drawing.Size(18, 18);
            this._btnShowTraceLog.TabIndex = 25;
            this._btnShowTraceLog.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this._btnShowTraceLog.UseVisualStyleBackColor = true;
            this._btnShowTraceLog.Click += new System.EventHandler(this.BtnShowTraceLogClick);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(12, 26);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(94, 13);
            this.label9.TabIndex = 28;
            this.label9.Text = "Diagnoseintensität";
            // 
            // _btnShowInfoLog
            // 
            this._btnShowInfoLog.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnShowInfoLog.FlatAppearance.BorderSize = 0;
            this._btnShowInfoLog.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnShowInfoLog.Image = global::com.mivenia.soltaLio.Properties.Resources.Help1;
            this._btnShowInfoLog.Location = new System.Drawing.Point(500, 23);
            this._btnShowInfoLog.Name = "_btnShowInfoLog";
            this._btnShowInfoLog.Size = new System.Drawing.Size(18, 18);
            this._btnShowInfoLog.TabIndex = 24;
            this._btnShowInfoLog.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this._btnShowInfoLog.UseVisualStyleBackColor = true;
            this._btnShowInfoLog.Click += new System.EventHandler(this.BtnShowInfoLogClick);
            // 
            // _cbDiagnoselevel
            // 
            this._cbDiagnoselevel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._cbDiagnoselevel.FormattingEnabled = true;
            this._cbDiagnoselevel.Items.AddRange(new object[] {
            "Aus",
            "Fehler",
            "Warnungen",
            "Informationen",
            "Tracing"});
            this._cbDiagnoselevel.Location = new System.Drawing.Point(113, 22);
            this._cbDiagnoselevel.Name = "_cbDiagnoselevel";
            this._cbDiagnoselevel.Size = new System.Drawing.Size(127, 21);
            this._cbDiagnoselevel.TabIndex = 29;
            this._cbDiagnoselevel.Text = "Aus";
            // 
            // _btnShowWarningLog
            // 
            this._btnShowWarningLog.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnShowWarningLog.FlatAppearance.BorderSize = 0;
            this._btnShowWarningLog.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnShowWarningLog.Image = global::com.mivenia.soltaLio.Properties.Resources.Warning;
            this._btnShowWarningLog.Location = new System.Drawing.Point(469, 23);
            this._btnShowWarningLog.Name = "_btnShowWarningLog";
            this._btnShowWarningLog.Size = new System.Drawing.Size(18, 18);
            this._btnShowWarningLog.TabIndex = 23;
            this._btnShowWarningLog.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this._btnShowWarningLog.UseVisualStyleBackColor = true;
            this._btnShowWarningLog.Click += new System.EventHandler(this.BtnShowWarningLogClick);
            // 
            // _llDiagnoseDelete
            // 
            this._llDiagnoseDelete.AutoSize = true;
            this._llDiagnoseDelete.Location = new System.Drawing.Point(262, 55);
            this._llDiagnoseDelete.Name = "_llDiagnoseDelete";
            this._llDiagnoseDelete.Size = new System.Drawing.Size(141, 13);
            this._llDiagnoseDelete.TabIndex = 27;
            this._llDiagnoseDelete.TabStop = true;
            this._llDiagnoseDelete.Text = "Diagnosedaten jetzt löschen";
            this._llDiagnoseDelete.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LblDiagnoseDeleteClicked);
            // 
            // _btnShowErrorLog
            // 
            this._btnShowErrorLog.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnShowErrorLog.FlatAppearance.BorderSize = 0;
            this._btnShowErrorLog.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnShowErrorLog.Image = global::com.mivenia.soltaLio.Properties.Resources.Error;
            this._btnShowErrorLog.Location = new System.Drawing.Point(438, 23);
            this._btnShowErrorLog.Name = "_btnShowErrorLog";
            this._btnShowErrorLog.Size = new System.Drawing.Size(18, 18);
            this._btnShowErrorLog.TabIndex = 22;
            this._btnShowErrorLog.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this._btnShowErrorLog.UseVisualStyleBackColor = true;
            this._btnShowErrorLog.Click += new System.EventHandler(this.BtnShowErrorLogClick);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this._chkADReadOnly);
            this.groupBox1.Controls.Add(this._cbSpracheWebuser);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this._chkMaster);
            this.groupBox1.Controls.Add(this._txtPasswordForWebusers);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this._txtGroupSignature);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this._txtDomainName);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(15, 10);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(652, 116);
            this.groupBox1.TabIndex = 40;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Active Directory";
            // 
            // _cbSpracheWebuser
            // 
            this._cbSpracheWebuser.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._cbSpracheWebuser.FormattingEnabled = true;
            this._cbSpracheWebuser.Items.AddRange(new object[] {
            "deutsch",
            "englisch",
            "französisch",
            "spanisch",
            "italienisch"});
            this._cbSpracheWebuser.Location = new System.Drawing.Point(195, 89);
            this._cbSpracheWebuser.Name = "_cbSpracheWebuser";
            this._cbSpracheWebuser.Size = new System.Drawing.Size(127, 21);
            this._cbSpracheWebuser.TabIndex = 48;
            this._cbSpracheWebuser.Text = "deutsch";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(15, 93);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(135, 13);
            this.label4.TabIndex = 47;
            this.label4.Text = "Sprache für neue Webuser";
            // 
            // _chkMaster
            // 
            this._chkMaster.AutoSize = true;
            this._chkMaster.Location = new System.Drawing.Point(329, 91);
            this._chkMaster.Name = "_chkMaster";
            this._chkMaster.Size = new System.Drawing.Size(127, 17);
            this._chkMaster.TabIndex = 46;
            this._chkMaster.Text = "mivenia ADS ist Master";
            this._chkMaster.UseVisualStyleBackColor = true;
            this._chkMaster.CheckedChanged += new System.EventHandler(this.ChkMasterCheckedChanged);
            // 
            // _txtPasswordForWebusers
            // 
            this._txtPasswordForWebusers.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtPasswordForWebusers.Location = new System.Drawing.Point(195, 69);
            this._txtPasswordForWebusers.Name = "_txtPasswordForWebusers";
            this._txtPasswordForWebusers.Size = new System.Drawing.Size(342, 13);
            this._txtPasswordForWebusers.TabIndex = 45;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 69);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(138, 13);
            this.label3.TabIndex = 44;
            this.label3.Text = "Passwort für neue Webuser";
            // 
            // _txtGroupSignature
            // 
            this._txtGroupSignature.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtGroupSignature.Location = new System.Drawing.Point(195, 49);
            this._txtGroupSignature.Name = "_txtGroupSignature";
            this._txtGroupSignature.Size = new System.Drawing.Size(342, 13);
            this._txtGroupSignature.TabIndex = 43;
            this._txtGroupSignature.Text = "info";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(172, 13);
            this.label2.TabIndex = 42;
            this.label2.Text = "Gruppen Attribut für mivenia Signatur";
            // 
            // _txtDomainName
            // 
            this._txtDomainName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtDomainName.Location = new System.Drawing.Point(195, 29);
            this._txtDomainName.Name = "_txtDomainName";
            this._txtDomainName.Size = new System.Drawing.Size(342, 13);
            this._txtDomainName.TabIndex = 41;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 13);
            this.label1.TabIndex = 40;
            this.label1.Text = "Domain";
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this._txtDBSchema);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Location = new System.Drawing.Point(15, 135);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(652, 50);
            this.groupBox2.TabIndex = 47;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "mivenia Datenbank Zugriff";
            // 
            // _txtDBSchema
            // 
            this._txtDBSchema.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtDBSchema.Location = new System.Drawing.Point(195, 24);
            this._txtDBSchema.Name = "_txtDBSchema";
            this._txtDBSchema.Size = new System.Drawing.Size(217, 13);
            this._txtDBSchema.TabIndex = 48;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(15, 24);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(97, 13);
            this.label10.TabIndex = 47;
            this.label10.Text = "Datenbankschema";
            // 
            // _grpLicense
            // 
            this._grpLicense.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this._grpLicense.Controls.Add(this.groupBox4);
            this._grpLicense.Controls.Add(this.groupBox5);
            this._grpLicense.Location = new System.Drawing.Point(15, 195);
            this._grpLicense.Name = "_grpLicense";
            this._grpLicense.Size = new System.Drawing.Size(655, 121);
            this._grpLicense.TabIndex = 48;
            this._grpLicense.TabStop = false;
            this._grpLicense.Text = "Edition und Lizenz";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this._txtKundenummer);
            this.groupBox4.Controls.Add(this.label11);
            this.groupBox4.Controls.Add(this._txtName);
            this.groupBox4.Controls.Add(this.label12);
            this.groupBox4.Controls.Add(this._txtVorname);
            this.groupBox4.Controls.Add(this.label13);
            this.groupBox4.Location = new System.Drawing.Point(15, 18);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(275, 90);
            this.groupBox4.TabIndex = 27;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Lizenznehmer";
            // 
            // _txtKundenummer
            // 
            this._txtKundenummer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this._txtKundenummer.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtKundenummer.Location = new System.Drawing.Point(106, 62);
            this._txtKundenummer.Name = "_txtKundenummer";
            this._txtKundenummer.Size = new System.Drawing.Size(148, 13);
            this._txtKundenummer.TabIndex = 24;
            this._txtKundenummer.TextChanged += new System.EventHandler(this.TxtKundenummerTextChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(14, 62);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(81, 13);
            this.label11.TabIndex = 23;
            this.label11.Text = "Kundennummer";
            // 
            // _txtName
            // 
            this._txtName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this._txtName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtName.Location = new System.Drawing.Point(106, 43);
            this._txtName.Name = "_txtName";
            this._txtName.Size = new System.Drawing.Size(148, 13);
            this._txtName.TabIndex = 22;
            this._txtName.TextChanged += new System.EventHandler(this.TxtNameTextChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(14, 43);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(35, 13);
            this.label12.TabIndex = 21;
            this.label12.Text = "Name";
            // 
            // _txtVorname
            // 
            this._txtVorname.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this._txtVorname.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtVorname.Location = new System.Drawing.Point(106, 24);
            this._txtVorname.Name = "_txtVorname";
            this._txtVorname.Size = new System.Drawing.Size(148, 13);
            this._txtVorname.TabIndex = 20;
            this._txtVorname.TextChanged += new System.EventHandler(this.TxtVornameTextChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(14, 24);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(49, 13);
            this.label13.TabIndex = 19;
            this.label13.Text = "Vorname";
            // 
            // groupBox5
            // 
            this.groupBox5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox5.Controls.Add(this._llCheckLicense);
            this.groupBox5.Controls.Add(this._txtEdition);
            this.groupBox5.Controls.Add(this._txtCode);
            this.groupBox5.Location = new System.Drawing.Point(295, 18);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(348, 90);
            this.groupBox5.TabIndex = 26;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Freischalt Code";
            // 
            // _llCheckLicense
            // 
            this._llCheckLicense.AutoSize = true;
            this._llCheckLicense.Location = new System.Drawing.Point(254, 62);
            this._llCheckLicense.Name = "_llCheckLicense";
            this._llCheckLicense.Size = new System.Drawing.Size(70, 13);
            this._llCheckLicense.TabIndex = 28;
            this._llCheckLicense.TabStop = true;
            this._llCheckLicense.Text = "Lizenz prüfen";
            this._llCheckLicense.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LlCheckLicenseLinkClicked);
            // 
            // _txtEdition
            // 
            this._txtEdition.AutoSize = true;
            this._txtEdition.Location = new System.Drawing.Point(13, 43);
            this._txtEdition.Name = "_txtEdition";
            this._txtEdition.Size = new System.Drawing.Size(93, 13);
            this._txtEdition.TabIndex = 24;
            this._txtEdition.Text = "Community Edition";
            // 
            // _txtCode
            // 
            this._txtCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this._txtCode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtCode.Location = new System.Drawing.Point(16, 24);
            this._txtCode.Name = "_txtCode";
            this._txtCode.Size = new System.Drawing.Size(308, 13);
            this._txtCode.TabIndex = 22;
            this._txtCode.TextChanged += new System.EventHandler(this.TxtCodeTextChanged);
            // 
            // _btnHelp
            // 
            this._btnHelp.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnHelp.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._btnHelp.FlatAppearance.BorderSize = 0;
            this._btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnHelp.Image = global::com.mivenia.soltaLio.Properties.Resources.Help;
            this._btnHelp.Location = new System.Drawing.Point(15, 443);
            this._btnHelp.Name = "_btnHelp";
            this._btnHelp.Size = new System.Drawing.Size(18, 18);
            this._btnHelp.TabIndex = 32;
            this._btnHelp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this._btnHelp.UseVisualStyleBackColor = true;
            this._btnHelp.Click += new System.EventHandler(this.BtnHelpClick);
            // 
            // _chkADReadOnly
            // 
            this._chkADReadOnly.AutoSize = true;
            this._chkADReadOnly.Location = new System.Drawing.Point(462, 91);
            this._chkADReadOnly.Name = "_chkADReadOnly";
            this._chkADReadOnly.Size = new System.Drawing.Size(87, 17);
            this._chkADReadOnly.TabIndex = 49;
            this._chkADReadOnly.Text = "AD nur lesen";
            this._chkADReadOnly.UseVisualStyleBackColor = true;
            // 
            // DlgSettings
            // 
            this.AcceptButton = this._btnOK;
            this.ClientSize = new System.Drawing.Size(684, 472);
            this.Controls.Add(this._grpLicense);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this._btnHelp);
            this.Controls.Add(this._grpDiagnose);
            this.Controls.Add(this._btnCancel);
            this.Controls.Add(this._btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "mivenia ADS Manager - Einstellungen";
            this._grpDiagnose.ResumeLayout(false);
            this._grpDiagnose.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this._grpLicense.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Button _btnOK;
        private System.Windows.Forms.Button _btnCancel;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.GroupBox _grpDiagnose;
        private System.Windows.Forms.Button _btnShowTraceLog;
        private System.Windows.Forms.Button _btnShowInfoLog;
        private System.Windows.Forms.Button _btnShowWarningLog;
        private System.Windows.Forms.Button _btnShowErrorLog;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox _cbDiagnoselevel;
        private System.Windows.Forms.LinkLabel _llDiagnoseDelete;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.CheckBox _chkClearLogAtStart;
        private System.Windows.Forms.LinkLabel _llSupport;
        private com.mivenia.framework.common.ui.FramelessImageButton _btnHelp;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox _txtPasswordForWebusers;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox _txtGroupSignature;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox _txtDomainName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox _chkMaster;
        private System.Windows.Forms.ComboBox _cbSpracheWebuser;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.LinkLabel _llSettingsPath;
        private System.Windows.Forms.LinkLabel _llLoggerPath;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox _txtDBSchema;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.GroupBox _grpLicense;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TextBox _txtKundenummer;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox _txtName;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox _txtVorname;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.LinkLabel _llCheckLicense;
        private System.Windows.Forms.Label _txtEdition;
        private System.Windows.Forms.TextBox _txtCode;
        private System.Windows.Forms.CheckBox _chkADReadOnly;
    }
}
