/*
 * Holds two fixed arrays of permission names, one for classic users and one for web users. It
 * exposes each array as a sequence and checks whether a name belongs to one of them. The array
 * order matters because PermissionSignature builds its flag arrays in this order.
 */
using System;
using System.Collections.Generic;

namespace com.mivenia.soltaLio.core
{
    /// <summary>
    /// Die mivenia Rechte der Classic und der Web User.
    /// </summary>
    public static class Permission
    {
        private static readonly string[] ClassicPermissions =
        {
            "CLASSIC-ADM-Berechtigen",
            "CLASSIC-BILD-Importieren",
            "CLASSIC-BILD-Exportieren",
            "CLASSIC-BILD-Bearbeiten",
            "CLASSIC-BILD-Loeschen",
            "CLASSIC-BEGRIFFE-Verwalten"
        };

        private static readonly string[] WebuserPermissions =
        {
            "WEB-IsAdmin",
            "WEB-MayDownload",
            "WEB-MayUpload",
            "WEB-MaySeeIPTC"
        };

        public static IEnumerable<string> Permissions
        {
            get { return ClassicPermissions; }
        }

        public static IEnumerable<string> WebPermissions
        {
            get { return WebuserPermissions; }
        }

        public static bool IsPermissionValid(string permission)
        {
            // Array.IndexOf uses default string equality, so the match is exact and
            // case-sensitive. An unknown name or null returns false.
            return Array.IndexOf(ClassicPermissions, permission) >= 0;
        }

        public static bool IsWebPermissionValid(string permission)
        {
            return Array.IndexOf(WebuserPermissions, permission) >= 0;
        }
    }
}
