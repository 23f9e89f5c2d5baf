/*
 * Shows a modal list of users drawn from Core.ClassicUsers and Core.WebUsers and lets the operator
 * open the permission editor for one of them. Manage creates the dialog for a domain, shows it,
 * and disposes it afterwards. OnLoad fills the list with each login in the form AdsManager extends
 * it to for that domain. A selection enables the permissions button, and a double click or that
 * button runs EditSelectedUser, which turns the displayed text back into a login. Escape closes
 * the dialog and F1 opens the help page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using com.mivenia.framework.common.logging;
using com.mivenia.soltaLio.core;

namespace com.mivenia.soltaLio
{
    public partial class DlgManage : Form
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(DlgManage));
        private readonly ToolTip _formToolTip = new ToolTip();
        private readonly string _domain;

        /// <summary>
        /// The constructor is protected, so callers go through Manage. The domain is stored before
        /// Load fires because OnLoad needs it for every AdsManager lookup.
        /// </summary>
        protected DlgManage(string domain)
        {
            using (LogManager.GetTracer(Logger))
            {
                InitializeComponent();
                _domain = domain;
                Load += OnLoad;
                KeyDown += OnKeyDown;
            }
        }

        public static void Manage(string domain)
        {
            using (LogManager.GetTracer(Logger))
            {
                using (var dlg = new DlgManage(domain))
                {
                    dlg.ShowDialog();
                }
            }
        }

        private void OnLoad(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                UpdateTooltips();

                // A login found in both lists, or twice with different case, appears only once.
                // For example, "Mayer" from the classic list and "mayer" from the web list give
                // one entry, the classic spelling, because it is added first.
                var logins = new HashSet<string>(Core.ClassicUsers.Concat(Core.WebUsers), StringComparer.OrdinalIgnoreCase);
                foreach (var login in logins)
                {
                    var extendedLogin = AdsManager.Instanz(_domain).ExtendUserLogin(login);
                    // A null or empty extension falls back to the raw login. The ListBox is
                    // Sorted, so entries are ordered by the text shown here, not by source list.
                    _lstUsers.Items.Add(string.IsNullOrEmpty(extendedLogin) ? login : extendedLogin);
                }
            }
        }

        private void UpdateTooltips()
        {
            using (LogManager.GetTracer(Logger))
            {
                _formToolTip.ShowAlways = true;
                _formToolTip.RemoveAll();

                _formToolTip.SetToolTip(_lstUsers, "mivenia Benutzer (Classic und Web)");
                _formToolTip.SetToolTip(_btnPermissions, "Berechtigungen des ausgewählten Benutzers bearbeiten");
                _formToolTip.SetToolTip(_btnClose, "Dialog schließen");
            }
        }

        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Keys reach this handler before the focused control because the designer sets
                // KeyPreview.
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

        private void EditSelectedUser()
        {
            using (LogManager.GetTracer(Logger))
            {
                // A double click on an empty part of the list, or with nothing selected, arrives
                // here with no item.
                if (_lstUsers.SelectedItem == null)
                {
                    return;
                }

                // The list holds display text, so it is converted back to a login before
                // permissions are edited.
                DlgUserPermissions.EditUserPermissions(AdsManager.GetLoginFromExtendUser(_lstUsers.SelectedItem.ToString()));
            }
        }

        private void LstUsersSelectedIndexChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The button starts disabled in the designer, and this keeps it enabled only while
                // an item is selected.
                _btnPermissions.Enabled = _lstUsers.SelectedItem != null;
            }
        }

        private void LstUsersDoubleClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                EditSelectedUser();
            }
        }

        private void BtnPermissionsClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                EditSelectedUser();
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
