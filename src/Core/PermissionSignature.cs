/*
 * Builds, parses and merges a text signature of permission and visibility-group names. The format
 * is "mivenia" followed by the Base64 of four UTF-8 lines joined by newlines, each line a
 * tab-separated list of names. A signature is built either from a login's current rights, queried
 * through Core, or from the checked items of four CheckedListBox controls. It is read back as flag
 * arrays aligned with the current name lists. Every reader goes through Decode, which returns null
 * for malformed input, so an invalid signature yields false, an empty array, or the other
 * signature when merging.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using com.mivenia.framework.common.logging;

namespace com.mivenia.soltaLio.core
{
    /// <summary>
    /// Die mivenia Signatur: "mivenia" und das Base64 von vier UTF-8 Zeilen (Classic Rechte, Classic Sichtbarkeitsgruppen,
    /// Web Rechte, Web Sichtbarkeitsgruppen), jede eine durch Tabulatoren getrennte Liste von Namen.
    /// </summary>
    public static class PermissionSignature
    {
        private const string Prefix = "mivenia";
        /// <summary>
        /// These four constants give the position of each line in the encoded text and in the
        /// decoded array. Changing them changes the format of every stored signature.
        /// </summary>
        private const int ClassicPermissions = 0;
        private const int ClassicVisibility = 1;
        private const int WebPermissions = 2;
        private const int WebVisibility = 3;
        private static readonly ILog Logger = LogManager.GetLogger(typeof(PermissionSignature));

        public static bool IsSignatureValid(string signature)
        {
            return Decode(signature) != null;
        }

        /// <summary>
        /// Die Signatur der Rechte und Sichtbarkeitsgruppen, die der User jetzt in mivenia hat.
        /// </summary>
        public static string GetPermissionSignature(string login)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Four lists are always created, so Encode always writes four lines. A login that
                // is neither classic nor web user still gets a valid signature whose four lines
                // are all empty, for example the text of three newlines.
                var lines = new[] { new List<string>(), new List<string>(), new List<string>(), new List<string>() };
                // The two checks are independent, so a login that is both a classic user and a web
                // user fills all four lines.
                if (Core.IsClassicUserLogin(login))
                {
                    lines[ClassicPermissions].AddRange(Permission.Permissions.Where(p => Core.HasClassicUserPermission(login, p)));
                    lines[ClassicVisibility].AddRange(Core.VisibilityGroups.Where(g => Core.HasClassicUserVisibilityGroup(login, g)));
                }
                if (Core.IsWebuserLogin(login))
                {
                    lines[WebPermissions].AddRange(Permission.WebPermissions.Where(p => Core.HasWebuserPermission(login, p)));
                    lines[WebVisibility].AddRange(Core.VisibilityGroups.Where(g => Core.HasWebuserVisibilityGroup(login, g)));
                }
                return Encode(lines);
            }
        }

        /// <summary>
        /// Die Signatur der ausgewählten Einträge.
        /// </summary>
        public static string GetPermissionSignature(CheckedListBox classicPermissions, CheckedListBox classicVisibility,
            CheckedListBox webPermissions, CheckedListBox webVisibility)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Each checked item is written through ToString, so the boxes must hold the plain
                // names. The argument order must match the line constants: classic permissions,
                // classic visibility, web permissions, web visibility.
                return Encode(new[] { classicPermissions, classicVisibility, webPermissions, webVisibility }
                    .Select(list => list.CheckedItems.Cast<object>().Select(item => item.ToString()).ToList()).ToArray());
            }
        }

        /// <summary>
        /// Die Vereinigung zweier Signaturen (für einen User in mehreren Gruppen).
        /// </summary>
        public static string AddSignature(string signature, string additionalSignature)
        {
            using (LogManager.GetTracer(Logger))
            {
                var lines = Decode(signature);
                var additionalLines = Decode(additionalSignature);
                // If the first signature is invalid, the second is returned unchanged, even when
                // it is invalid too.
                if (lines == null)
                {
                    return additionalSignature;
                }
                if (additionalLines == null)
                {
                    return signature;
                }
                // The lists are merged line by line with Union, which keeps first-seen order and
                // drops duplicates. For example ["A","B"] and ["B","C"] give ["A","B","C"].
                return Encode(lines.Select((line, i) => line.Union(additionalLines[i]).ToList()).ToArray());
            }
        }

        public static bool IsClassicSignature(string signature)
        {
            var lines = Decode(signature);
            // Either classic line being non-empty is enough. A signature can count as classic and
            // web at the same time.
            return lines != null && (lines[ClassicPermissions].Count > 0 || lines[ClassicVisibility].Count > 0);
        }

        public static bool IsWebSignature(string signature)
        {
            var lines = Decode(signature);
            return lines != null && (lines[WebPermissions].Count > 0 || lines[WebVisibility].Count > 0);
        }

        public static bool[] GetClassicPermissionsForSignature(string signature)
        {
            return GetFlags(signature, ClassicPermissions, Permission.Permissions);
        }

        public static bool[] GetClassicVisibilityForSignature(string signature)
        {
            return GetFlags(signature, ClassicVisibility, Core.VisibilityGroups);
        }

        public static bool[] GetWebPermissionsForSignature(string signature)
        {
            return GetFlags(signature, WebPermissions, Permission.WebPermissions);
        }

        public static bool[] GetWebVisibilityForSignature(string signature)
        {
            return GetFlags(signature, WebVisibility, Core.VisibilityGroups);
        }

        /// <summary>
        /// Ein Flag je aktuellem Eintrag; ein leeres Array bei ungültiger Signatur.
        /// </summary>
        private static bool[] GetFlags(string signature, int line, IEnumerable<string> items)
        {
            var lines = Decode(signature);
            if (lines == null)
            {
                return new bool[0];
            }
            // The flags follow the order of items, not the order in the signature. Names in the
            // signature that are not in items are ignored. For example, items [X,Y,Z] and line
            // [Z,X] give [true,false,true].
            return items.Select(item => lines[line].Contains(item)).ToArray();
        }

        private static string Encode(IList<List<string>> lines)
        {
            // Tabs separate names and newlines separate lines, so a name containing either
            // character would shift entries when decoded.
            var text = string.Join("\n", lines.Select(line => string.Join("\t", line)).ToArray());
            return Prefix + Convert.ToBase64String(Encoding.UTF8.GetBytes(text));
        }

        private static List<string>[] Decode(string signature)
        {
            // The prefix is checked ordinally and is case-sensitive.
            if (string.IsNullOrEmpty(signature) || !signature.StartsWith(Prefix, StringComparison.Ordinal))
            {
                return null;
            }
            try
            {
                var lines = Encoding.UTF8.GetString(Convert.FromBase64String(signature.Substring(Prefix.Length))).Split('\n');
                // Exactly four lines are required. An extra newline at the end of the text would
                // make five lines and reject the signature.
                if (lines.Length != 4)
                {
                    return null;
                }
                // RemoveEmptyEntries turns an empty line into an empty list and drops empty names
                // caused by doubled tabs.
                return lines.Select(line => line.Split(new[] { '\t' }, StringSplitOptions.RemoveEmptyEntries).ToList()).ToArray();
            }
            catch (FormatException)
            {
                // Invalid Base64 ends here. It is logged only at debug level, and the method
                // reports it as null like any other invalid signature.
                Logger.DebugFormat("Die Signatur {0} ist nicht gültig.", signature);
                return null;
            }
        }
    }
}
