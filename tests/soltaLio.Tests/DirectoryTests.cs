/*
 * Drives the directory management main window and its dialogs against a local directory service.
 * The tests check that only groups with a valid signature in their info attribute are listed, and
 * that groups can be created, edited, given members and removed. They also check that
 * synchronizing turns group members into classic and web users with exactly the rights of the
 * group's signature. MainWindowWithManagementGroups resets database and directory and writes the
 * shared signature to the named groups before the window is shown. Edition and master mode are
 * static switches on DlgAdsManager; tests that change them restore them in finally.
 */
using System.DirectoryServices.AccountManagement;
using System.Linq;
using System.Windows.Forms;
using com.mivenia.soltaLio.core;
using Xunit;

namespace com.mivenia.soltaLio.Tests
{
    public class DirectoryTests
    {
        /// <summary>
        /// Built once, when the class is first used. The classic side grants the import permission
        /// and one visibility group, and the web side grants the download permission and another
        /// group; the synchronizing test checks exactly these flags on the created users.
        /// </summary>
        private static readonly string Redaktion = Ui.SignatureAfterFreshDatabase(new[] { "CLASSIC-BILD-Importieren" }, new[] { "Presse" },
            new[] { "WEB-MayDownload" }, new[] { "Intern" });

        /// <summary>
        /// Calls Instanz again on each access, always with the same host name.
        /// </summary>
        private static AdsManager Ads
        {
            get { return AdsManager.Instanz("localhost"); }
        }

        /// <summary>
        /// Reads the info attribute that holds a group's signature and fails the test if the read
        /// does not succeed, so callers only ever receive a value that was actually read.
        /// </summary>
        private static string Attribute(string group)
        {
            string value;
            Assert.True(Ads.ReadGroupAttribute(group, "info", out value));
            return value;
        }

        /// <summary>Fresh stand-ins, a signature on each of the groups, and the main window.</summary>
        private static DlgAdsManager MainWindowWithManagementGroups(params string[] groups)
        {
            // The steps run in a fixed order: database, then directory, then attributes, then the
            // window. Showing the window last lets its group list reflect the signatures just
            // written.
            Ui.FreshDatabase();
            Ui.FreshDirectory();
            foreach (var group in groups)
            {
                Assert.True(Ads.WriteGroupAttribute(group, "info", Redaktion));
            }
            return Ui.ShowMainWindow();
        }

        [Fact]
        public void MainWindowListsExactlyTheGroupsWithAValidSignature()
        {
            var window = MainWindowWithManagementGroups("Redaktion");
            try
            {
                // The other group also has a non-empty info attribute, yet only the group with a
                // valid signature is listed, so a filled attribute alone is not enough to be
                // listed.
                Assert.NotEmpty(Attribute("Archiv"));
                Assert.Equal(new[] { "Redaktion" }, Ui.Find<ListBox>(window, "_lstGroups").Items.Cast<string>());
            }
            finally
            {
                Ui.Dispose(window);
            }
        }

