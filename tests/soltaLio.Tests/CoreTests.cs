/*
 * Checks the permission signature codec. A signature built from four lists of ticked names decodes
 * back to one flag per classic permission, visibility group and web permission. Two signatures
 * merge into their union, and a signature counts as classic or web by which side it grants. Text
 * that is not a signature is refused and decodes to empty flag sequences. Each test starts from a
 * fresh database, because the expected flag sequences are built from the permission and visibility
 * group lists.
 */
using System.Linq;
using System.Windows.Forms;
using com.mivenia.soltaLio.core;
using Xunit;

namespace com.mivenia.soltaLio.Tests
{
    public class CoreTests
    {
        [Fact]
        public void SignatureOfTickedItemsGivesBackExactlyTheirFlags()
        {
            Ui.FreshDatabase();
            var signature = Ui.Signature(new[] { "CLASSIC-BILD-Importieren", "CLASSIC-BILD-Loeschen" }, new[] { "Presse" },
                new[] { "WEB-MayDownload" }, new[] { "Intern", "Marketing" });

            Assert.True(PermissionSignature.IsSignatureValid(signature));
            // Assert.Equal compares the sequences element by element, so the decoded flags must
            // follow the order of Permission.Permissions exactly and be true only at the two
            // ticked names.
            Assert.Equal(Permission.Permissions.Select(p => p == "CLASSIC-BILD-Importieren" || p == "CLASSIC-BILD-Loeschen"),
                PermissionSignature.GetClassicPermissionsForSignature(signature));
            Assert.Equal(Core.VisibilityGroups.Select(g => g == "Presse"), PermissionSignature.GetClassicVisibilityForSignature(signature));
            Assert.Equal(Permission.WebPermissions.Select(p => p == "WEB-MayDownload"), PermissionSignature.GetWebPermissionsForSignature(signature));
            // Two groups were ticked for web visibility, and the expected sequence is true for
            // every group except the one granted on the classic side; this can only hold if the
            // visibility group list has exactly those three entries.
            Assert.Equal(Core.VisibilityGroups.Select(g => g != "Presse"), PermissionSignature.GetWebVisibilityForSignature(signature));
        }

        [Fact]
        public void AddSignatureGivesTheUnion()
        {
            Ui.FreshDatabase();
            var first = Ui.Signature(new[] { "CLASSIC-BILD-Importieren" }, new[] { "Presse" }, new string[0], new string[0]);
            var second = Ui.Signature(new[] { "CLASSIC-BILD-Exportieren" }, new[] { "Presse", "Intern" }, new[] { "WEB-IsAdmin" }, new string[0]);

            var union = PermissionSignature.AddSignature(first, second);

            Assert.Equal(Permission.Permissions.Select(p => p == "CLASSIC-BILD-Importieren" || p == "CLASSIC-BILD-Exportieren"),
                PermissionSignature.GetClassicPermissionsForSignature(union));
            // A group ticked in either input is set in the union, and one ticked in both still
            // gives a single true flag, so the merge acts as a per-flag OR.
            Assert.Equal(Core.VisibilityGroups.Select(g => g == "Presse" || g == "Intern"), PermissionSignature.GetClassicVisibilityForSignature(union));
            Assert.Equal(Permission.WebPermissions.Select(p => p == "WEB-IsAdmin"), PermissionSignature.GetWebPermissionsForSignature(union));
        }

        [Fact]
        public void SignatureIsClassicOrWebByWhatItGrants()
        {
            Ui.FreshDatabase();
            var web = Ui.Signature(new string[0], new string[0], new string[0], new[] { "Presse" });
            var classic = Ui.Signature(new[] { "CLASSIC-BILD-Bearbeiten" }, new string[0], new string[0], new string[0]);

            // A signature that grants only one web visibility group already counts as web, so
            // visibility alone can decide the kind.
            Assert.True(PermissionSignature.IsWebSignature(web));
            Assert.False(PermissionSignature.IsClassicSignature(web));
            Assert.True(PermissionSignature.IsClassicSignature(classic));
            Assert.False(PermissionSignature.IsWebSignature(classic));
        }

        /// <summary>
        /// The three texts fail at different stages: one has no signature prefix, one has the
        /// prefix followed by characters that are not Base64, and one has the prefix followed by
        /// Base64-shaped text that is still no signature.
        /// </summary>
        [Theory]
        [InlineData("kein mivenia Text")]
        [InlineData("mivenia!!kein Base64")]
        [InlineData("miveniaZWluZSBaZWlsZQ==")]
        public void TextThatIsNoSignatureIsInvalidAndGivesEmptyFlags(string text)
        {
            Ui.FreshDatabase();
            Assert.False(PermissionSignature.IsSignatureValid(text));
            Assert.False(PermissionSignature.IsClassicSignature(text) || PermissionSignature.IsWebSignature(text));
            // Invalid input yields empty sequences, not all-false sequences as long as the lists.
            Assert.Empty(PermissionSignature.GetClassicPermissionsForSignature(text));
            Assert.Empty(PermissionSignature.GetClassicVisibilityForSignature(text));
            Assert.Empty(PermissionSignature.GetWebPermissionsForSignature(text));
            Assert.Empty(PermissionSignature.GetWebVisibilityForSignature(text));
        }
    }
}
