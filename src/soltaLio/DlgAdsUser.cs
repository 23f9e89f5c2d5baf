/*
 * Shows a member's login, first name, last name and e-mail in text boxes, with tooltips set on
 * load. Escape closes the dialog, F1 opens the help topic through DlgAdsManager, and the
 * permissions button passes the login to DlgUserPermissions.EditUserPermissions.
 */
using System;
using System.Windows.Forms;

using com.mivenia.framework.common.logging;

namespace com.mivenia.soltaLio
{
    public partial class DlgAdsUser : Form
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(DlgAdsUser));
        /// <summary>
        /// Each form instance owns its own ToolTip, which UpdateTooltips fills.
        /// </summary>
        private readonly ToolTip _formToolTip = new ToolTip();
        /// <summary>
        /// This login is kept for the permissions button, since the text box content could be
        /// changed.
        /// </summary>
        private readonly string _login;

        public DlgAdsUser(string login, string vorName, string nachName, string email, string domain)
        {
            using (LogManager.GetTracer(Logger))
            {
                InitializeComponent();
                _login = login;
                // The handlers are hooked here in code, after InitializeComponent has created the
                // controls.
                Load += OnLoad;
                KeyDown += OnKeyDown;

                Text = "Mitglied - " + login;
                _txtLogin.Text = login;
                _txtVorname.Text = vorName;
                _txtNachname.Text = nachName;
                _txtEmail.Text = email;
            }
        }

        private void OnLoad(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                UpdateTooltips();
            }
        }

        private void UpdateTooltips()
        {
            using (LogManager.GetTracer(Logger))
            {
                _formToolTip.ShowAlways = true;
                // RemoveAll runs before the texts are set, so calling UpdateTooltips again
                // replaces the tooltips instead of keeping stale ones. ShowAlways also shows them
                // while the form is inactive.
                _formToolTip.RemoveAll();

                _formToolTip.SetToolTip(_txtLogin, "Kennung des Mitglieds");
                _formToolTip.SetToolTip(_txtVorname, "Vorname des Mitglieds im Active Directory");
                _formToolTip.SetToolTip(_txtNachname, "Nachname des Mitglieds im Active Directory");
                _formToolTip.SetToolTip(_txtEmail, "E-Mail-Adresse des Mitglieds im Active Directory");
                _formToolTip.SetToolTip(_btnPermissions, "mivenia Berechtigungen des Mitglieds bearbeiten");
                _formToolTip.SetToolTip(_btnClose, "Dialog schließen");
            }
        }

        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Escape and F1 are checked independently. Only one can match a given key press.
                if (e.KeyCode == Keys.Escape)
                {
                    Close();
                }

                if (e.KeyCode == Keys.F1)
                {
                    DlgAdsManager.OnHelp("ads.htm");
                }
            }
        }

        private void BtnPermissionsClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Permission edits run entirely in DlgUserPermissions. This dialog shows no
                // permission data and refreshes nothing afterwards.
                DlgUserPermissions.EditUserPermissions(_login);
            }
        }

        private void BtnCloseClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                Close();
            }
        }
    }
}
