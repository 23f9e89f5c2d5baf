/*
 * A modal settings dialog that copies the stored settings from the static DlgAdsManager properties
 * and core.Core into its controls when it loads, and writes them back only after CheckSettings
 * accepts the domain, signature attribute and web user password. EditSettings creates the form and
 * shows it modally, and reports true only when the OK handler has set DialogResult.OK. OnLoad
 * fills the controls, works out the license edition with TryLicense and then builds the tooltips.
 * Typing in any of the four license boxes turns the "Lizenz prüfen" link on or off. The diagnose
 * group opens or clears the log files that LogManager exposes.
 */
#region Using-Direktiven

using System;
using System.IO;
using System.Configuration;
using System.Diagnostics;
using System.Windows.Forms;

using com.mivenia.framework.common.logging;
using com.mivenia.framework.common;
using com.mivenia.framework.common.ui.XMessageBox;

#endregion

namespace com.mivenia.soltaLio
{
    public partial class DlgSettings : Form
    {
		#region Felder
		
		/// <summary>
		/// Shared by every instance, so all dialogs write to the same logger category.
		/// </summary>
		private static readonly ILog Logger = LogManager.GetLogger(typeof(DlgSettings));

        
		/// <summary>
		/// Belongs to each instance and is filled by UpdateTooltips once the form has loaded.
		/// </summary>
		private readonly ToolTip _formToolTip = new ToolTip();

		
		#endregion
		
		
        #region Konstructor
        /// <summary>
        /// Protected, so callers outside the class and its subclasses open the dialog through
        /// EditSettings rather than constructing it.
        /// </summary>
        protected DlgSettings()
        {
            // Each method wraps its body in the disposable tracer from LogManager, which is
            // disposed when the block is left, even on return or exception.
            using (LogManager.GetTracer(Logger))
            {
                // The designer controls must exist before the Load and KeyDown handlers can touch
                // them.
                InitializeComponent();

                Load += OnLoad;
                // The designer sets KeyPreview to true, so this handler also sees keys pressed
                // while a child control has focus.
                KeyDown += OnKeyDown;
            }
        }

        #endregion


        #region OnKeyDown
        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Escape closes without setting DialogResult, so for the modal dialog EditSettings
                // sees a result other than OK and nothing is saved.
                if (e.KeyCode == Keys.Escape)
                {
                    Close();
                }

