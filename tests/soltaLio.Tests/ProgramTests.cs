/*
 * Exercises the program end to end. It covers sign-in through static authentication and the login
 * dialog, the main window's caption and statistics, and saving settings. It also covers editing a
 * user's rights through the manage and permission dialogs, building a signature from the read-only
 * link, importing persons per edition, and closing the window with confirmation and a restored
 * position. Each test first resets the database, and static properties changed on DlgAdsManager
 * are restored in finally.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;
using com.mivenia.soltaLio.core;
using Xunit;

namespace com.mivenia.soltaLio.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void SignInAcceptsOnlyASuperuserWithItsPasswordAndCancelEndsTheProgram()
        {
            Ui.FreshDatabase();
            // A wrong password leaves the program unauthenticated once its message box has been
            // acknowledged.
            Ui.Answer(() => DlgAdsManager.Authenticate("mivenia", "falsch"), Ui.Press(DialogResult.OK));
            Assert.False(DlgAdsManager.IsAuthenticated);
            // Matching credentials for an account without superuser rights are refused as well.
            Ui.Answer(() => DlgAdsManager.Authenticate("redakteur", "redakteur"), Ui.Press(DialogResult.OK));
            Assert.False(DlgAdsManager.IsAuthenticated);

            // Program is looked up by its full type name through reflection, and its Authenticate
            // method is called with an empty argument list.
            var program = typeof(DlgAdsManager).Assembly.GetType("com.mivenia.soltaLio.Program");
            // Cancelling the login dialog returns false, while logging in with the schema owner
            // account returns true and records that account as the connected user.
            Ui.Answer(() => Assert.False((bool)Ui.Call(program, "Authenticate", new List<string>())), dialog => Ui.Click(dialog, "_btnCancel"));
            Ui.Answer(() => Assert.True((bool)Ui.Call(program, "Authenticate", new List<string>())), dialog =>
            {
                Ui.Find<TextBox>(dialog, "_txtUser").Text = "mivenia";
                Ui.Find<TextBox>(dialog, "_txtPassword").Text = "mivenia";
                Ui.Click(dialog, "_btnLogin");
            });
            Assert.True(DlgAdsManager.IsAuthenticated);
            Assert.Equal("mivenia", Core.ConnectedUser);

            // a version that can't be read is neither compatible nor connected
            var data = System.Environment.GetEnvironmentVariable("PICDB_DATA");
            // PICDB_DATA names the data file; replacing its version text leaves a version that
            // cannot be read.
            File.WriteAllText(data, File.ReadAllText(data).Replace("Version v9.400", "Version unbekannt"));
            string message;
            Assert.False(Core.IsCompatibleVersion(out message));
            Assert.NotEqual("Version ist kompatibel", message);
            Core.DisconnectFromDatabase();
            // After disconnecting, the same credentials no longer connect.
            Assert.False(Core.ConnectToDb("mivenia", "mivenia"));
        }

        [Fact]
        public void MainWindowShowsTheStatisticsEditionAndCaption()
        {
            Ui.FreshDatabase();
            var window = Ui.ShowMainWindow();
            try
            {
                Assert.Equal("mivenia ADS Manager - [localhost]", window.Text);
                Assert.Equal(DlgAdsManager.CommunityEdition, Ui.StatusItem(window, "_tsEdition").Text);
                var counts = new[] { "_lblCountMiveniaClassicUser", "_lblCountMiveniaWebUser", "_lblCountMiveniaVisibilityGroups",
                    "_lblCountMiveniaPermissions", "_lblCountMiveniaClassicPersons" }.Select(label => Ui.Text(window, label).Split(' ')[0]);
                Assert.Equal(new[] { "2", "1", "3", "6", "3" }, counts);
                // With no group selected, edit and remove start out disabled.
                Assert.False(Ui.Find<Button>(window, "_btnEditGroup").Enabled);
                Assert.False(Ui.Find<Button>(window, "_btnRemoveGroup").Enabled);
            }
            finally
            {
                Ui.Dispose(window);
            }
        }

        [Fact]
        public void SettingsAreCheckedAndKeptAndTheLicenceStaysCommunity()
        {
            Ui.FreshDatabase();
            var window = Ui.ShowMainWindow();
            try
            {
                // The schema is set first so the dialog's change can be told apart afterwards; the
                // logged error is what the support dialog's diagnosis must contain.
                Core.Datenbankschema = "mivenia";
                LogManager.GetLogger(typeof(ProgramTests)).Error("Fehler für die Diagnose");
                string diagnose = null;
                Ui.Answer(() => Ui.StatusItem(window, "_btnSettings").PerformClick(), settings =>
                {
                    Assert.Equal("localhost", Ui.Text(settings, "_txtDomainName"));
                    Ui.Find<ComboBox>(settings, "_cbSpracheWebuser").Text = "englisch";
                    Ui.Find<TextBox>(settings, "_txtVorname").Text = "Vera";
                    Ui.Find<TextBox>(settings, "_txtName").Text = "Lizenz";
                    Ui.Find<TextBox>(settings, "_txtKundenummer").Text = "4711";
                    Ui.Find<TextBox>(settings, "_txtCode").Text = "AAAA-BBBB-CCCC-DDDD";
                    Ui.Find<TextBox>(settings, "_txtDBSchema").Text = "mivenia_neu";
                    // The deletion link and OK are clicked only once the support lambda has read
                    // the diagnosis text.
                    Ui.ClickLink(settings, "_llSupport");
                    Ui.When(() => diagnose != null, () =>
                    {
                        Ui.ClickLink(settings, "_llDiagnoseDelete");
                        Ui.Click(settings, "_btnOK");
                    });
                }, support =>
                {
                    diagnose = Ui.Text(support, "_txtDiagnose");
                    Ui.Click(support, "_btnClose");
                });
                Assert.Contains("Fehler für die Diagnose", diagnose);
                // Deleting the diagnosis resets the error count.
                Assert.Equal(0, LogManager.CountErrors);
                Assert.Equal("englisch", DlgAdsManager.PropertiesDefaultSpracheWebuser);
                Assert.Equal("mivenia_neu", Core.Datenbankschema);
                Assert.Equal("AAAA-BBBB-CCCC-DDDD", DlgAdsManager.PropertiesLizenzUserLizenz);
                // An entered licence code does not change the edition, which stays community both
                // in the property and in the status bar.
                Assert.Equal(DlgAdsManager.CommunityEdition, DlgAdsManager.PropertiesLizenzEdition);
                Assert.Equal(DlgAdsManager.CommunityEdition, Ui.StatusItem(window, "_tsEdition").Text);
            }
            finally
            {
                // The web user language is a static property; resetting it keeps later tests on
                // the default.
                DlgAdsManager.PropertiesDefaultSpracheWebuser = "deutsch";
                Ui.Dispose(window);
            }
        }

        [Fact]
        public void RightsEditedThroughManageAndThePermissionDialogEndUpInTheDatabase()
        {
            Ui.FreshDatabase();
            var window = Ui.ShowMainWindow();
            try
            {
                string copied = null;
                // Pressing F12 on the main window opens the manage dialog.
                Ui.Answer(() => Ui.Call(window, "OnKeyDown", new KeyEventArgs(Keys.F12)), manage =>
                {
                    var users = Ui.Find<ListBox>(manage, "_lstUsers");
                    Assert.Equal(new[] { "gast", "mivenia", "redakteur" }, users.Items.Cast<string>().Select(AdsManager.GetLoginFromExtendUser).OrderBy(u => u));
                    users.SelectedIndex = users.Items.Cast<string>().Select(AdsManager.GetLoginFromExtendUser).ToList().IndexOf("redakteur");
                    Ui.Click(manage, "_btnPermissions");
                    // The manage dialog is closed only after no permissions dialog remains open.
                    Ui.When(() => Application.OpenForms.OfType<DlgUserPermissions>().Count() == 0, () => Ui.Click(manage, "_btnClose"));
                }, permissions =>
                {
                    // The caption names the login and the classic side.
                    Assert.Equal("Berechtigungen - redakteur [Classic]", permissions.Text);
                    Ui.Check(permissions, "_lstPermissionsClassic", "CLASSIC-BILD-Exportieren");
                    Ui.Check(permissions, "_lstVisibilityGroupsClassic", "Intern");
                    // Ctrl+C is sent to the permissions dialog, and the signature label read
                    // afterwards must equal the signature computed for the user after the edits.
                    Ui.Call(permissions, "OnKeyDown", permissions, new KeyEventArgs(Keys.Control | Keys.C));
                    copied = Ui.Text(permissions, "_lblMiveniaSignature");
                    Ui.Click(permissions, "_btnClose");
                });
                Assert.True(Core.HasClassicUserPermission("redakteur", "CLASSIC-BILD-Exportieren"));
                // The import permission held before the edit is kept, so ticks add to existing
                // rights, while a visibility group that was not ticked stays absent.
                Assert.True(Core.HasClassicUserPermission("redakteur", "CLASSIC-BILD-Importieren"));
                Assert.True(Core.HasClassicUserVisibilityGroup("redakteur", "Intern"));
                Assert.False(Core.HasClassicUserVisibilityGroup("redakteur", "Presse"));
                Assert.Equal(PermissionSignature.GetPermissionSignature("redakteur"), copied);
            }
            finally
            {
                Ui.Dispose(window);
            }
        }

        [Fact]
        public void SignatureOfTheReadOnlyLinkEncodesWhatWasTicked()
        {
            Ui.FreshDatabase();
            var window = Ui.ShowMainWindow();
            try
            {
                string shown = null;
                Ui.Answer(() =>
                {
                    Ui.ClickLink(window, "_llCreateSignature");
                    // The action only returns once the summary box's text has been captured.
                    Ui.Pump(() => shown != null);
                }, permissions =>
                {
                    Ui.Check(permissions, "_lstPermissionsClassic", "CLASSIC-BILD-Bearbeiten");
                    Ui.Check(permissions, "_lstVisibilityGroupsWeb", "Marketing");
                    Ui.Click(permissions, "_btnClose");
                }, box =>
                {
                    shown = Ui.Text(box, "_lblText");
                    Ui.Press(DialogResult.OK)(box);
                });
                // Trimming removes surrounding whitespace, including a trailing carriage return,
                // before the prefix test. Single fails if the box shows no signature line or more
                // than one.
                var signature = shown.Split('\n').Select(line => line.Trim()).Single(line => line.StartsWith("mivenia"));
                Assert.Equal(Permission.Permissions.Select(p => p == "CLASSIC-BILD-Bearbeiten"), PermissionSignature.GetClassicPermissionsForSignature(signature));
                Assert.Equal(Core.VisibilityGroups.Select(g => g == "Marketing"), PermissionSignature.GetWebVisibilityForSignature(signature));
                // No classic visibility group was ticked, so no flag on that side may be set.
                Assert.DoesNotContain(true, PermissionSignature.GetClassicVisibilityForSignature(signature));
            }
            finally
            {
                Ui.Dispose(window);
            }
        }

        [Fact]
        public void ImportOfPersonsNeedsTheEnterpriseEditionThenTheChosenOnesLandInMivenia()
        {
            Ui.FreshDatabase();
            Ui.FreshDirectory();
            AdsManager.Instanz("localhost").WriteGroupAttribute("Fotografen", "info",
                Ui.Signature(new[] { "CLASSIC-BILD-Importieren" }, new string[0], new string[0], new string[0]));
            var window = Ui.ShowMainWindow();
            try
            {
                Ui.Find<ListBox>(window, "_lstGroups").SelectedItem = "Fotografen";
                // In the community edition the import is confirmed and then refused with a
                // message, so the person count stays at three.
                var refused = Ui.Answer(() => Ui.Click(window, "_btnImportPersons"), Ui.Press(DialogResult.Yes), Ui.Press(DialogResult.OK));
                Ui.Pump(() => Application.OpenForms.Count == 1);
                Assert.Empty(refused);
                Assert.Equal(3, EnumeratorHelper.Count(Core.Persons));

                DlgAdsManager.PropertiesLizenzEdition = DlgAdsManager.EnterpriseEdition;
                Ui.Answer(() =>
                {
                    Ui.Click(window, "_btnImportPersons");
                    // The import counts as finished when only the main window is open and exactly
                    // one person has been added.
                    Ui.Pump(() => Application.OpenForms.Count == 1 && EnumeratorHelper.Count(Core.Persons) == 4);
                }, Ui.Press(DialogResult.Yes), select =>
                {
                    var list = Ui.Find<CheckedListBox>(select, "_lst");
                    // The selection lists two persons; ticking only one means only that person is
                    // imported.
                    Ui.When(() => list.Items.Count == 2, () =>
                    {
                        Ui.Check(select, "_lst", "Clara,Weber");
                        Ui.Click(select, "_btnSelect");
                    });
                });
                Assert.Contains("Clara,Weber", Core.Persons);
                Assert.DoesNotContain("Bernd,Schmidt", Core.Persons);
            }
            finally
            {
                DlgAdsManager.PropertiesLizenzEdition = DlgAdsManager.CommunityEdition;
                Ui.Dispose(window);
            }
        }

        [Fact]
        public void ClosingTheMainWindowAfterConfirmationKeepsItsPosition()
        {
            Ui.FreshDatabase();
            var window = Ui.ShowMainWindow();
            // The position is set before closing, so the next window can be checked for restoring
            // it.
            window.Location = new Point(40, 50);
            var checkboxRowFree = false;
            Ui.Answer(() => window.Close(), box =>
            {
                var suppress = Ui.Find<CheckBox>(box, "_chkSuppress");
                // The suppress checkbox must sit wholly above both the help button and the buttons
                // panel, so that it overlaps neither.
                checkboxRowFree = suppress.Bottom <= Ui.Find<Button>(box, "_btnHelp").Top && suppress.Bottom <= Ui.Find<Panel>(box, "_pnlButtons").Top;
                // Answering No keeps the window open, as the next assertion checks.
                Ui.Press(DialogResult.No)(box);
            });
            Assert.True(checkboxRowFree);
            Assert.True(window.Visible);
            Ui.Answer(() => window.Close(), Ui.Press(DialogResult.Yes));
            Ui.Dispose(window);
            // Confirming the close must leave the suppressed messages file in the documents
            // folder.
            Assert.True(File.Exists(Io.GetFileNameInXADSDocuments("soltaLioSuppressedMessages")));

            var next = Ui.ShowMainWindow();
            try
            {
                // The new window must come up at the position saved from the first one.
                Ui.Pump(() => next.DesktopBounds.Location == new Point(40, 50));
            }
            finally
            {
                Ui.Dispose(next);
            }
        }
    }
}
