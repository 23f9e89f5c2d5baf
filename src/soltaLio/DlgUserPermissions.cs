/*
 * Shows and edits function permissions and visibility groups for classic and web users, each as a
 * pair of checked lists on its own tab. The constructor that takes a login fills the lists from
 * Core's stored state. The parameterless constructor fills every list unchecked and puts the
 * dialog in signature mode. On Übernehmen, login mode writes each difference back to Core through
 * UpdateRightsOfUser, while signature mode packs the four lists into the hidden label that
 * Signature returns. The static entry points build the dialog, optionally reload it from a
 * signature, and turn its DialogResult into a return value.
 */
using System;
using System.Windows.Forms;
using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;
using com.mivenia.soltaLio.core;

namespace com.mivenia.soltaLio {
    /// <summary>
    /// Berechtigungsdialog
    /// </summary>
    public partial class DlgUserPermissions : Form {
        #region Member
        /// <summary>
        /// Shared by all instances; every method wraps its body in a tracer scope obtained from
        /// LogManager.GetTracer with this logger.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(DlgUserPermissions));
        /// <summary>
        /// Login being edited, set only by the login constructor and read when saving and when
        /// reloading a typed signature; it stays null in signature mode.
        /// </summary>
        private readonly string _login;
        /// <summary>
        /// True only for the parameterless constructor: OK then produces a signature in the hidden
        /// label instead of writing rights to Core.
        /// </summary>
        private readonly bool _createSignatureOnly;
        /// <summary>
        /// Tooltips for the check-all and check-none buttons, configured once the form loads.
        /// </summary>
        private readonly ToolTip _formToolTip = new ToolTip();

        /// <summary>
        /// Static, so all dialogs share it: UpdateSignature stores its input here before showing
        /// the dialog and returns it unchanged when the dialog ends with Cancel.
        /// </summary>
        private static string _signatureInput;
        #endregion

        #region Propertys
        /// <summary>
        /// Forwards to the form caption unchanged; constructors and the static entry points build
        /// the title through it, e.g. appending " - Gruppe " and the group name.
        /// </summary>
        public sealed override string Text {
            get { return base.Text; }
            set { base.Text = value; }
        }

        /// <summary>
        /// The signature lives in a hidden label: in login mode it starts as the signature of the
        /// user's stored rights, in signature mode it starts empty, and OK or Ctrl+C overwrite it
        /// from the four lists.
        /// </summary>
        public string Signature {
            get {
                return _lblMiveniaSignature.Text;
            }
        }

        /// <summary>
        /// These four flags are used only to decide whether a warning is due when checked entries
        /// cannot be saved for a login Core does not know.
        /// </summary>
        private bool HasClassicPermissions {
            get { return _lstPermissionsClassic.CheckedItems.Count > 0; }
        }

        private bool HasClassicVisibilityGroup {
            get { return _lstVisibilityGroupsClassic.CheckedItems.Count > 0; }
        }

        private bool HasWebPermissions {
            get { return _lstPermissionsWeb.CheckedItems.Count > 0; }
        }

        private bool HasWebVisibilityGroup {
            get { return _lstVisibilityGroupsWeb.CheckedItems.Count > 0; }
        }
        #endregion

        #region private fktn