        [Fact]
        public void GroupCreatedThroughTheGroupDialogCarriesDescriptionScopeAndSignature()
        {
            var window = MainWindowWithManagementGroups();
            try
            {
                Ui.Find<TextBox>(window, "_txtGroupName").Text = "Bildarchiv";
                // The lambda named group fills the new group's dialog, and the permissions lambda
                // ticks the single web permission that must end up in the stored signature.
                Ui.Answer(() => Ui.Click(window, "_btnAddNewGroup"), group =>
                {
                    Ui.Find<TextBox>(group, "_txtDescription").Text = "Verwaltung des Archivs";
                    Ui.Find<RadioButton>(group, "_rdUniversal").Checked = true;
                    Ui.ClickLink(group, "_llConfigureSecurity");
                    // OK is clicked only once the signature box shows text with the signature
                    // prefix, that is, after the permissions result has been written back.
                    Ui.When(() => Ui.Text(group, "_txtSignature").StartsWith("mivenia"), () => Ui.Click(group, "_btnOK"));
                    Ui.When(() => Ui.Find<Button>(group, "_btnUpdate").Visible, () => Ui.Click(group, "_btnUpdate"));
                }, permissions =>
                {
                    Ui.Check(permissions, "_lstPermissionsWeb", "WEB-MayUpload");
                    Ui.Click(permissions, "_btnClose");
                });

                // Beyond the list entry, the directory must hold the typed description, the
                // universal scope, and a signature whose web permissions are exactly the one
                // ticked.
                Assert.Contains("Bildarchiv", Ui.Find<ListBox>(window, "_lstGroups").Items.Cast<string>());
                string description;
                GroupScope scope;
                Assert.True(Ads.GetGroupProperties("Bildarchiv", out description, out scope));
                Assert.Equal("Verwaltung des Archivs", description);
                Assert.Equal(GroupScope.Universal, scope);
                Assert.Equal(Permission.WebPermissions.Select(p => p == "WEB-MayUpload"), PermissionSignature.GetWebPermissionsForSignature(Attribute("Bildarchiv")));
            }
            finally
            {
                Ui.Dispose(window);
            }
        }

        [Fact]
        public void EditingAGroupReloadsItAndSavesDescriptionAndSignature()
        {
            var window = MainWindowWithManagementGroups("Redaktion");
            try
            {
                Ui.Find<ListBox>(window, "_lstGroups").SelectedItem = "Redaktion";
                Ui.Answer(() => Ui.Click(window, "_btnEditGroup"), group =>
                {
                    // Members are compared by the login taken from each list entry and must appear
                    // in exactly this order.
                    Assert.Equal(new[] { "amueller", "bschmidt", "cweber" },
                        Ui.Find<ListBox>(group, "_lstGroupUsers").Items.Cast<string>().Select(AdsManager.GetLoginFromExtendUser));
                    // Because a signature is already stored, the security link is expected to
                    // carry this text.
                    Assert.Equal("anpassen...", Ui.Text(group, "_llConfigureSecurity"));
                    Ui.Find<TextBox>(group, "_txtDescription").Text = "Redaktion der Zeitung";
                    Ui.ClickLink(group, "_llConfigureSecurity");
                    // Update is clicked once the signature text differs from the one written at
                    // setup, meaning the edited rights have been applied.
                    Ui.When(() => Ui.Text(group, "_txtSignature") != Redaktion, () => Ui.Click(group, "_btnUpdate"));
                }, permissions =>
                {
                    // The permissions dialog opens with the stored classic visibility already
                    // ticked, so the new tick adds a group instead of replacing one; the check
                    // below expects both groups.
                    Assert.True(Ui.Find<CheckedListBox>(permissions, "_lstVisibilityGroupsClassic").CheckedItems.Contains("Presse"));
                    Ui.Check(permissions, "_lstVisibilityGroupsClassic", "Marketing");
                    Ui.Click(permissions, "_btnClose");
                });

                string description;
                GroupScope scope;
                Assert.True(Ads.GetGroupProperties("Redaktion", out description, out scope));
                Assert.Equal("Redaktion der Zeitung", description);
                Assert.Equal(Core.VisibilityGroups.Select(g => g == "Presse" || g == "Marketing"),
                    PermissionSignature.GetClassicVisibilityForSignature(Attribute("Redaktion")));
            }
            finally
            {
                Ui.Dispose(window);
            }
        }

