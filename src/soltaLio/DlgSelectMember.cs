/*
 * Shows a modal dialog in which the user narrows group and member logins by two prefixes, loads
 * the matches into a checked list and returns the checked entries. SelectExtendedUsers is the
 * entry point: it stores the domain in a static field, constructs the dialog and copies the
 * checked entries once the dialog closes with OK. BtnReloadClick uses that stored domain to query
 * AdsManager and fill the list. The OK button is enabled only while at least one entry is checked,
 * and the check buttons and list events re-evaluate that rule.
 */
namespace com.mivenia.soltaLio
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using com.mivenia.framework.common;
    using com.mivenia.framework.common.ui;
    using com.mivenia.framework.common.ui.XMessageBox;
    using framework.common.logging;

    /// <summary>
    /// selektiert Mitglieder.
    /// </summary>
    public partial class DlgSelectMember : Form
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(DlgSelectMember));
        private readonly ToolTip _formToolTip = new ToolTip();
        /// <summary>
        /// Static and shared by every instance; SelectExtendedUsers sets it before constructing the
        /// dialog, and BtnReloadClick reads it.
        /// </summary>
        private static string _domain;

        /// <summary>
        /// DlgSelectMember Konstruktor.
        /// </summary>
        protected DlgSelectMember()
        {
            using (LogManager.GetTracer(Logger))
            {
                // 
                // Das ist für Windows.Forms-Designer erforderlich.
                //
                InitializeComponent();

                // The form's KeyPreview is set in the designer, so these keys reach the form even
                // when a child control has focus.
                this.KeyDown += OnKeyDown;
                Load += OnLoad;
                // A single click toggles an entry's check state instead of first selecting it.
                _lstSelectedUser.CheckOnClick = true;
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
                // Tooltipps einrichten
                _formToolTip.ShowAlways = true;
                // Clears earlier registrations so that repeated calls leave only the tooltips set
                // below.
                _formToolTip.RemoveAll();
                _formToolTip.SetToolTip(_btnReload, "Alle Mitglieder zu den Präfixen auflisten");
                _formToolTip.SetToolTip(_txtUsersGroupPrefix, "Anfang Gruppenname");
                _formToolTip.SetToolTip(_txtMemberPrefix, "Anfang Login der Mitglieder");

                _formToolTip.SetToolTip(_btnOK, "Selektierte übernehmen");
                _formToolTip.SetToolTip(_btnCheckAll, "alle auswählen");
                _formToolTip.SetToolTip(_btnCheckNone, "alle abwählen");
            }
        }

        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Closing a modal form without setting DialogResult gives Cancel, so the caller
                // receives an empty list.
                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                }

                if (e.KeyCode == Keys.F1)
                {
                    // Opens the help page "ads.htm" through DlgAdsManager.
                    DlgAdsManager.OnHelp("ads.htm");
                }
            }
        }

        /// <summary>
        /// Gets SelectedUsers.
        /// </summary>
        public IEnumerable<string> SelectedUsers
        {
            // This is a lazy iterator that reads CheckedItems only when enumerated, so it must be
            // consumed before the dialog is disposed.
            get
            {
                foreach (var user in _lstSelectedUser.CheckedItems)
                {
                    yield return user.ToString();
                }
            }
        }

        /// <summary>
        /// Selektiert Mitglieder.
        /// </summary>
        /// <param name="domain">
        /// The domain.
        /// </param>
        /// <returns>
        /// Die ausgewählten Mitglieder.
        /// </returns>
        public static IEnumerable<string> SelectExtendedUsers(string domain)
        {
            using (LogManager.GetTracer(Logger))
            {
                _domain = domain;
                using (var d = new DlgSelectMember())
                {
                    // The List copy is taken inside the using block because SelectedUsers is lazy
                    // and the dialog is disposed afterwards. Cancel yields an empty list, never
                    // null.
                    return (d.ShowDialog() == DialogResult.OK) ? new List<string>(d.SelectedUsers) : new List<string>();
                }
            }
        }

        private void BtnOkClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void BtnCancelClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }

        private void EnableSelect()
        {
            using (LogManager.GetTracer(Logger))
            {
                // For example, zero checked items disables OK and one checked item enables it.
                _btnOK.Enabled = _lstSelectedUser.CheckedItems.Count > 0;
            }
        }

        private void OnLstSelectedUserClicked(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Re-evaluates the OK button after each click in the list.
                EnableSelect();
            }
        }

        private void BtnCheckAllClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                CheckedListboxHelper.CheckAll(_lstSelectedUser);
                EnableSelect();
            }
        }

        private void BtnCheckNoneClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                CheckedListboxHelper.CheckNone(_lstSelectedUser);
                EnableSelect();
            }
        }

        private void LstSelectedUserSelectedIndexChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Applies the same rule as EnableSelect, but on a selection change.
                _btnOK.Enabled = _lstSelectedUser.CheckedItems.Count > 0;
            }
        }

        private void BtnReloadClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                using (Suspender.ShowSandTimerAndSuspend(this))
                {
                    // Earlier results and their checks are discarded, and Refresh repaints the
                    // emptied list before the lookup runs.
                    _lstSelectedUser.Items.Clear();
                    _lstSelectedUser.Refresh();

                    // Both prefixes are passed exactly as typed, including when they are empty.
                    var users = AdsManager.Instanz(_domain).GetGroupLoginsForPrefix(_txtUsersGroupPrefix.Text, _txtMemberPrefix.Text);

                    foreach (var user in users)
                    {
                        // Each login is stored in its extended form, and this text is what
                        // SelectedUsers later returns through ToString.
                        _lstSelectedUser.Items.Add(AdsManager.Instanz(_domain).ExtendUserLogin(user));
                    }

                    // An empty result shows a message that repeats both prefixes, so the user can
                    // correct them and reload.
                    if (_lstSelectedUser.Items.Count == 0)
                    {
                        XMessageBox.Show(
                            "Keine Member gefunden" + Environment.NewLine +
                            "Gruppenpräfix: " + _txtUsersGroupPrefix.Text + Environment.NewLine +
                            "Memberpräfix: " + _txtMemberPrefix.Text + Environment.NewLine + Environment.NewLine +
                            "Zu den angegebenen Präfixen wurden keine Member gefunden." + Environment.NewLine +
                            "Bitte korrigieren Sie die Angaben und versuchen es erneut.",
                            "Member hinzufügen",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk,
                            false);
                    }
                }
            }
        }
    }
}