                // F1 opens the same help anchor as the help button, so both paths show one page.
                if (e.KeyCode == Keys.F1)
                {
                    DlgAdsManager.OnHelp("ads.htm#EinstellungenAds");
                }
            }
        }
        #endregion



        #region EditSettings (public static)
        /// <summary>
        /// Returns true only when BtnOKClick has run to completion and set DialogResult.OK, after
        /// validating and storing every setting; Escape, Cancel or the close box return false.
        /// </summary>
        public static bool EditSettings(DlgAdsManager parent)
        {
            using (LogManager.GetTracer(Logger))
            {
                var dlgSettings = new DlgSettings();

                // If the newly built dialog already reports itself as disposed, a second instance
                // is created before it is shown.
                if (dlgSettings.IsDisposed)
                {
                    dlgSettings = new DlgSettings();
                }

                // The using block disposes the form once ShowDialog returns, because a modal form
                // is not disposed automatically on close.
                using (dlgSettings)
                {
                    return dlgSettings.ShowDialog(parent) == DialogResult.OK;
                }
            }
        }
        #endregion
        

        #region UpdateTooltips
        /// <summary>
        /// Rebuilds every tooltip text for the dialog's controls, and is called at the end of
        /// OnLoad.
        /// </summary>
        private void UpdateTooltips()
        {
            using (LogManager.GetTracer(Logger))
            {
                _formToolTip.ShowAlways = true;
                // Removing the old entries first means a repeated call replaces the texts rather
                // than adding to them.
                _formToolTip.RemoveAll();


                _formToolTip.SetToolTip(_txtDomainName,
                                        "Name der Domain, in der die Benutzer verwaltet werden");

                _formToolTip.SetToolTip(_txtGroupSignature,
                                        "Attribut der mivenia Verwaltungsgruppen, in das die mivenia Signatur gespeichert wird");

                _formToolTip.SetToolTip(_txtPasswordForWebusers,
                                        "Passwort für neu angelegte Webuser");

                _formToolTip.SetToolTip(_cbSpracheWebuser,
                                        "Sprache für neu angelegte Webuser");

                _formToolTip.SetToolTip(_chkMaster,
                                        "Wenn diese Einstellung gewählt wird, löscht mivenia ADS Manager" +
                                        Environment.NewLine +
                                        "alle mivenia Benutzer, die in keiner der gewählten mivenia Verwaltungsgruppen enthalten sind.");

                _formToolTip.SetToolTip(_chkADReadOnly,
                                        "Wenn diese Einstellung gewählt wird, wird auf das AD nur lesend zugegriffen." +
                                        Environment.NewLine +
                                        "Signaturen müssen manuell auf die Gruppen / User übertragen werden.");

                _formToolTip.SetToolTip(_txtDBSchema,
                                        "Das Datenbankschema zum Zugriff auf mivenia." +
                                        Environment.NewLine +
                                        "Das kann nur dann eingestellt werden, wenn mivenia ADS Manager mit einem nicht für mivenia " +
                                        Environment.NewLine +
                                        "konfugurierten User gestartet wurde.");


                _formToolTip.SetToolTip(_txtVorname,
                                        "Vorname des Lizenznehmers für mivenia ADS Manager");
                
                _formToolTip.SetToolTip(_txtName,
                                        "Name des Lizenznehmers für mivenia ADS Manager");
                
                _formToolTip.SetToolTip(_txtKundenummer,
                                        "Kundennummer des Lizenznehmers für mivenia ADS Manager");
                
                _formToolTip.SetToolTip(_txtCode,
                                        "Lizenzcode");
                
                _formToolTip.SetToolTip(_llCheckLicense,
                                        "Ermittelt die lizensierte Edition");


                _formToolTip.SetToolTip(_cbDiagnoselevel,
                                        "Intensität der Protokollierung");

                _formToolTip.SetToolTip(_chkClearLogAtStart,
                                        "Löscht alle Protokolle beim Programmstart");

                _formToolTip.SetToolTip(_btnShowTraceLog,
                                        "Zeigt detaillierte Diagnoseinformationen an");

                _formToolTip.SetToolTip(_btnShowInfoLog,
                                        "Zeigt die protokollierten Infos an");

                _formToolTip.SetToolTip(_btnShowWarningLog,
                                        "Zeigt die protokollierten Warnungen an");

                _formToolTip.SetToolTip(_btnShowErrorLog,
                                        "Zeigt die protokollierten Fehler an");

                _formToolTip.SetToolTip(_llDiagnoseDelete,
                                        "Löscht alle Protokolldateien");

                _formToolTip.SetToolTip(_llLoggerPath,
                                        "Öffnet den Windows Explorer im Pfad der Logdateien");
                
                _formToolTip.SetToolTip(_llSettingsPath, "Öffnet den Windows Explorer im Pfad der Einstellungen");

                _formToolTip.SetToolTip(_llSupport,
                                        "Diagnosedaten ansehen, bearbeiten und auf Wunsch an den mivenia Support senden");
            }
        }
        #endregion
        

        #region OnLoad
        /// <summary>
        /// Fills every control from the stored settings, then works out the license edition and
        /// sets the tooltips, in that order, so the edition label reflects the loaded license
        /// fields.
        /// </summary>
        private void OnLoad(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                string spracheWebuser = DlgAdsManager.PropertiesDefaultSpracheWebuser;
                // An empty or missing stored language falls back to "deutsch", the same value the
                // designer puts in the combo box.
                if (string.IsNullOrEmpty(spracheWebuser))
                {
                    spracheWebuser = "deutsch";
                }

                _cbSpracheWebuser.Text = spracheWebuser;

                string signatureGroupAttribute = DlgAdsManager.PropertiesSignatureGroupAttribute;
                // An empty attribute falls back to "info", the only value CheckSettings accepts
                // without showing an extra notice.
                if (string.IsNullOrEmpty(signatureGroupAttribute))
                {
                    signatureGroupAttribute = "info";
                }

                _txtGroupSignature.Text = signatureGroupAttribute;

                string diagnoseLevel = DlgAdsManager.PropertiesDiagnoseLevel;
                if (string.IsNullOrEmpty(diagnoseLevel))
                {
                    diagnoseLevel = "informationen";
                }


                _cbDiagnoselevel.Text = diagnoseLevel;

                // The schema can only be edited when DlgAdsManager.IsIntegrated is false;
                // otherwise the box stays disabled but still shows the current value.
                _txtDBSchema.Enabled = (DlgAdsManager.IsIntegrated == false);
                _txtDBSchema.Text = core.Core.Datenbankschema;

                // Setting Checked here raises ChkMasterCheckedChanged when the value changes, so a
                // stored true shows the master warning as soon as the dialog opens.
                _chkMaster.Checked = DlgAdsManager.PropertiesSoltaLioIsMaster;
                
                _chkADReadOnly.Checked = DlgAdsManager.PropertiesAdIsReadOnly;

                _txtDomainName.Text = DlgAdsManager.PropertiesDomain;
                
                _txtPasswordForWebusers.Text = DlgAdsManager.PropertiesDefaultPasswordWebuser;

                _chkClearLogAtStart.Checked = DlgAdsManager.PropertiesDeleteLogfilesAtStart;
                
                // Each viewer button is enabled only when its log has entries, for example
                // CountErrors of 0 disables the error button; the trace button depends on HasDebug
                // instead of a count.
                _btnShowErrorLog.Enabled = LogManager.CountErrors > 0;
                _btnShowWarningLog.Enabled = LogManager.CountWarnings > 0;
                _btnShowInfoLog.Enabled = LogManager.CountInfos > 0;
                _btnShowTraceLog.Enabled = LogManager.HasDebug;


                // Setting these texts raises the TextChanged handlers, which run
                // EnableLicenseChcek when a value actually changes.
                _txtVorname.Text = DlgAdsManager.PropertiesLizenzUserVorname;
                _txtName.Text = DlgAdsManager.PropertiesLizenzUserName;
                _txtKundenummer.Text = DlgAdsManager.PropertiesLizenzUserKundenummer;
                _txtCode.Text = DlgAdsManager.PropertiesLizenzUserLizenz;

                // Runs the license check once with the loaded values, so the edition label and
                // PropertiesLizenzEdition are updated every time the dialog opens.
                TryLicense();

                UpdateTooltips();
            }
        }
        #endregion
        
        #region CheckSettings

        /// <summary>
        /// Runs the checks in a fixed order and stops at the first failure: network, empty domain,
        /// CheckDomain, empty attribute, then empty password. Each failure logs an info entry and,
        /// when showMessages is true, shows a message box before returning false. A non-default
        /// attribute only triggers a notice and does not fail. Example: domain valid, attribute
        /// "Description", password "x" shows the notice and still returns true.
        /// </summary>
        public static bool CheckSettings(bool showMessages, string domain, string signatureGroupAttribute, string defaultPasswordWebuser)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The network state is tested before the domain so that an offline machine fails
                // here rather than in AdsManager.CheckDomain.
                if (NetworkConnectionAvailability.Instanz.IsOnline == false)
                {
                    if (showMessages)
                    {
                        XMessageBox.Show("mivenia ADS Manager ist nicht im LAN." +
                                        Environment.NewLine + Environment.NewLine +
                                        "Bitte prüfen Sie die Internet-Einstellungen und versuchen es erneut.",
                                        "Konfiguration",
                                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    }

                    Logger.Info("Prüfung der Einstellungen: mivenia ADS Manager ist nicht im LAN");

                    return false;
                }
                
                if (string.IsNullOrEmpty(domain))
                {
                    if (showMessages)
                    {
                        XMessageBox.Show("Der Domain-Name wurde noch nicht angegeben." + 
                                        Environment.NewLine + Environment.NewLine + 
                                        "Bitte geben Sie einen gültigen Domain-Namen ein und versuchen es erneut.",
                                        "Konfiguration",
                                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    }
                
                    Logger.Info("Prüfung der Einstellungen: keine Domain angegeben");
                
                    return false;
                }

                // The error text shown comes from AdsManager.LatestResultMessage, which the
                // CheckDomain call just before it is expected to have set.
                if (AdsManager.CheckDomain(domain) == false)
                {
                    if (showMessages)
                    {
                        XMessageBox.Show("Der Domain-Name ist nicht korrekt:" +
                                        Environment.NewLine + "Fehler: " + AdsManager.LatestResultMessage + 
                                        Environment.NewLine + Environment.NewLine +
                                        "Bitte geben Sie einen gültigen Domain-Namen ein und versuchen es erneut.",
                                        "Konfiguration",
                                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    }
                
                    Logger.InfoFormat("Prüfung der Einstellungen: Die Domain {0} ist ungültig.", domain);
                
                    return false;
                }

                if (string.IsNullOrEmpty(signatureGroupAttribute))
                {
                    if (showMessages)
                    {
                        XMessageBox.Show("Das Attribut zur Speicherung der mivenia-Signatur in Gruppen wurde nicht angegeben." +
                                        Environment.NewLine + Environment.NewLine +
                                        "Bitte geben Sie einen gültigen Attributnamen ein oder verwenden Sie" +
                                        Environment.NewLine + "die Standardeinstellung <info> und versuchen es erneut.",
                                        "Konfiguration",
                                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                
                    Logger.Info("Prüfung der Einstellungen: Es wurde kein Signatur-Attribut angegeben.");
                
                    return false;
                }
                
                // The comparison ignores case, so "INFO" or "Info" counts as the default and shows
                // no notice.
                if (signatureGroupAttribute.Equals("info", StringComparison.OrdinalIgnoreCase) == false)
                {
                    if (showMessages)
                    {
                        XMessageBox.Show("Das Attribut zur Speicherung der mivenia-Signatur wurde geändert." +
                                        Environment.NewLine + Environment.NewLine +
                                        "Standardmäßig wird das Feld Info (Anmerkung) unterstützt." + Environment.NewLine +
                                        "Bitte nutzen Sie die Standardeinstellung oder stellen Sie sicher, dass" + Environment.NewLine +
                                        "das von Ihnen angegbene Attribut '" + signatureGroupAttribute + "' zur Speichernug der Signatur " + Environment.NewLine +
                                        "genutzt werden kann und versuchen es anschließend erneut.",
                                        "Konfiguration",
                                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }

                // Only an empty password fails here; any non-empty text is accepted.
                if (string.IsNullOrEmpty(defaultPasswordWebuser))
                {
                    if (showMessages)
                    {
                        XMessageBox.Show("Es wurde noch kein Initialpasswort für neue Webuser angegeben." +
                                        Environment.NewLine + Environment.NewLine +
                                        "Bitte geben Sie ein Initialpasswort ein und versuchen es erneut.",
                                        "Konfiguration",
                                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                
                    Logger.Info("Prüfung der Einstellungen: Es wurde kein Initialpasswort für neue Webuser angegeben.");
                
                    return false;
                }

                return true;
            }
        }
        #endregion
		
		#region Form-Events

        /// <summary>
        /// Validates first and returns without storing anything if CheckSettings fails, so the
        /// dialog stays open with the user's input intact.
        /// </summary>
        private void BtnOKClick(object sender, EventArgs e)
		{
            using (LogManager.GetTracer(Logger))
			{
                if (CheckSettings(true, _txtDomainName.Text, _txtGroupSignature.Text, _txtPasswordForWebusers.Text) == false)
                {
                    return;
                }
                

                // The schema is written even when the text box is disabled, in which case it
                // writes back the value OnLoad read.
                core.Core.Datenbankschema = _txtDBSchema.Text;

				DlgAdsManager.PropertiesDefaultSpracheWebuser = _cbSpracheWebuser.Text;

				DlgAdsManager.PropertiesSoltaLioIsMaster = _chkMaster.Checked;
				
				DlgAdsManager.PropertiesAdIsReadOnly = _chkADReadOnly.Checked;

				DlgAdsManager.PropertiesDomain = _txtDomainName.Text;
				
				DlgAdsManager.PropertiesSignatureGroupAttribute = _txtGroupSignature.Text;
				
				DlgAdsManager.PropertiesDefaultPasswordWebuser = _txtPasswordForWebusers.Text;

				DlgAdsManager.PropertiesDiagnoseLevel = _cbDiagnoselevel.Text;

				DlgAdsManager.PropertiesDeleteLogfilesAtStart = _chkClearLogAtStart.Checked;


				// The four license fields are stored before TryLicense runs, so the edition it
				// stores in PropertiesLizenzEdition matches the saved fields.
				DlgAdsManager.PropertiesLizenzUserVorname = _txtVorname.Text;
				DlgAdsManager.PropertiesLizenzUserName = _txtName.Text;
				DlgAdsManager.PropertiesLizenzUserKundenummer = _txtKundenummer.Text;
				DlgAdsManager.PropertiesLizenzUserLizenz = _txtCode.Text;
				TryLicense();

				
				// Called after every property is written, so the logged configuration shows the
				// new values.
				DlgAdsManager.LogConfiguration();

                

                // DialogResult must be OK before Close so that EditSettings returns true.
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void BtnCancelClick(object sender, EventArgs e)
		{
            using (LogManager.GetTracer(Logger))
			{
                Close();
            }
		}

        private void BtnShowErrorLogClick(object sender, EventArgs e)
		{
            using (LogManager.GetTracer(Logger))
			{
                // Process.Start with a file path opens it in the application registered for that
                // file type; the button is disabled when the log has no entries.
                Process.Start(LogManager.ErrorFile);
            }
		}

        private void BtnShowWarningLogClick(object sender, EventArgs e)
		{
            using (LogManager.GetTracer(Logger))
			{
                Process.Start(LogManager.WarningFile);
            }
		}
             
        private void BtnShowInfoLogClick(object sender, EventArgs e)
		{
            using (LogManager.GetTracer(Logger))
			{
                Process.Start(LogManager.InfoFile);
            }
		}
             
        private void BtnShowTraceLogClick(object sender, EventArgs e)
		{
            using (LogManager.GetTracer(Logger))
			{
                Process.Start(LogManager.DebugFile);
            }
		}

		/// <summary>
		/// Clears all four logs and then recomputes the viewer button states with the same rules as
		/// OnLoad, so buttons for now-empty logs become disabled.
		/// </summary>
		private void ClearLogs()
		{
            using (LogManager.GetTracer(Logger))
			{
				LogManager.ClearDebug();
				LogManager.ClearInfo();
				LogManager.ClearWarning();
				LogManager.ClearError();
				
				_btnShowErrorLog.Enabled = LogManager.CountErrors > 0;
				_btnShowWarningLog.Enabled = LogManager.CountWarnings > 0;
				_btnShowInfoLog.Enabled = LogManager.CountInfos > 0;
				_btnShowTraceLog.Enabled = LogManager.HasDebug;
			}
		}

		private void LblDiagnoseDeleteClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
            using (LogManager.GetTracer(Logger))
			{
				ClearLogs();
			}
		}
		
		/// <summary>
		/// Opens the diagnose dialog modally without an owner window and disposes it when it
		/// closes.
		/// </summary>
		private void LlSupportClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
            using (LogManager.GetTracer(Logger))
			{
				using (var dlg = new DlgDiagnose())
				{
					dlg.ShowDialog();
				}
			}
		}

        private void BtnHelpClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                DlgAdsManager.OnHelp("ads.htm#EinstellungenAds");
            }
        }

        private void ChkMasterCheckedChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The warning appears only when the box becomes checked; unchecking it shows
                // nothing.
                if (_chkMaster.Checked)
                {
                    XMessageBox.Show("mivenia ADS ist Master" +
                                    Environment.NewLine +
                                    "Diese Option bewirkt, dass bei der Synchronisierung mivenia Benutzer gelöscht werden können." +
                                    Environment.NewLine + Environment.NewLine +
                                    "Bitte stellen Sie sicher, dass die Löschung von mivenia Benutzern gewünscht ist" +
                                    Environment.NewLine +
                                    "oder deaktiviern Sie die Option wieder.",
                                    "Konfiguration",
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        private void LblLoggerPathLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                Process.Start(LogManager.LoggerPath);
            }
        }

        private void LlSettingsPathLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // OpenExeConfiguration with PerUserRoamingAndLocal points at the per-user
                // configuration file; only its folder is opened.
                var path = Path.GetDirectoryName(ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal).FilePath);
                    
                // The folder is opened only if the path is not empty and the directory exists;
                // otherwise the click does nothing.
                if ((string.IsNullOrEmpty(path) == false))
                {
                    if (Directory.Exists(path))
                    {
                        Process.Start(path);
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Enables the check link only when all four license boxes are non-empty; for example, a
        /// blank Kundennummer disables it even when the code is filled in.
        /// </summary>
        private void EnableLicenseChcek()
        {
            using (LogManager.GetTracer(Logger))
            {
                _llCheckLicense.Enabled = !string.IsNullOrEmpty(_txtCode.Text) &&
                                          !string.IsNullOrEmpty(_txtVorname.Text) &&
                                          !string.IsNullOrEmpty(_txtName.Text) &&
                                          !string.IsNullOrEmpty(_txtKundenummer.Text);
            }
        }

        void LlCheckLicenseLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                TryLicense();
            }
        }

        /// <summary>
        /// Splits the code at '-' and asks DlgAdsManager.GetLicense for an edition only if there
        /// are exactly four parts; any other count leaves "Community Edition". Example:
        /// "A1-B2-C3-D4" passes A1, B2, C3 and D4 along with the three licensee fields, while
        /// "A1-B2" or an empty code, which splits into one part, keeps the community text.
        /// </summary>
        private void TryLicense()
        {
            using (LogManager.GetTracer(Logger))
            {
                string[] codeTeile = _txtCode.Text.Split('-');
            
                // The label is reset first so a failed or malformed code never leaves an older
                // edition showing.
                _txtEdition.Text = "Community Edition";

                if (codeTeile.Length == 4)
                {
                    _txtEdition.Text = DlgAdsManager.GetLicense(_txtVorname.Text, _txtName.Text,
                                                             _txtKundenummer.Text, codeTeile[0], codeTeile[1],
                                                             codeTeile[2], codeTeile[3]);
                }

                // The label text is stored on every call, so even the check in OnLoad overwrites
                // PropertiesLizenzEdition without the OK button being pressed.
                DlgAdsManager.PropertiesLizenzEdition = _txtEdition.Text;
            }
        }

        /// <summary>
        /// Each of the four license text handlers only refreshes the check link and does not run
        /// the license check.
        /// </summary>
        private void TxtVornameTextChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                EnableLicenseChcek();

            }
        }
        
        private void TxtNameTextChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                EnableLicenseChcek();

            }
        }
       
        private void TxtKundenummerTextChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                EnableLicenseChcek();

            }
        }
        
        private void TxtCodeTextChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                EnableLicenseChcek();

            }
        }
    }
}