        [Fact]
        public void MembersAreFoundByGroupAndLoginPrefixAddedShownAndRemoved()
        {
            var window = MainWindowWithManagementGroups("Archiv");
            try
            {
                Ui.Find<ListBox>(window, "_lstGroups").SelectedItem = "Archiv";
                // Both values are filled inside the dialog lambdas and are only checked after
                // every dialog has closed.
                string[] found = null;
                string member = null;
                Ui.Answer(() => Ui.Click(window, "_btnEditGroup"), group =>
                {
                    // The selection lambda adds a member, and the wait below expects the list to
                    // grow from its one existing member to two.
                    Ui.Click(group, "_btnAddUserToGroup");
                    var users = Ui.Find<ListBox>(group, "_lstGroupUsers");
                    Ui.When(() => users.Items.Count == 2, () =>
                    {
                        // Double clicking the added member opens the user dialog whose fields the
                        // user lambda reads.
                        users.SelectedIndex = users.Items.Cast<string>().Select(AdsManager.GetLoginFromExtendUser).ToList().IndexOf("bschmidt");
                        Ui.Call(users, "OnDoubleClick", System.EventArgs.Empty);
                        // The selection is cleared before choosing the other entry, so that only
                        // that entry is selected when the remove button acts.
                        users.ClearSelected();
                        users.SelectedIndex = users.Items.Cast<string>().Select(AdsManager.GetLoginFromExtendUser).ToList().IndexOf("dkoch");
                        Ui.Click(group, "_btnRemoveUserFromGroup");
                        // Cancel is clicked only after the removal shows in the list. The
                        // directory assertions below still expect the added member present and the
                        // removed one gone.
                        Ui.When(() => users.Items.Count == 1, () => Ui.Click(group, "_btnCancel"));
                    });
                }, select =>
                {
                    // The group prefix picks the group whose members are offered, and the member
                    // prefix narrows them by login; the found assertion expects a single login to
                    // remain.
                    Ui.Find<TextBox>(select, "_txtUsersGroupPrefix").Text = "redak";
                    Ui.Find<TextBox>(select, "_txtMemberPrefix").Text = "b";
                    Ui.Click(select, "_btnReload");
                    var list = Ui.Find<CheckedListBox>(select, "_lstSelectedUser");
                    Ui.When(() => list.Items.Count > 0, () =>
                    {
                        found = list.Items.Cast<string>().Select(AdsManager.GetLoginFromExtendUser).ToArray();
                        Ui.Click(select, "_btnCheckAll");
                        Ui.Click(select, "_btnOK");
                    });
                }, user =>
                {
                    // First name, last name and email are joined with single spaces so they can be
                    // compared in one assertion.
                    member = Ui.Text(user, "_txtVorname") + " " + Ui.Text(user, "_txtNachname") + " " + Ui.Text(user, "_txtEmail");
                    Ui.Click(user, "_btnClose");
                });

                Assert.Equal(new[] { "bschmidt" }, found);
                Assert.Equal("Bernd Schmidt bernd.schmidt@mivenia.test", member);
                Assert.Equal(new[] { "bschmidt" }, Ads.GetGroupLogins("Archiv"));
                // An empty login prefix is expected to apply no filter, returning every member of
                // the group matched by the group prefix.
                Assert.Equal(new[] { "amueller", "bschmidt", "cweber" }, Ads.GetGroupLoginsForPrefix("Red", ""));
            }
            finally
            {
                Ui.Dispose(window);
            }
        }

        [Fact]
        public void RemovingTheSelectedGroupsDeletesThem()
        {
            var window = MainWindowWithManagementGroups("Redaktion", "Archiv");
            try
            {
                var groups = Ui.Find<ListBox>(window, "_lstGroups");
                groups.SelectedItem = "Archiv";
                // Removal is confirmed with Yes. Afterwards the list and the directory must agree,
                // and the unselected group must survive.
                Ui.Answer(() => Ui.Click(window, "_btnRemoveGroup"), Ui.Press(DialogResult.Yes));
                Assert.Equal(new[] { "Redaktion" }, groups.Items.Cast<string>());
                Assert.False(Ads.GroupExists("Archiv"));
                Assert.True(Ads.GroupExists("Redaktion"));
            }
            finally
            {
                Ui.Dispose(window);
            }
        }

