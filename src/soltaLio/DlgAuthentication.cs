/*
 * Login dialog for the superuser. It passes the user and password to DlgAdsManager.Authenticate
 * and closes with OK only when DlgAdsManager.IsAuthenticated then reports success. The cancel
 * button closes with Cancel, Escape closes the form, and F1 opens the help topic.
 */
using System;
using System.Windows.Forms;

using com.mivenia.framework.common.logging;

namespace com.mivenia.soltaLio
{
    public partial class DlgAuthentication : Form
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(DlgAuthentication));
        private readonly ToolTip _formToolTip = new ToolTip();

        public DlgAuthentication()
        {
            using (LogManager.GetTracer(Logger))
            {
                InitializeComponent();
                Load += OnLoad;
                KeyDown += OnKeyDown;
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
                // RemoveAll clears earlier texts first, so repeated calls do not stack tooltips.
                // ShowAlways also shows them while the form is inactive.
                _formToolTip.RemoveAll();

                _formToolTip.SetToolTip(_txtUser, "Kennung des mivenia Superusers");
                _formToolTip.SetToolTip(_txtPassword, "Passwort des mivenia Superusers");
                _formToolTip.SetToolTip(_btnLogin, "Bei mivenia anmelden");
                _formToolTip.SetToolTip(_btnCancel, "Anmeldung abbrechen");
            }
        }

        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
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

        private void BtnLoginClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The outcome is read from DlgAdsManager.IsAuthenticated, not from a return value,
                // so that check must follow this call.
                DlgAdsManager.Authenticate(_txtUser.Text, _txtPassword.Text);
                if (!DlgAdsManager.IsAuthenticated)
                {
                    // On failure the dialog stays open with the entered values, so the user can
                    // try again.
                    return;
                }

                // DialogResult is set before Close, so the caller of ShowDialog receives OK.
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void BtnCancelClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }
    }
}