        /// <summary>
        /// Speichert die ausgewählten Funktionen in der Datenbank
        /// </summary>
        /// <param name="login">Testen ob der User überhaupt vorhanden ist</param>
        /// <returns>Wurden die Rechte angepasst?</returns>
        private bool UpdateRightsOfUser(string login) {
            using (LogManager.GetTracer(Logger)) {
                bool userRightsChanged = false;
                // Classic and web sections are handled independently, so one login may be updated
                // in both, one or neither section.
                if (Core.IsClassicUserLogin(login)) {
                    bool changedFunctions = false;
                    // Each entry is compared with Core and written only when it differs, so
                    // unchanged entries cause no write and no log line. Example: an entry checked
                    // here while Core reports false is set to true and marks the section as
                    // changed.
                    foreach (var item in _lstPermissionsClassic.Items) {
                        var isSelected = _lstPermissionsClassic.CheckedItems.Contains(item);
                        if (Core.HasClassicUserPermission(login, item.ToString()) != isSelected) {
                            Core.SetClassicUserPermission(login, item.ToString(), isSelected);
                            Logger.DebugFormat("Aktualisiere Berechtigungen für Classic User {0}: {1} --> {2}",
                                               login, item.ToString(), isSelected);
                            // The chained assignment sets both the section flag, which drives the
                            // summary info line, and the overall return value.
                            changedFunctions = userRightsChanged = true;
                        }
                    }
                    if (changedFunctions) Logger.InfoFormat("Aktualisiere Berechtigungen für Classic User {0}", login);

                    // Sichtbarkeitsgruppen aktualisieren
                    bool changedVisibilityGroups = false;
                    foreach (var item in _lstVisibilityGroupsClassic.Items) {
                        var isSelected = _lstVisibilityGroupsClassic.CheckedItems.Contains(item);
                        if (Core.HasClassicUserVisibilityGroup(login, item.ToString()) != isSelected) {
                            Core.SetClassicUserVisibilityGroup(login, item.ToString(), isSelected);
                            Logger.DebugFormat("Aktualisiere Sichtbarkeitsgruppe für Classic User {0}: {1} --> {2}",
                                               login, item.ToString(), isSelected);
                            changedVisibilityGroups = userRightsChanged = true;
                        }
                    }
                    if (changedVisibilityGroups)
                        Logger.InfoFormat("Aktualisiere Sichtbarkeitsgruppen für Classic User {0}", login);
                }
                else {
                    // Unknown classic login: nothing is written, and a warning is logged only for
                    // a section in which something is actually checked.
                    if (HasClassicPermissions)
                        Logger.WarnFormat("Die Berechtigungen konnten für den Classic-User {0} nicht gespeichert werden, da der User in mivenia nicht angelegt ist.", login);
                    if (HasClassicVisibilityGroup)
                        Logger.WarnFormat("Die Sichtbarkeistgruppen konnten für den Classic-User {0} nicht gespeichert werden, da der User in mivenia nicht angelegt ist.", login);
                }

                // Same comparison for the web lists, gated on Core recognising the login as a web
                // user.
                if (Core.IsWebuserLogin(login)) {
                    bool changedFunctions = false;
                    foreach (var item in _lstPermissionsWeb.Items) {
                        var isSelected = _lstPermissionsWeb.CheckedItems.Contains(item);
                        if (Core.HasWebuserPermission(login, item.ToString()) != isSelected) {
                            Core.SetWebuserPermission(login, item.ToString(), isSelected);
                            Logger.DebugFormat("Aktualisiere Berechtigungen für Webuser {0}: {1} --> {2}",
                                               login, item.ToString(), isSelected);
                            changedFunctions = userRightsChanged = true;
                        }
                    }
                    if (changedFunctions) Logger.InfoFormat("Aktualisiere Berechtigungen für Webuser {0}", login);

                    // Sichtbarkeitsgruppen aktualisieren
                    bool changedVisibilityGroups = false;
                    foreach (var item in _lstVisibilityGroupsWeb.Items) {
                        var isSelected = _lstVisibilityGroupsWeb.CheckedItems.Contains(item);
                        if (Core.HasWebuserVisibilityGroup(login, item.ToString()) != isSelected) {
                            Core.SetWebuserVisibilityGroup(login, item.ToString(), isSelected);
                            Logger.DebugFormat("Aktualisiere Sichtbarkeitsgruppe für Webuser {0}: {1} --> {2}",
                                               login, item.ToString(), isSelected);
                            changedVisibilityGroups = userRightsChanged = true;
                        }
                    }
                    if (changedVisibilityGroups)
                        Logger.InfoFormat("Aktualisiere Sichtbarkeitsgruppen für Webuser {0}", login);
                }
                else {
                    if (HasWebPermissions)
                        Logger.WarnFormat("Die Berechtigungen konnten für den Web-User {0} nicht gespeichert werden, da der User in mivenia nicht angelegt ist.", login);
                    if (HasWebVisibilityGroup)
                        Logger.WarnFormat("Die Sichtbarkeistgruppen konnten für den Web-User {0} nicht gespeichert werden, da der User in mivenia nicht angelegt ist.", login);
                }

                // True if at least one entry in any of the four lists was written.
                return userRightsChanged;
            }
        }
        #endregion