        [Fact]
        public void PrefixLinkPicksAnExistingGroup()
        {
            var window = MainWindowWithManagementGroups();
            // Turns on the Windows Forms check that throws when a control is used from a thread
            // other than the one that created it. Any off-thread control update in the selection
            // dialog then fails the test. The setting is static, hence it is reset in finally.
            Control.CheckForIllegalCrossThreadCalls = true;
            try
            {
                var name = Ui.Find<TextBox>(window, "_txtGroupName");
                name.Text = "fo";
                string[] offered = null;
                Ui.Answer(() => Ui.ClickLink(window, "_llSelectGroupForPrefix"), select =>
                {
                    var list = Ui.Find<CheckedListBox>(select, "_lst");
                    // Items are read only after the wait label is hidden. If nothing is offered,
                    // the dialog is cancelled so it does not stay open, and the assertion below
                    // then fails on the empty array.
                    Ui.When(() => !Ui.Find<Label>(select, "_lblPleaseWait").Visible, () =>
                    {
                        offered = list.Items.Cast<string>().ToArray();
                        if (offered.Length == 0)
                        {
                            Ui.Click(select, "_btnCancel");
                            return;
                        }
                        list.SelectedIndex = 0;
                        Ui.Click(select, "_btnSelect");
                    });
                });
                // Lowercase input offers a group whose name starts with an uppercase letter, so
                // matching is expected to ignore case; picking the group writes its full name into
                // the text box.
                Assert.Equal(new[] { "Fotografen" }, offered);
                Assert.Equal("Fotografen", name.Text);
            }
            finally
            {
                Control.CheckForIllegalCrossThreadCalls = false;
                Ui.Dispose(window);
            }
        }

        /// <summary>
        /// Starts one synchronization through the link with the shared group selected, passing the
        /// given answers for the dialogs raised during the run.
        /// </summary>
        private static string[] Synchronize(DlgAdsManager window, params System.Action<Form>[] answers)
        {
            Ui.Find<ListBox>(window, "_lstGroups").SelectedItem = "Redaktion";
            var cancel = Ui.StatusItem(window, "_tsCancel");
            return Ui.Answer(() =>
            {
                Ui.ClickLink(window, "_llSynchronizeNow");
                // The visible cancel item marks a running synchronization. Requiring it to appear
                // before requiring it to disappear keeps the second condition from being met
                // before the run has even started.
                Ui.Pump(() => cancel.Visible);
                Ui.Pump(() => !cancel.Visible);
            }, answers).ToArray();
        }

        [Fact]
        public void SynchronizingCreatesTheMembersWithTheRightsOfTheSignature()
        {
            var window = MainWindowWithManagementGroups("Redaktion");
            try
            {
                string protocol = null;
                Ui.Find<ListBox>(window, "_lstGroups").SelectedItem = "Redaktion";
                // Two direct calls of the link handler come before the helper's own click, yet the
                // summary checked below must still report three created users.
                Ui.Call(window, "LlSynchronizeNowLinkClicked", null, null);
                Ui.Call(window, "LlSynchronizeNowLinkClicked", null, null);
                Assert.Empty(Synchronize(window, box =>
                {
                    protocol = Ui.Text(box, "_lblText");
                    Ui.Press(DialogResult.OK)(box);
                }));
                Assert.Contains(" 3  erzeugt", protocol);
                // Each member must carry exactly the signature's rights: the classic import
                // permission and one visibility group, and the web download permission and the
                // other group. Neither visibility group carries over to the other side.
                foreach (var login in new[] { "amueller", "bschmidt", "cweber" })
                {
                    Assert.True(Core.IsClassicUserLogin(login));
                    Assert.True(Core.HasClassicUserPermission(login, "CLASSIC-BILD-Importieren"));
                    Assert.False(Core.HasClassicUserPermission(login, "CLASSIC-ADM-Berechtigen"));
                    Assert.True(Core.HasClassicUserVisibilityGroup(login, "Presse"));
                    Assert.True(Core.IsWebuserLogin(login));
                    Assert.True(Core.HasWebuserPermission(login, "WEB-MayDownload"));
                    Assert.False(Core.HasWebuserPermission(login, "WEB-IsAdmin"));
                    Assert.True(Core.HasWebuserVisibilityGroup(login, "Intern"));
                    Assert.False(Core.HasWebuserVisibilityGroup(login, "Presse"));
                }
                uint id = 0;
                string name = null, lastname = null, email = null, password = null, language = null, lastlogin = null;
                uint logins = 0, downloads = 0, uploads = 0;
                int admin = 0, download = 0, upload = 0, iptc = 0;
                // Every value comes back through a ref parameter; only the name, email, password
                // and language strings are compared.
                Assert.True(Core.ReadWebuser("amueller", ref id, ref name, ref lastname, ref email, ref password, ref language, ref lastlogin,
                    ref logins, ref admin, ref download, ref upload, ref iptc, ref downloads, ref uploads));
                Assert.Equal(new[] { "Anna", "Müller", "anna.mueller@mivenia.test", "Start123", "de" }, new[] { name, lastname, email, password, language });

                // a cancelled run ends without a summary
                var cancel = Ui.StatusItem(window, "_tsCancel");
                // The cancel handler is called right after the run starts, so no dialog remains to
                // be answered by the time the cancel item is hidden.
                Assert.Empty(Ui.Answer(() =>
                {
                    Ui.Call(window, "LlSynchronizeNowLinkClicked", null, null);
                    Ui.Call(window, "TsCancelClick", null, null);
                    Ui.Pump(() => !cancel.Visible);
                }));
            }
            finally
            {
                Ui.Dispose(window);
            }
        }

