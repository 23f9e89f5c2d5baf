/*
 * Creates or edits an Active Directory group through AdsManager. The static entry points store the
 * domain, open the dialog with a group name, and return the final name when it closes with OK. On
 * load, an existing group is read by ReloadGroup, which fills in the description, scope, signature
 * and member list, and switches the dialog from create mode (OK button) to edit mode (Update
 * button). The signature label's text drives _updateSignature through OnSignatureChanged, and that
 * flag gates adding and removing members. Only BtnUpdateClick sets DialogResult.OK, so creating a
 * group with OK leaves the dialog open in edit mode until Update is pressed.
 */
using System;
using System.Windows.Forms;
using System.DirectoryServices.AccountManagement;
using System.Collections.Generic;

using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui.XMessageBox;

namespace com.mivenia.soltaLio
{
    public partial class DlgAdsGroup : Form
    {
        /// <summary>
        /// Static, so one domain value is shared by all dialog instances. TryCreateGroup and
        /// EditGroup assign it before constructing the dialog, and every AdsManager.Instanz call in
        /// the instance methods reads it.
        /// </summary>
        static private string _domain;
        /// <summary>
        /// True when the signature text starts with "mivenia". It chooses between update and create
        /// in the security link and allows members to be added or removed.
        /// </summary>
        private bool _updateSignature;
        private readonly ToolTip _formToolTip = new ToolTip();


        /// <summary>
        /// Leaves GroupName unset, so OnLoad stops after the tooltip and link setup without looking
        /// up a group.
        /// </summary>
        protected DlgAdsGroup()
        {
            using (LogManager.GetTracer(Logger))
            {
                InitializeComponent();
                Load += OnLoad;
                KeyDown += OnKeyDown;
            }
        }
        
        /// <summary>
        /// Stores the name in GroupName, which OnLoad uses to look the group up, and in the name
        /// box, which the OK click reads back.
        /// </summary>
        protected DlgAdsGroup(string newGroup)
        {
            using (LogManager.GetTracer(Logger))
            {
                InitializeComponent();
                
                GroupName = newGroup;
                KeyDown += OnKeyDown;
                Load += OnLoad;

                _txtGroupName.Text = newGroup;
            }
        }
        
        private void OnSignatureChanged()
        {
            using (LogManager.GetTracer(Logger))
            {
                // Example: a text beginning "mivenia" sets the flag and shows "anpassen..."; an
                // empty text or any other prefix clears the flag and shows "anlegen...".
                if (string.IsNullOrEmpty(_txtSignature.Text) || !_txtSignature.Text.StartsWith("mivenia"))
                {
                    _updateSignature = false;
                    _llConfigureSecurity.Text = "anlegen...";
                }
                else
                {
                    _updateSignature = true;
                    _llConfigureSecurity.Text = "anpassen...";
                }
            }
        }