        #region events

        /// <summary>
        /// Login mode saves straight away and ignores whether anything changed; signature mode
        /// packs the four lists into the hidden label for the caller to read after the dialog
        /// closes.
        /// </summary>
        private void BtnCloseClick(object sender, EventArgs e) {
            using (LogManager.GetTracer(Logger)) {
                if (!_createSignatureOnly) {
                    UpdateRightsOfUser(_login);
                }
                else {
                    _lblMiveniaSignature.Text = PermissionSignature.GetPermissionSignature(_lstPermissionsClassic,
                                                                                          _lstVisibilityGroupsClassic,
                                                                                          _lstPermissionsWeb,
                                                                                          _lstVisibilityGroupsWeb);
                }
                // DialogResult must be OK before Close, because CreateSignature and
                // UpdateSignature only return the new signature on OK.
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// Each check-all or check-none handler changes only its own list through
        /// CheckedListboxHelper; nothing is saved until Übernehmen.
        /// </summary>
        private void BtnCheckAllClassicFunctionsClick(object sender, EventArgs e) {
            using (LogManager.GetTracer(Logger)) {
                CheckedListboxHelper.CheckAll(_lstPermissionsClassic);
            }
        }

        private void BtnCheckNoneClassicFunctions_Click(object sender, EventArgs e) {
            using (LogManager.GetTracer(Logger)) {
                CheckedListboxHelper.CheckNone(_lstPermissionsClassic);
            }
        }

        private void BtnCheckAllClassicVisibilityGroupsClick(object sender, EventArgs e) {
            using (LogManager.GetTracer(Logger)) {
                CheckedListboxHelper.CheckAll(_lstVisibilityGroupsClassic);
            }
        }

        private void BtnCheckNoneClassicVisibilityGroupsClick(object sender, EventArgs e) {
            using (LogManager.GetTracer(Logger)) {
                CheckedListboxHelper.CheckNone(_lstVisibilityGroupsClassic);
            }
        }

        private void BtnCheckAllWebFunctionsClick(object sender, EventArgs e) {
            using (LogManager.GetTracer(Logger)) {
                CheckedListboxHelper.CheckAll(_lstPermissionsWeb);
            }
        }

        private void BtnCheckNoneWebFunctionsClick(object sender, EventArgs e) {
            using (LogManager.GetTracer(Logger)) {
                CheckedListboxHelper.CheckNone(_lstPermissionsWeb);
            }
        }

        private void BtnCheckAllVisibilityGroupsWebClick(object sender, EventArgs e) {
            using (LogManager.GetTracer(Logger)) {
                CheckedListboxHelper.CheckAll(_lstVisibilityGroupsWeb);
            }
        }

        private void BtnCheckNoneVisibilityGroupsWebClick(object sender, EventArgs e) {
            using (LogManager.GetTracer(Logger)) {
                CheckedListboxHelper.CheckNone(_lstVisibilityGroupsWeb);
            }
        }

        /// <summary>
        /// CreateSignature returns an empty string for Abort and UpdateSignature returns a single
        /// space; in login mode nothing is saved.
        /// </summary>
        private void LlDeleteAllLinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            using (LogManager.GetTracer(Logger)) {
                DialogResult = DialogResult.Abort;
                Close();
            }
        }

        /// <summary>
        /// Goes through OnCancel, the same path as the Escape key.
        /// </summary>
        private void BtnCancelClick(object sender, EventArgs e) {
            using (LogManager.GetTracer(Logger)) {
                OnCancel();
            }
        }
        #endregion

        #region public fktn

        /// <summary>
        /// Zeigt den Berechtigungsdialog an
        /// </summary>
        /// <param name="userLogin">Login des Users</param>
        public static void EditUserPermissions(string userLogin) {
            // Login mode: the dialog writes the rights itself on OK, so the ShowDialog result is
            // not used here.
            using (LogManager.GetTracer(Logger)) {
                using (var dlg = new DlgUserPermissions(userLogin)) {
                    dlg.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Überschreibt den Rechtesatz des Users mit den Rechten der Signatur
        /// </summary>
        /// <param name="userLogin">Login des Users, bei dem die Rechte geändert werden sollen</param>
        /// <param name="signature">Signatue (bspw. aus Gruppe)</param>
        /// <returns>Wurden die Rechte angepasst?</returns>
        public static bool UpdateUserPermissions(string userLogin, string signature) {
            using (LogManager.GetTracer(Logger)) {
                // The dialog is never shown here: it is built in signature mode, its lists are
                // replaced from the signature, and UpdateRightsOfUser writes every difference for
                // the given login.
                using (var dlg = new DlgUserPermissions()) {
                    dlg.ReloadSignature(signature);
                    // A section the signature does not contain leaves its list empty after the
                    // reload, so nothing in that section is compared or written.
                    return dlg.UpdateRightsOfUser(userLogin);
                }
            }
        }

        /// <summary>
        /// Erstellt und gibt die Berechtigungssignatur zurück.
        /// </summary>
        /// <param name="groupName">Name der Gruppe (wird dem Titel des Dialogs angehängt)</param>
        /// <returns>Die neue Signatur</returns>
        public static string CreateSignature(string groupName) {
            using (LogManager.GetTracer(Logger)) {
                using (var dlg = new DlgUserPermissions()) {
                    if (!String.IsNullOrEmpty(groupName))
                        dlg.Text += " - Gruppe " + groupName;
                    // Starts with every entry unchecked; any result other than OK yields an empty
                    // string.
                    return dlg.ShowDialog() == DialogResult.OK ? dlg.Signature : string.Empty;
                }
            }
        }

        /// <summary>
        /// Öffnet den Berechtigungsdialog mit der ursprünglichen Signatur
        /// </summary>
        /// <param name="signature">Einfügen-Signatur</param>
        /// <param name="groupName">Gruppe, die bearbeitet wird.</param>
        /// <returns>Die neue Signatur, wenn Übernehmen angeklickt wurde, die ursprüngliche Signatur, wenn abgebrochen wurde, " " in allen anderen Fällen.</returns>
        public static string UpdateSignature(string signature, string groupName) {
            using (LogManager.GetTracer(Logger)) {
                // Stored before the dialog opens so the original text can be handed back unchanged
                // on Cancel.
                _signatureInput = signature;
                using (var dlg = new DlgUserPermissions()) {
                    if (!String.IsNullOrEmpty(groupName))
                        dlg.Text += " - Gruppe " + groupName;
                    // The lists are replaced by the decoded signature before showing, so the user
                    // edits the existing settings instead of a blank set.
                    dlg.ReloadSignature(signature);
                    // OK returns the signature built on Übernehmen, Cancel from the button or
                    // Escape returns the stored input, and any other result such as Abort from the
                    // delete link returns a single space.
                    var result = dlg.ShowDialog();
                    if (result == DialogResult.OK) {
                        return dlg.Signature;
                    }
                    if (result == DialogResult.Cancel) {
                        return _signatureInput;
                    }
                    return " ";
                }
            }
        }
        #endregion

        #region constructor, events

        /// <summary>
        /// Initialisiert das Form mit dem angegebenen User und setzt die vorhandenen Berechtigungen.
        /// </summary>
        /// <param name="login">Login des Users</param>
        protected DlgUserPermissions(string login) {
            using (LogManager.GetTracer(Logger)) {
                InitializeComponent();
                // OnLoad turns on check-on-click and sets the tooltips once the form is shown.
                Load += OnLoad;
                _createSignatureOnly = false;
                KeyDown += OnKeyDown;
                _txtSignature.KeyDown += OnSignatureKeyDown;
                _login = login;
                // A login can be both kinds: the title then gets both suffixes, e.g.
                // "Berechtigungen - abc [Classic] [Web]".
                bool isWebUser = Core.IsWebuserLogin(_login);
                bool isClassicUser = Core.IsClassicUserLogin(_login);
                Text = "Berechtigungen - " + login;
                if (isClassicUser) Text = Text + " [Classic]";
                if (isWebUser) Text = Text + " [Web]";
                // Lists for a user kind Core does not recognise stay empty, so that tab shows
                // nothing and saving has nothing to compare there.
                if (isClassicUser) {
                    foreach (string s in Permission.Permissions) {
                        var hasPermission = Core.HasClassicUserPermission(_login, s);
                        _lstPermissionsClassic.Items.Add(s, hasPermission);
                    }
                    foreach (string s in Core.VisibilityGroups) {
                        var hasVisibilityGroup = Core.HasClassicUserVisibilityGroup(_login, s);
                        _lstVisibilityGroupsClassic.Items.Add(s, hasVisibilityGroup);
                    }
                }
                if (isWebUser) {
                    foreach (string s in Permission.WebPermissions) {
                        var hasPermission = Core.HasWebuserPermission(_login, s);
                        _lstPermissionsWeb.Items.Add(s, hasPermission);
                    }
                    foreach (string s in Core.VisibilityGroups) {
                        var hasVisibilityGroup = Core.HasWebuserVisibilityGroup(_login, s);
                        _lstVisibilityGroupsWeb.Items.Add(s, hasVisibilityGroup);
                    }
                }
                // Seeds the hidden label from the stored rights; OK and Ctrl+C later overwrite it
                // from the lists.
                _lblMiveniaSignature.Text = PermissionSignature.GetPermissionSignature(login);
            }
        }

        /// <summary>
        /// Like ReloadSignature, but it fills only the sections matching the user kinds of the
        /// current login, and reads permissions only when that section's visibility array decoded
        /// to something. Called when Return is pressed in the hidden signature box.
        /// </summary>
        public void ReloadSignatureForUser(string signature) {
            using (LogManager.GetTracer(Logger)) {
                _lstVisibilityGroupsWeb.Items.Clear();
                _lstPermissionsWeb.Items.Clear();
                _lstVisibilityGroupsClassic.Items.Clear();
                _lstPermissionsClassic.Items.Clear();

                // Webuser
                if (Core.IsWebuserLogin(_login)) {
                    // j walks the decoded flags in step with the names, so position k in the array
                    // belongs to the k-th name; e.g. flags [true, false] with groups A and B leave
                    // A checked and B unchecked.
                    int j = 0;
                    bool[] visibility = PermissionSignature.GetWebVisibilityForSignature(signature);
                    if (visibility.Length > 0) {
                        foreach (string s in Core.VisibilityGroups) {
                            _lstVisibilityGroupsWeb.Items.Add(s, visibility[j]);
                            j++;
                        }
                        j = 0;
                        bool[] permissions = PermissionSignature.GetWebPermissionsForSignature(signature);
                        if (permissions.Length > 0) {
                            foreach (string s in Permission.WebPermissions) {
                                _lstPermissionsWeb.Items.Add(s, permissions[j]);
                                j++;
                            }
                        }
                    }
                }

                // Classic
                if (Core.IsClassicUserLogin(_login)) {
                    int i = 0;
                    bool[] visibility = PermissionSignature.GetClassicVisibilityForSignature(signature);
                    if (visibility.Length > 0) {
                        foreach (string s in Core.VisibilityGroups) {
                            _lstVisibilityGroupsClassic.Items.Add(s, visibility[i]);
                            i++;
                        }
                        i = 0;
                        bool[] permissions = PermissionSignature.GetClassicPermissionsForSignature(signature);
                        if (permissions.Length > 0) {
                            foreach (string s in Permission.Permissions) {
                                _lstPermissionsClassic.Items.Add(s, permissions[i]);
                                i++;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Initialisiert das Form ohne einen User (siehe: setze Berechtigungen)
        /// </summary>
        protected DlgUserPermissions() {
            // Signature mode: every list gets all its entries unchecked and the label is emptied,
            // so Signature stays empty until OK or Ctrl+C fills it.
            using (LogManager.GetTracer(Logger)) {
                InitializeComponent();
                _createSignatureOnly = true;
                Load += OnLoad;
                KeyDown += OnKeyDown;
                _txtSignature.KeyDown += OnSignatureKeyDown;
                Text = "Konfiguration der Berechtigungen";
                foreach (string s in Permission.Permissions) {
                    _lstPermissionsClassic.Items.Add(s, false);
                }
                foreach (string s in Core.VisibilityGroups) {
                    _lstVisibilityGroupsClassic.Items.Add(s, false);
                }
                foreach (string s in Permission.WebPermissions) {
                    _lstPermissionsWeb.Items.Add(s, false);
                }
                foreach (string s in Core.VisibilityGroups) {
                    _lstVisibilityGroupsWeb.Items.Add(s, false);
                }
                // Empty until OK or Ctrl+C builds a signature from the lists.
                _lblMiveniaSignature.Text = "";
            }
        }

        private void OnLoad(object sender, EventArgs e) {
            using (LogManager.GetTracer(Logger)) {
                // With CheckOnClick a single click toggles the box instead of first only selecting
                // the row.
                _lstPermissionsClassic.CheckOnClick = true;
                _lstVisibilityGroupsClassic.CheckOnClick = true;
                _lstPermissionsWeb.CheckOnClick = true;
                _lstVisibilityGroupsWeb.CheckOnClick = true;
                // ShowAlways lets tooltips appear even while the form is not the active window.
                _formToolTip.ShowAlways = true;
                UpdateTooltips();
            }
        }

        /// <summary>
        /// Setzt die Tooltips der Auswahlknöpfe
        /// </summary>
        private void UpdateTooltips() {
            using (LogManager.GetTracer(Logger)) {
                // RemoveAll clears earlier assignments before the classic tab's four buttons are
                // given their texts.
                _formToolTip.RemoveAll();
                _formToolTip.SetToolTip(_btnCheckAllClassicFunctions, "alle auswählen");
                _formToolTip.SetToolTip(_btnCheckNoneClassicFunctions, "alle abwählen");
                _formToolTip.SetToolTip(_btnCheckAllClassicVisibilityGroups, "alle auswählen");
                _formToolTip.SetToolTip(_btnCheckNoneClassicVisibilityGroups, "alle abwählen");
            }
        }

        /// <summary>
        /// Liest die Berechtigungen anhand einer Signatur neu aus und trägt /überschreibt die Werte in allen Checkboxen ein.
        /// </summary>
        /// <param name="signature">Berechtigungssignatur</param>
        public void ReloadSignature(string signature) {
            using (LogManager.GetTracer(Logger)) {
                // All four lists are cleared first; each section is then refilled only when its
                // decoded array is non-empty, so a section missing from the signature leaves an
                // empty list rather than an unchecked one.
                _lstVisibilityGroupsWeb.Items.Clear();
                _lstPermissionsWeb.Items.Clear();
                _lstVisibilityGroupsClassic.Items.Clear();
                _lstPermissionsClassic.Items.Clear();

                // Webuser
                int j = 0;
                bool[] visibility = PermissionSignature.GetWebVisibilityForSignature(signature);
                if (visibility.Length > 0) {
                    foreach (string s in Core.VisibilityGroups) {
                        _lstVisibilityGroupsWeb.Items.Add(s, visibility[j]);
                        j++;
                    }
                }
                j = 0;
                // Web permissions are decoded even when the web visibility array came back empty,
                // unlike in ReloadSignatureForUser.
                bool[] permissions = PermissionSignature.GetWebPermissionsForSignature(signature);
                if (permissions.Length > 0) {
                    foreach (string s in Permission.WebPermissions) {
                        _lstPermissionsWeb.Items.Add(s, permissions[j]);
                        j++;
                    }
                }
                // Classic
                int i = 0;
                visibility = PermissionSignature.GetClassicVisibilityForSignature(signature);
                if (visibility.Length > 0) {
                    foreach (string s in Core.VisibilityGroups) {
                        _lstVisibilityGroupsClassic.Items.Add(s, visibility[i]);
                        i++;
                    }
                }
                i = 0;
                permissions = PermissionSignature.GetClassicPermissionsForSignature(signature);
                if (permissions.Length > 0) {
                    foreach (string s in Permission.Permissions) {
                        _lstPermissionsClassic.Items.Add(s, permissions[i]);
                        i++;
                    }
                }
            }
        }

        /// <summary>
        /// Shared by the Abbrechen button and Escape; Cancel is the result that makes
        /// UpdateSignature return its unchanged input.
        /// </summary>
        private void OnCancel() {
            using (LogManager.GetTracer(Logger)) {
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }

        private void OnKeyDown(object sender, KeyEventArgs e) {
            using (LogManager.GetTracer(Logger)) {
                // The form has KeyPreview set, so these keys reach this handler before the focused
                // control.
                if (e.KeyCode == Keys.Escape) {
                    OnCancel();
                }
                // F9 reveals the hidden signature box; its own key handler applies or dismisses
                // the text.
                if (e.KeyCode == Keys.F9) {
                    _txtSignature.Visible = true;
                }

                // Ctrl+C rebuilds the signature from the current lists, stores it in the label and
                // copies it; an empty result clears the clipboard instead, since Clipboard.SetText
                // does not accept an empty string.
                if (e.KeyCode == Keys.C && e.Control) {
                    _lblMiveniaSignature.Text = PermissionSignature.GetPermissionSignature(_lstPermissionsClassic,
                                                                                          _lstVisibilityGroupsClassic,
                                                                                          _lstPermissionsWeb,
                                                                                          _lstVisibilityGroupsWeb);
                    if (!String.IsNullOrEmpty(_lblMiveniaSignature.Text)) {
                        Clipboard.SetText(_lblMiveniaSignature.Text);
                    }
                    else {
                        Clipboard.Clear();
                    }
                }

                if (e.KeyCode == Keys.F1) {
                    DlgAdsManager.OnHelp("ads.htm");
                }
            }
        }

        private void OnSignatureKeyDown(object sender, KeyEventArgs e) {
            using (LogManager.GetTracer(Logger)) {
                // Escape hides the box without touching the lists.
                if (e.KeyCode == Keys.Escape) {
                    _txtSignature.Visible = false;
                }
                // Return rebuilds the lists from the typed signature for the current login's user
                // kinds, then hides the box; nothing is saved until Übernehmen.
                if (e.KeyCode == Keys.Return) {
                    ReloadSignatureForUser(_txtSignature.Text);
                    _txtSignature.Visible = false;
                }
            }
        }
        #endregion
    }
}