        [Fact]
        public void CommunityEditionRefusesMoreGroupsThanLicensedAndTheMasterMode()
        {
            var window = MainWindowWithManagementGroups("Redaktion", "Fotografen");
            try
            {
                // With two signed groups the community edition is expected to refuse the run, so
                // no member gets created.
                Synchronize(window, Ui.Press(DialogResult.OK));
                Assert.False(Core.IsClassicUserLogin("amueller"));

                // Overwriting the second group's signature with invalid text leaves one listed
                // group after the reload, so the next run can only be refused because of master
                // mode.
                Assert.True(Ads.WriteGroupAttribute("Fotografen", "info", "kein mivenia"));
                DlgAdsManager.PropertiesSoltaLioIsMaster = true;
                Ui.Click(window, "_btnReloadGroups");
                Ui.Pump(() => Ui.Find<ListBox>(window, "_lstGroups").Items.Count == 1);
                Synchronize(window, Ui.Press(DialogResult.OK));
                Assert.False(Core.IsClassicUserLogin("amueller"));
                // The account that existed before the run is still present, so the refused
                // master-mode run deleted nobody.
                Assert.True(Core.IsClassicUserLogin("redakteur"));
            }
            finally
            {
                DlgAdsManager.PropertiesSoltaLioIsMaster = false;
                Ui.Dispose(window);
            }
        }

        [Fact]
        public void MasterModeOfTheEnterpriseEditionDeletesTheOtherUsersButNeverTheSchemaOwner()
        {
            var window = MainWindowWithManagementGroups("Redaktion");
            try
            {
                DlgAdsManager.PropertiesLizenzEdition = DlgAdsManager.EnterpriseEdition;
                DlgAdsManager.PropertiesSoltaLioIsMaster = true;
                // In enterprise master mode, accounts that are not members of a signed group are
                // removed. Only the three members remain, plus the schema owner on the classic
                // side; the web users list has no such exception.
                Synchronize(window, Ui.Press(DialogResult.OK));
                Assert.Equal(new[] { "amueller", "bschmidt", "cweber", "mivenia" }, Core.ClassicUsers.OrderBy(u => u));
                Assert.Equal(new[] { "amueller", "bschmidt", "cweber" }, Core.WebUsers.OrderBy(u => u));
            }
            finally
            {
                // Both static switches are restored, so later tests run in the community edition
                // without master mode.
                DlgAdsManager.PropertiesLizenzEdition = DlgAdsManager.CommunityEdition;
                DlgAdsManager.PropertiesSoltaLioIsMaster = false;
                Ui.Dispose(window);
            }
        }
    }
}