        private void OnTxtSignatureTextChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                OnSignatureChanged();
            }
        }

        private void OnLoad(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                _groupScope.Enabled = true;
                // Hooked here rather than in the constructor; from now on each assignment to the
                // signature text reruns OnSignatureChanged.
                _txtSignature.TextChanged += OnTxtSignatureTextChanged;

                UpdateTooltips();
                // Called directly once because the label starts empty and no TextChanged has fired
                // yet, so the link text and flag get their initial state.
                OnSignatureChanged();

                // No name means create mode with empty fields.
                if (string.IsNullOrEmpty(GroupName))
                {
                    return;
                }

                // Only an existing group is loaded; a new name leaves the dialog in create mode
                // with the name pre-filled.
                if (AdsManager.Instanz(_domain).GroupExists(GroupName))
                {
                    ReloadGroup();
                }
            }
        }

        private void UpdateTooltips()
        {
            using (LogManager.GetTracer(Logger))
            {
                // initialize tooltips
                _formToolTip.ShowAlways = true;
                // Clears earlier registrations so that calling this again doesn't stack tooltips
                // on the same controls.
                _formToolTip.RemoveAll();

                _formToolTip.SetToolTip(_txtGroupName, "Name der ADS Gruppe");
                _formToolTip.SetToolTip(_btnReload, "Eigenschaften der existierenden Gruppe neu laden");
                _formToolTip.SetToolTip(_btnAddUserToGroup, "Benutzer zur Gruppe hinzufügen");
                _formToolTip.SetToolTip(_btnRemoveUserFromGroup, "Ausgewählte Benutzer aus der Gruppe entfernen");
                _formToolTip.SetToolTip(_txtDescription, "Beschreibung der ADS Gruppe");
                _formToolTip.SetToolTip(_txtSignature, "mivenia Signatur zur Einstellung der Berechtigungen" + Environment.NewLine + "der in dieser Gruppe verwalteten Benutzer");

                _formToolTip.SetToolTip(_btnUpdate, "Eigenschaften der ADS Gruppe anpassen");
                _formToolTip.SetToolTip(_btnOK, "ADS Gruppe erzeugen");
                _formToolTip.SetToolTip(_llConfigureSecurity, "Berechtigungen für die Benutzer dieser Gruppe festlegen");
            }
        }

        #region Public Interface --------------------------------------------------------------------
        public string GroupName { get; set; }

        /// <summary>
        /// Shows the dialog modally with groupName pre-filled. groupName is overwritten with the
        /// dialog's GroupName only when the dialog closes with OK; otherwise it stays as passed and
        /// false is returned.
        /// </summary>
        static public bool TryCreateGroup(string domain, ref string groupName)
        {
            using (LogManager.GetTracer(Logger))
            {
                _domain = domain;
                using (var userDialog = new DlgAdsGroup(groupName))
                {
                    if (userDialog.ShowDialog() == DialogResult.OK)
                    {
                        groupName = userDialog.GroupName;
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Same flow as TryCreateGroup; the dialog itself decides from GroupExists in OnLoad
        /// whether it opens in create or edit mode.
        /// </summary>
        static public bool EditGroup(string domain, ref string groupName)
        {
            using (LogManager.GetTracer(Logger))
            {
                _domain = domain;
                var userDialog = new DlgAdsGroup(groupName);
                
                if (userDialog.ShowDialog() == DialogResult.OK)
                {
                    groupName = userDialog.GroupName;
                    return true;
                }
                return false;
            }
        }

        #endregion Public Interface --------------------------------------------------------------------

        #region Implementation --------------------------------------------------------------------
        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // KeyPreview is set on the form, so these keys reach this handler even when a
                // child control has focus.
                if (e.KeyCode == Keys.Escape)
                {
                    Close();
                }

                if (e.KeyCode == Keys.F1)
                {
                    DlgAdsManager.OnHelp("ads.htm#ADGruppeVerwalten");
                }
            }
        }
        #endregion Implementation --------------------------------------------------------------------

        private static readonly ILog Logger = LogManager.GetLogger(typeof(DlgAdsGroup));

        void BtnOKClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The name is taken from the text box at click time and kept in GroupName for
                // every later AD call that uses the property.
                GroupName = _txtGroupName.Text;
                if (AdsManager.Instanz(_domain).GroupExists(GroupName))
                {
                    // For an existing group, the reload button is enabled so the user can load it,
                    // and nothing is created.
                    _btnReload.Enabled = true;
                    XMessageBox.Show(
                        "Die Gruppe " + GroupName + " existiert bereits." + Environment.NewLine +
                        "Bitte laden Sie die Eigenschaften, um sie zu ändern.",
                        "Gruppe erzeugen ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, true, "");
                    return;
                }

                // Local is the default and the later checks override it; since the radio buttons
                // share one group box, at most one of them is checked.
                GroupScope scope = GroupScope.Local;
                if (_rdGlobal.Checked)
                {
                    scope = GroupScope.Global;
                }
                if (_rdUniversal.Checked)
                {
                    scope = GroupScope.Universal;
                }
                // A failed create keeps the dialog in create mode, so the input can be corrected
                // and OK pressed again.
                if (!AdsManager.Instanz(_domain).CreateGroup(GroupName, _txtDescription.Text, scope))
                {
                    XMessageBox.Show(
                        "Die Gruppe " + GroupName + " wurde nicht erzeugt." + Environment.NewLine +
                        "Grund: " + AdsManager.LatestResultMessage + Environment.NewLine +
                        Environment.NewLine +
                        "Bitte korrigieren Sie die Eingabe und versuchen es erneut.",
                        "Gruppe erzeugen ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, true, "");
                    return;
                }

                // The signature is written only when one was configured before saving; an empty
                // label skips this step.
                if (!string.IsNullOrEmpty(_txtSignature.Text) && 
                    !AdsManager.Instanz(_domain).WriteGroupAttribute(GroupName, DlgAdsManager.PropertiesSignatureGroupAttribute, _txtSignature.Text))
                {
                    XMessageBox.Show(
                        "Fehler beim Speichern der Signatur der Gruppe" + Environment.NewLine +
                        "Fehler: " + AdsManager.LatestResultMessage + Environment.NewLine +
                        Environment.NewLine +
                        "Bitte wählen Sie ein gültiges Attribut ein und versuchen es erneut.",
                        "Eingabefehler", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // After a successful create, reloading switches the dialog to edit mode and lets
                // members be added.
                ReloadGroup();
            }
        }

        void BtnCancelClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Sets the result explicitly so the static entry points see Cancel and leave the
                // name unchanged.
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }

        private void ReloadGroup()
        {
            using (LogManager.GetTracer(Logger))
            {
                GroupScope scope;
                String description;
                // When the properties can't be read, the method returns before touching any
                // control, so the dialog stays in its current mode.
                if (!AdsManager.Instanz(_domain).GetGroupProperties(GroupName, out description, out scope))
                {
                    return;
                }

                // Runs while the signature text is still the old one; the assignment further down
                // reruns it through TextChanged with the freshly read value.
                OnSignatureChanged();
                
                // Switches to edit mode. OK and Update share the same position, so one replaces
                // the other.
                _btnReload.Enabled = false;
                _btnOK.Visible = false;
                _btnUpdate.Visible = true;
                _btnAddUserToGroup.Enabled = true;

                _txtDescription.Text = description;
                switch (scope)
                {
                    case GroupScope.Global:
                        _rdGlobal.Checked = true;
                        break;
                    case GroupScope.Local:
                        _rdLokal.Checked = true;
                        break;
                    case GroupScope.Universal:
                        _rdUniversal.Checked = true;
                        break;
                }
                // The scope is shown but locked, since BtnUpdateClick sends only the description.
                _groupScope.Enabled = false;

                string signature;
                // On failure the buttons are already in edit mode, but the signature and member
                // list keep their previous contents.
                if (!AdsManager.Instanz(_domain).ReadGroupAttribute(GroupName, DlgAdsManager.PropertiesSignatureGroupAttribute, out signature))
                {
                    XMessageBox.Show(
                        "Die Gruppe " + GroupName + " konnte nicht gelesen werden." + Environment.NewLine +
                        "Grund: " + AdsManager.LatestResultMessage + Environment.NewLine +
                        Environment.NewLine +
                        "Bitte korrigieren Sie die Eingabe und versuchen es erneut.",
                        "Gruppe erzeugen ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, true, "");
                    return;
                }

                _txtSignature.Text = signature;

                // Members are listed in AdsManager's extended form; the remove and double-click
                // handlers convert entries back with GetLoginFromExtendUser.
                _lstGroupUsers.Items.Clear();
                List<string> users = AdsManager.Instanz(_domain).GetGroupLogins(GroupName);
                foreach (string user in users)
                {
                    _lstGroupUsers.Items.Add(AdsManager.Instanz(_domain).ExtendUserLogin(user));
                }
            }
        }

        void BtnReloadClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                ReloadGroup();
            }
        }

        void BtnUpdateClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Acts on GroupName as set by the constructor or the last OK click, not on the
                // current name box text.
                if (!AdsManager.Instanz(_domain).UpdateGroupProperties(GroupName, _txtDescription.Text))
                {
                    XMessageBox.Show(
                        "Fehler beim Aktualisieren der Gruppe." + Environment.NewLine +
                        "Fehler: " + AdsManager.LatestResultMessage + Environment.NewLine +
                        Environment.NewLine +
                        "Bitte korrigieren Sie die Daten und versuchen es erneut.",
                        "Eingabefehler", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // An empty signature is not written, so a signature already stored on the group is
                // left as it is.
                if (!string.IsNullOrEmpty(_txtSignature.Text) && !AdsManager.Instanz(_domain).WriteGroupAttribute(GroupName, DlgAdsManager.PropertiesSignatureGroupAttribute, _txtSignature.Text))
                {
                    XMessageBox.Show(
                        "Fehler beim Speichern der Signatur der Gruppe" + Environment.NewLine +
                        "Fehler: " + AdsManager.LatestResultMessage + Environment.NewLine +
                        Environment.NewLine +
                        "Bitte wählen Sie ein gültiges Attribut ein und versuchen es erneut.",
                        "Eingabefehler", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // This is the only place that closes the dialog with OK, which makes
                // TryCreateGroup and EditGroup return true.
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void OnllConfigureSecurityLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Opens the permissions dialog to edit the current signature or to build a new one
                // for the group name. The returned text is assigned, which updates
                // _updateSignature through TextChanged. Nothing is stored in AD until OK or Update
                // is clicked.
                _txtSignature.Text = _updateSignature
                                         ? DlgUserPermissions.UpdateSignature(_txtSignature.Text, _txtGroupName.Text)
                                         : DlgUserPermissions.CreateSignature(_txtGroupName.Text);
            }
        }

        private void BtnAddUserToGroupClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Members may only change once the label holds a "mivenia" signature, which
                // happens after loading a saved group or configuring one.
                if (!_updateSignature)
                {
                    XMessageBox.Show(
                        "Es können noch keine Benutzer zur Gruppe hinzugefügt werden." + Environment.NewLine +
                        "Die Gruppe muss erst mit Signatur gespeichert sein." + Environment.NewLine +
                        Environment.NewLine +
                        "Bitte speichern Sie die Gruppe und versuchen es erneut.",
                        "Benutzer zur Gruppe hinzufügen", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                var extendUsers = DlgSelectMember.SelectExtendedUsers(_domain);
                // Each chosen user is added on its own; a failure shows a message for that user
                // and the loop continues with the rest.
                foreach (var extendUser in extendUsers)
                {
                    // The login is derived from the extended string returned by the member
                    // selection, and the group is addressed by the current name box text.
                    if (AdsManager.Instanz(_domain).AddUserToGroup(AdsManager.GetLoginFromExtendUser(extendUser), _txtGroupName.Text))
                    {
                        // The list is compared by the extended string, so a user already shown is
                        // not listed twice.
                        if (!_lstGroupUsers.Items.Contains(extendUser))
                        {
                            _lstGroupUsers.Items.Add(extendUser);
                        }
                    }
                    else
                    {
                        Logger.ErrorFormat("Konnte nicht einfügen...");
                        XMessageBox.Show("Der Benutzer " + extendUser + " konnte nicht zur Gruppe hinzugefügt werden:" + Environment.NewLine +
                            AdsManager.LatestResultMessage, "Benutzer zur Gruppe hinzufügen", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        private void BtnRemoveUserFromGroupClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (!_updateSignature)
                {
                    XMessageBox.Show(
                        "Es können noch keine Benutzer von der Gruppe entfernt werden." + Environment.NewLine +
                        "Die Gruppe muss erst mit Signatur gespeichert sein." + Environment.NewLine +
                        Environment.NewLine +
                        "Bitte speichern Sie die Gruppe und versuchen es erneut.",
                        "Benutzer von Gruppe entfernen", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // Set when any single removal fails; one summary message is shown after the loop.
                bool returnCodeNotOk = false;
                List<string> users = new List<string>();
                // Selected entries are copied first so that the removal loop below doesn't change
                // the selection collection it would otherwise enumerate.
                foreach (object item in _lstGroupUsers.SelectedItems)
                {
                    String user = item.ToString();
                    if (!string.IsNullOrEmpty(user))
                        users.Add(user);
                }
                foreach (String extendUser in users)
                {
                    if (AdsManager.Instanz(_domain).RemoveUserFromGroup(AdsManager.GetLoginFromExtendUser(extendUser), _txtGroupName.Text))
                    {
                        _lstGroupUsers.Items.Remove(extendUser);
                    }
                    else
                    {
                        returnCodeNotOk = true;
                    }
                }

                if (returnCodeNotOk)
                {
                    // The reason shown is AdsManager.LatestResultMessage as it stands after the
                    // last call in the loop.
                    XMessageBox.Show(
                        "Mindestens ein User konnte nicht aus der Gruppe entfernt werden." + Environment.NewLine +
                        "Grund: " + AdsManager.LatestResultMessage + Environment.NewLine +
                        Environment.NewLine +
                        "Bitte korrigieren Sie die Eingabe und versuchen es erneut.",
                        "Benutzer aus Gruppe entfernen", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, true, "");
                }
            }
        }

        private void LstGroupUsersSelectedIndexChanged(object sender, EventArgs e)
        {
            // The list allows extended multi-selection, so the button stays enabled while at least
            // one entry is selected.
            _btnRemoveUserFromGroup.Enabled = _lstGroupUsers.SelectedItems.Count > 0;
        }


        private void LstGroupUsersDoubleClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // With several entries selected, SelectedItem is the first of them.
                if (_lstGroupUsers.SelectedItem == null) return;
                var extendLogin = _lstGroupUsers.SelectedItem.ToString();
                if (string.IsNullOrEmpty(extendLogin)) return;
                var login = AdsManager.GetLoginFromExtendUser(extendLogin);

                string vorName;
                string nachName;
                string email;
                // The user dialog opens only when name and mail could be looked up; otherwise the
                // double-click does nothing.
                if (AdsManager.Instanz(_domain).GetNameAndMailForLogin(login, out vorName, out nachName, out email))
                {
                    using (var member = new DlgAdsUser(login, vorName, nachName, email, _domain))
                    {
                        member.ShowDialog();
                    }
                }
            }
        }
    }
}
