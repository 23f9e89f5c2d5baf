using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Text.RegularExpressions;
using System.Configuration;

using com.mivenia.framework.common.logging;
using com.mivenia.framework.common;
namespace com.mivenia.soltaLio.core
{
    public class Core
    {
        #region "Fields"

        public delegate void DatabaseConnectionStateChanged(bool bIsConnected);

        public static event DatabaseConnectionStateChanged DatabaseConnectionChangedEvent;

        private static void OnDatabaseConnectionStateChanged(Boolean bIsConnected)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (DatabaseConnectionChangedEvent != null)
                {
                    DatabaseConnectionChangedEvent(bIsConnected);
                }
            }
        }

        private const String MiveniaDll = "picdb.dll";

        // Mono implementiert kein AnsiBStr-Marshalling
#if MONO
        private const UnmanagedType PicdbString = UnmanagedType.BStr;
#else
        private const UnmanagedType PicdbString = UnmanagedType.AnsiBStr;
#endif

        private const String ProgrammName = "soltaLio.exe";

        private const int QuietYes = 1;

        public const String UserLanguageEnglisch = "en";
        public const String UserLanguageDeutsch = "de";
        public const String UserLanguageFranzoesisch = "fr";
        public const String UserLanguageItalienisch = "it";
        public const String UserLanguageSpanisch = "es";

        private const String MiveniaRegistryKey = @"Software\VB and VBA Program Settings\PictureDB\picdb";
        private const String MiveniaRegistryPathSchema = @"SOFTWARE\mivenia";
        private const String MiveniaRegistryPathSchema64 = @"SOFTWARE\Wow6432Node\mivenia"; // for 32-bit dlls on 64-bit operating systems

        private const String MiveniaRegistryKeySchema = @"Schema";

        public delegate int ListfunktionsDelegate(ref String values, String prefix);

        private enum DescriptionEntity
        {
            Keywords,
            LocationNames,
            Categories,
            Persons,
            Sichtbarkeitsgruppen,
            ClassicUser,
            WebUser
        } ;

        #endregion

        #region "Methods"

        [DllImport(MiveniaDll, EntryPoint = "WebConnectToDB", SetLastError = true)]
        private static extern int _connectToDB(String user, String password);

        [DllImport(MiveniaDll, EntryPoint = "WebUnConnectFromDB", SetLastError = true)]
        private static extern int _disConnectFromDB();

        [DllImport(MiveniaDll, EntryPoint = "NachNachnamenSortieren", SetLastError = true)]
        private static extern int _nachNachnamenSortieren();

        [DllImport(MiveniaDll, EntryPoint = "getCountPicForBegriff",
            SetLastError = true)]
        private static extern int _getCountPicForBegriff(
            int typ,
            string begriff,
            string vonDatum,
            string bisDatum,
            ref int count
            );

        [DllImport(MiveniaDll, EntryPoint = "setQuiet", SetLastError = true)]
        private static extern int _setQuiet(int typ);

        [DllImport(MiveniaDll, EntryPoint = "getQuiet", SetLastError = true)]
        private static extern int _getQuiet(ref int typ);

        [DllImport(MiveniaDll, EntryPoint = "getTopWortList", SetLastError = true)]
        private static extern int _getToplevelKeywords([MarshalAs(PicdbString)] ref String values,
            String prefix);

        [DllImport(MiveniaDll, EntryPoint = "getWortList", SetLastError = true)]
        private static extern int _getKeywords([MarshalAs(PicdbString)] ref String values, String prefix);

        [DllImport(MiveniaDll, EntryPoint = "getTopOrtList", SetLastError = true)]
        private static extern int _getToplevelLocationNames([MarshalAs(PicdbString)] ref String values,
            String prefix);

        [DllImport(MiveniaDll, EntryPoint = "getOrtList", SetLastError = true)]
        private static extern int _getLocationNames([MarshalAs(PicdbString)] ref String values,
            String prefix);

        [DllImport(MiveniaDll, EntryPoint = "getKategorienList", SetLastError = true)]
        private static extern int _getToplevelCategories([MarshalAs(PicdbString)] ref String values,
            String prefix);

        [DllImport(MiveniaDll, EntryPoint = "getKategorienListFlat", SetLastError = true)]
        private static extern int _getCategories([MarshalAs(PicdbString)] ref String values, String prefix);

        [DllImport(MiveniaDll, EntryPoint = "getPersonList", SetLastError = true)]
        private static extern int _getPersons([MarshalAs(PicdbString)] ref String values, String prefix);

        [DllImport(MiveniaDll, EntryPoint = "getSichtbarkeitList", SetLastError = true)]
        private static extern int _getSichtbarkeitsGruppen([MarshalAs(PicdbString)] ref String values,
            String prefix);

        [DllImport(MiveniaDll, EntryPoint = "getUserList", SetLastError = true)]
        private static extern int _getClassicUsers([MarshalAs(PicdbString)] ref String values, String prefix);

        [DllImport(MiveniaDll, EntryPoint = "getWebUserList", SetLastError = true)]
        private static extern int _getWebUsers([MarshalAs(PicdbString)] ref String values, String prefix);

        [DllImport(MiveniaDll, EntryPoint = "VBgetPicdbVersion", SetLastError = true)]
        private static extern int _getVersion([MarshalAs(PicdbString)] ref String szVersion);

        [DllImport("kernel32.dll", EntryPoint = "LoadLibraryEx", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern IntPtr LoadLibraryEx(String fileName, IntPtr dummy, int flags);

        [DllImport(MiveniaDll, EntryPoint = "addUser", SetLastError = true)]
        private static extern int _addClassicUser(String userLogin);

        [DllImport(MiveniaDll, EntryPoint = "deleteUser", SetLastError = true)]
        private static extern int _deleteClassicUser(String userLogin);

        [DllImport(MiveniaDll, EntryPoint = "deleteWebUser", SetLastError = true)]
        private static extern int _deleteWebUser(UInt32 idWebUser);

        // "id" is an input/output parameter, if it is 0,
        // a new user is created, the id is returned
        [DllImport(MiveniaDll, EntryPoint = "saveWebUser", SetLastError = true)]
        private static extern int _saveWebUser(
            ref UInt32 id,
            String login,
            String name,
            String lastname,
            String email,
            String password,
            String language,
            int isadmin,
            int mayDownload,
            int mayUpload,
            int maySeeIPTC,
            UInt32 countDownloads,
            UInt32 countUploads
            );

        [DllImport(MiveniaDll, EntryPoint = "isLoginUnique", SetLastError = true)]
        private static extern int _isLoginUnique(String login, ref int bUnique);

        [DllImport(MiveniaDll, EntryPoint = "hasUserRight", SetLastError = true)]
        private static extern int hasUserRight(String user, String recht);

        [DllImport(MiveniaDll, EntryPoint = "setUserRight", SetLastError = true)]
        private static extern int setUserRight(String user, String recht, int hasRight);

        [DllImport(MiveniaDll, EntryPoint = "VBgetSchema", SetLastError = true)]
        private static extern int _getSchema(ref String schema);

        [DllImport(MiveniaDll, EntryPoint = "getUserId", SetLastError = true)]
        private static extern int getUserId(String user, ref int idUser);

        [DllImport(MiveniaDll, EntryPoint = "hasCurrentUserRight", SetLastError = true)]
        private static extern int hasCurrentUserRight(String recht);

        [DllImport(MiveniaDll, EntryPoint = "readWebUser", SetLastError = true)]
        private static extern int _readWebUser(
            String login,
            ref UInt32 id,
            [MarshalAs(PicdbString)] ref String name,
            [MarshalAs(PicdbString)] ref String lastname,
            [MarshalAs(PicdbString)] ref String email,
            [MarshalAs(PicdbString)] ref String password,
            [MarshalAs(PicdbString)] ref String language,
            [MarshalAs(PicdbString)] ref String lastlogin,
            ref UInt32 countLogins,
            ref int isAdmin,
            ref int mayDownload,
            ref int mayUpload,
            ref int maySeeIPTC,
            ref UInt32 countDownloads,
            ref UInt32 countUploads
            );

        [DllImport(MiveniaDll, EntryPoint = "readWebUserToID", SetLastError = true)]
        private static extern int _readWebUserToID(
            UInt32 id,
            [MarshalAs(PicdbString)] ref String login,
            [MarshalAs(PicdbString)] ref String name,
            [MarshalAs(PicdbString)] ref String lastname
            );

        [DllImport(MiveniaDll, EntryPoint = "setSichtbarFuer", SetLastError = true)]
        private static extern int setSichtbarFuer(int modus, String sichtbarkeitsgruppe, int isSichtbar, int id);

        [DllImport(MiveniaDll, EntryPoint = "getSichtbarFuer", SetLastError = true)]
        private static extern int getSichtbarFuer(int modus, String sichtbarkeitsgruppe, ref int isSichtbar, int id);

        [DllImport(MiveniaDll, EntryPoint = "insertPerson", SetLastError = true)]
        private static extern int _insertPerson(String preName, String lastName);

        [DllImport(MiveniaDll, EntryPoint = "TryADSLicense", SetLastError = true)]
        private static extern int _TryAdsLicense(
            String vorname,
            String name,
            String number,
            String key1,
            String key2,
            String key3,
            String key4
            );

        [DllImport(MiveniaDll, EntryPoint = "getADSCredentials", SetLastError = true)]
        private static extern int _getAdsCredentials(
             [MarshalAs(PicdbString)] ref String credentials
            );

        [DllImport(MiveniaDll, EntryPoint = "commitChanges", SetLastError = true)]
        private static extern int _commitChanges();

        [DllImport(MiveniaDll, EntryPoint = "rollbackChanges", SetLastError = true)]
        private static extern int _rollbackChanges();

        [DllImport(MiveniaDll, EntryPoint = "getCountMarked", SetLastError = true)]
        private static extern int getCountMarked(ref long nCount);

        [DllImport(MiveniaDll, EntryPoint = "getCountTMarked", SetLastError = true)]
        private static extern int getCountTMarked(ref long nCount);

        [DllImport(MiveniaDll, EntryPoint = "ignoreMaxListLen", SetLastError = true)]
        private static extern void IgnoreMaxListLen(int ignore);

        #endregion


        #region "Constructors and Finalizers"

        static readonly ILog Logger = LogManager.GetLogger(typeof(Core));

        /// <summary>
        /// Der statische Konstruktor.
        /// </summary>
        static Core()
        {
            using (LogManager.GetTracer(Logger))
            {
                String miveniaPath = GetMiveniaPath();
                LoadLibraryEx(miveniaPath, IntPtr.Zero, 0x8); //= LOAD_WITH_ALTERED_SEARCH_PATH
                _isConnected = false;
            }
        }

        #endregion

        #region "Properties and Indexers"

        public static String DsgvoCredentials
        {
            get
            {
                try
                {
                    String result = String.Empty;
                    if (_getAdsCredentials(ref result) == 0)
                    {
                        return result;
                    }
                }
                catch (Exception e)
                {
                    Logger.Error("Fehler bei _TryAdsLicense: " + e.Message);
                }
                return String.Empty;
            }
        }

        #endregion

        #region "picdb wrapper functions"

        /// <summary>
        /// Check for valid library license
        /// </summary>
        /// <returns> boolean true or false</returns>
        public static bool CheckLicense(String vorname, String name, String number,
            String k1, String k2, String k3, String k4)
        {
            using (LogManager.GetTracer(Logger))
            {
                int retVal = -1;
                bool success = false;
                try
                {
                    retVal = _TryAdsLicense(vorname, name, number, k1, k2, k3, k4);
                    success = (retVal == 0);
                }
                catch (Exception e)
                {
                    Logger.Error("Fehler bei _TryAdsLicense: " + e.Message);
                }

                return success;
            }
        }

        public static bool HasClassicUserPermission(String userLogin, String recht)
        {
            using (LogManager.GetTracer(Logger))
            {
                try
                {
                    if (!Permission.IsPermissionValid(recht))
                    {
                        Logger.ErrorFormat("hasUserRight checking for invalid permission {0}.", recht);
                        return false;
                    }
                    if (hasUserRight(userLogin, recht) == 0)
                    {
                        return true;
                    }
                }
                catch (Exception ex)
                {
                    Logger.ErrorFormat("hasUserRight: {0}.", ex.Message);
                }

                return false;
            }
        }

        public static bool HasWebuserPermission(String webUserLogin, String recht)
        {
            using (LogManager.GetTracer(Logger))
            {
                try
                {
                    if (!Permission.IsWebPermissionValid(recht))
                    {
                        Logger.ErrorFormat("HasWebuserPermission checking for invalid permission {0}.", recht);
                        return false;
                    }

                    String sUser = String.Empty;
                    UInt32 countLogins = 0;
                    int isadmin = 0;
                    int maydownload = 0;
                    int mayupload = 0;
                    int maysee = 0;
                    UInt32 iUser = 0;
                    UInt32 countDownloads = 0;
                    UInt32 countUploads = 0;
                    try
                    {
                        int retVal = _readWebUser(
                            webUserLogin,
                            ref iUser,
                            ref sUser,
                            ref sUser,
                            ref sUser,
                            ref sUser,
                            ref sUser,
                            ref sUser,
                            ref countLogins,
                            ref isadmin,
                            ref maydownload,
                            ref mayupload,
                            ref maysee,
                            ref countDownloads,
                            ref countUploads
                            );
                        if (retVal == 0)
                        {
                            if (recht == "WEB-IsAdmin")
                                return (isadmin != 0);
                            if (recht == "WEB-MayDownload")
                                return (maydownload != 0);
                            if (recht == "WEB-MaySeeIPTC")
                                return (maysee != 0);
                            if (recht == "WEB-MayUpload")
                                return (mayupload != 0);
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Error("HasWebuserPermission: " + ex.Message);
                    }
                }
                catch (Exception ex)
                {
                    Logger.ErrorFormat("hasUserRight: {0}.", ex.Message);
                }

                return false;
            }
        }

        public static void SetClassicUserPermission(String userLogin, String recht, bool hasIt)
        {
            using (LogManager.GetTracer(Logger))
            {
                try
                {
                    if (!Permission.IsPermissionValid(recht))
                    {
                        Logger.ErrorFormat("SetClassicUserPermission setting invalid permission {0}.",
                            recht);
                        return;
                    }
                    if (setUserRight(userLogin, recht, (hasIt ? 1 : 0)) != 0)
                    {
                        Logger.ErrorFormat("SetClassicUserPermission failed.");
                    }
                }
                catch (Exception ex)
                {
                    Logger.ErrorFormat("SetClassicUserPermission: {0}.", ex.Message);
                }
            }
        }

        public static void SetWebuserPermission(String userLogin, String recht, bool hasIt)
        {
            using (LogManager.GetTracer(Logger))
            {
                try
                {
                    if (!Permission.IsWebPermissionValid(recht))
                    {
                        Logger.ErrorFormat("SetWebuserPermission setting invalid permission {0}.",
                            recht);
                        return;
                    }

                    String name = String.Empty;
                    String lastname = String.Empty;
                    String email = String.Empty;
                    String password = String.Empty;
                    String language = String.Empty;
                    String lastLogin = String.Empty;
                    UInt32 iID = 0;
                    UInt32 countLogins = 0;
                    UInt32 countDownloads = 0;
                    UInt32 countUploads = 0;
                    int mayUpload = 0;
                    int isAdmin = 0;
                    int mayDownload = 0;
                    int maysee = 0;
                    int retVal = _readWebUser(
                        userLogin,
                        ref iID,
                        ref name,
                        ref lastname,
                        ref email,
                        ref password,
                        ref language,
                        ref lastLogin,
                        ref countLogins,
                        ref isAdmin,
                        ref mayDownload,
                        ref mayUpload,
                        ref maysee,
                        ref countDownloads,
                        ref countUploads
                        );
                    if (retVal == 0)
                    {
                        if (recht == "WEB-IsAdmin")
                        {
                            isAdmin = hasIt ? 1 : 0;
                        }
                        if (recht == "WEB-MayDownload")
                        {
                            mayDownload = hasIt ? 1 : 0;
                        }
                        if (recht == "WEB-MaySeeIPTC")
                        {
                            maysee = hasIt ? 1 : 0;
                        }
                        if (recht == "WEB-MayUpload")
                        {
                            mayUpload = hasIt ? 1 : 0;
                        }
                        if (!UpdateWebuser(
                            userLogin,
                            name,
                            lastname,
                            email,
                            password,
                            language,
                            isAdmin != 0,
                            mayDownload != 0,
                            mayUpload != 0,
                            maysee != 0
                        ))
                        {
                            Logger.ErrorFormat("SetWebuserPermission failed.");
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.ErrorFormat("SetWebuserPermission: {0}.", ex.Message);
                }
            }
        }

        public static bool ReadWebuser(String login, ref UInt32 id,
        [MarshalAs(UnmanagedType.AnsiBStr)] ref String name,
        [MarshalAs(UnmanagedType.AnsiBStr)] ref String lastname,
        [MarshalAs(UnmanagedType.AnsiBStr)] ref String email,
        [MarshalAs(UnmanagedType.AnsiBStr)] ref String password,
        [MarshalAs(UnmanagedType.AnsiBStr)] ref String language,
            [MarshalAs(UnmanagedType.AnsiBStr)] ref String lastlogin,
            ref UInt32 countLogins,
        ref int isAdmin,
        ref int mayDownload,
        ref int mayUpload,
        ref int maySeeIPTC,
        ref UInt32 countDownloads,
        ref UInt32 countUploads)
        {
            using (LogManager.GetTracer(Logger))
            {
                int iRes = 0;

                try
                {
                    iRes = _readWebUser(login, ref id, ref name, ref lastname, ref email, ref password, ref language, ref lastlogin, ref countLogins, ref isAdmin, ref mayDownload, ref mayUpload, ref maySeeIPTC, ref countDownloads, ref countUploads);
                }
                catch (Exception e)
                {
                    Logger.Error("readWebUser: " + e.Message);
                }


                return (iRes == 0);
            }
        }

        public static bool ReadWebuserId(String login, ref UInt32 id, ref UInt32 countDownloads, ref UInt32 countUploads)
        {
            using(LogManager.GetTracer(Logger))
            {
                int iRes = 0;
                String iDummy = String.Empty;
                UInt32 iDumU = 0;
                int iDumI = 0;

                try
                {
                    iRes = _readWebUser(login, ref id, ref iDummy, ref iDummy, ref iDummy, ref iDummy, ref iDummy, ref iDummy, ref iDumU, ref iDumI, ref iDumI, ref iDumI, ref iDumI, ref countDownloads, ref countUploads);
                }
                catch (Exception e)
                {
                    Logger.Error("ReadWebuserId: " + e.Message);
                }


                return (iRes == 0);
            }
        }

        public static bool ReadWebuserId(String login, ref UInt32 id)
        {
            using (LogManager.GetTracer(Logger))
            {
                UInt32 iDummy = 0;

                return ReadWebuserId(login, ref id, ref iDummy, ref iDummy);
            }
        }

        public static bool ReadWebuserToId(UInt32 id,
        [MarshalAs(UnmanagedType.AnsiBStr)] ref String login,
        [MarshalAs(UnmanagedType.AnsiBStr)] ref String name,
        [MarshalAs(UnmanagedType.AnsiBStr)] ref String lastname)
        {
            using (LogManager.GetTracer(Logger))
            {
                int iRes = 0;

                try
                {
                    iRes = _readWebUserToID(id, ref login, ref name, ref lastname);
                }
                catch (Exception e)
                {
                    Logger.Error("readWebUserToID: " + e.Message);
                }


                return (iRes == 0);
            }
        }

        public static bool IsWebuserLoginUnique(String login)
        {
            using (LogManager.GetTracer(Logger))
            {
                int iRes = 0;
                int iUnique = 0;

                try
                {
                    iRes = _isLoginUnique(login, ref iUnique);
                }
                catch (Exception e)
                {
                    Logger.Error("isLoginUnique: " + e.Message);
                }

                return (iRes == 0 && iUnique != 0);
            }
        }

        public static bool CreateWebuser(String login, String name, String lastname, String email, String password, String language,
            bool isadmin, bool mayDownload, bool mayUpload, bool maySeeIPTC
            )
        {
            using (LogManager.GetTracer(Logger))
            {
                if (String.IsNullOrEmpty(login))
                {
                    Logger.Error("CreateWebuser ohne login aufgerufen");
                    return false;
                }
                if (login.Length > 15)
                {
                    Logger.ErrorFormat("CreateWebuser das Login darf maximal 15 Zeichen lang sein und ist {0} Zeichen lang: {1}",
                        login.Length, login);
                    return false;
                }

                if (String.IsNullOrEmpty(name))
                {
                    Logger.ErrorFormat("CreateWebuser wurde zu Login {0} ohne Name aufgerufen.", login);
                    return false;
                }
                if (name.Length > 25)
                {
                    Logger.ErrorFormat("CreateWebuser Vorname darf maximal 25 Zeichen lang sein und ist {0} Zeichen lang: {1}",
                        name.Length, name);
                    return false;
                }
                if (String.IsNullOrEmpty(lastname))
                {
                    Logger.ErrorFormat("CreateWebuser wurde zu Login {0} ohne Nachname aufgerufen.", login);
                    return false;
                }
                if (lastname.Length > 35)
                {
                    Logger.ErrorFormat("CreateWebuser Nachname darf maximal 35 Zeichen lang sein und ist {0} Zeichen lang: {1}",
                        lastname.Length, lastname);
                    return false;
                }
                if (String.IsNullOrEmpty(email))
                {
                    Logger.WarnFormat("CreateWebuser wurde zu Login {0} ohne Email-Adresse aufgerufen.", login);
                }
                if ((!String.IsNullOrEmpty(email)) && (email.Length > 60))
                { // NULL is allowed
                    Logger.ErrorFormat("CreateWebuser email darf maximal 60 Zeichen lang sein und ist {0} Zeichen lang: {1}",
                        email.Length, email);
                    return false;
                }
                if (String.IsNullOrEmpty(password))
                {
                    Logger.ErrorFormat("CreateWebuser wurde zu Login {0} ohne Passwort aufgerufen.", login);
                    return false;
                }
                if (String.IsNullOrEmpty(language))
                {
                    Logger.ErrorFormat("CreateWebuser wurde zu Login {0} ohne Sprache aufgerufen.", login);
                    return false;
                }
                if ((language != UserLanguageDeutsch)
                    && (language != UserLanguageEnglisch)
                    && (language != UserLanguageFranzoesisch)
                    && (language != UserLanguageSpanisch)
                    && (language != UserLanguageItalienisch)
                )
                {
                    Logger.ErrorFormat(
                        "CreateWebuser wurde zu Login {0} mit ungültiger Sprache {1}. Possible languages are {2}, {3}, {4}, {5}, {6}.", login,
                        language, UserLanguageDeutsch, UserLanguageEnglisch, UserLanguageFranzoesisch, UserLanguageSpanisch, UserLanguageItalienisch);
                    return false;
                }

                if (!IsWebuserLoginUnique(login))
                {
                    Logger.ErrorFormat("CreateWebuser wurde zu existierendem Login {0} aufgerufen.", login);
                    return false;
                }

                int retVal = 0;
                UInt32 id = 0;
                try
                {
                    retVal = _saveWebUser(ref id, login, name, lastname, email, password, language, isadmin ? 1 : 0, mayDownload ? 1 : 0, mayUpload ? 1 : 0, maySeeIPTC ? 1 : 0, 0, 0);
                }
                catch (Exception e)
                {
                    Logger.Error("CreateWebuser: " + e.Message);
                }

                return (retVal == 0);
            }
        }

        public static bool UpdateWebuser(String login, String name, String lastname, String email, String password, String language,
            bool isadmin, bool mayDownload, bool mayUpload, bool maySeeIPTC
            )
        {
            using (LogManager.GetTracer(Logger))
            {
                if (String.IsNullOrEmpty(login))
                {
                    Logger.Error("UpdateWebuser wurde ohne login aufgerufen.");
                    return false;
                }
                if (String.IsNullOrEmpty(name))
                {
                    Logger.ErrorFormat("UpdateWebuser wurde zu Login {0} ohne Vorname aufgerufen.", login);
                    return false;
                }
                if (String.IsNullOrEmpty(lastname))
                {
                    Logger.ErrorFormat("UpdateWebuser wurde zu Login {0} ohne Nachname aufgerufen.", login);
                    return false;
                }
                if (String.IsNullOrEmpty(email))
                {
                    Logger.WarnFormat("UpdateWebuser wurde zu Login {0} ohne Email aufgerufen.", login);
                }
                if (String.IsNullOrEmpty(password))
                {
                    Logger.ErrorFormat("UpdateWebuser wurde zu Login {0} ohne Passwort aufgerufen.", login);
                    return false;
                }
                if (String.IsNullOrEmpty(language))
                {
                    Logger.ErrorFormat("UpdateWebuser wurde zu Login {0} ohne Sprache aufgerufen.", login);
                    return false;
                }
                if ((language != UserLanguageDeutsch)
                    && (language != UserLanguageEnglisch)
                    && (language != UserLanguageFranzoesisch)
                    && (language != UserLanguageSpanisch)
                    && (language != UserLanguageItalienisch)
                )
                {
                    Logger.ErrorFormat(
                        "UpdateWebuser wurde mit ungültiger Sprache {0} aufgerufen. Möglich sind: {1}, {2}, {3}, {4}, {5}.", 
                        language, UserLanguageDeutsch, UserLanguageEnglisch, UserLanguageFranzoesisch, UserLanguageSpanisch, UserLanguageItalienisch);
                    return false;
                }

                // UpdateWebuser aktualisiert die Zugriffsdaten nur, wenn man nicht nur die ID, sondern auch die 
                // Downloads und Uploads korrekt mitgibt. Diese ID wird auf jeden Fall von UpdateWebuser geändert
                UInt32 iUserID = 0;
                UInt32 countDownloads = 0;
                UInt32 countUploads = 0;

                if (!ReadWebuserId(login, ref iUserID, ref countDownloads, ref countUploads))
                {
                    Logger.ErrorFormat("UpdateWebuser wurde zu ungültigem Login {0} aufgerufen.", login);
                    return false;
                }

                int retVal = 0;

                try
                {
                    retVal = _saveWebUser(ref iUserID, login, name, lastname, email, password, language, isadmin ? 1 : 0, mayDownload ? 1 : 0, mayUpload ? 1 : 0, maySeeIPTC ? 1 : 0, countDownloads, countUploads);
                }
                catch (Exception e)
                {
                    Logger.Error("UpdateWebuser: " + e.Message);
                }

                return (retVal == 0);
            }
        }

        static public bool DeleteWebuser(String login)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (String.IsNullOrEmpty(login))
                {
                    Logger.Error("DeleteWebuser called with empty login.");
                    return false;
                }

                UInt32 iUserID = 0;

                if (!ReadWebuserId(login, ref iUserID))
                {
                    Logger.Warn("DeleteWebuser called with invalid login.");
                    return false;
                }

                int retVal = 0;

                try
                {
                    retVal = _deleteWebUser(iUserID);
                }
                catch (Exception e)
                {
                    Logger.Error("DeleteWebuser: " + e.Message);
                }

                return (retVal == 0);
            }
        }

        static public bool DeleteWebuser(UInt32 idWebuser)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (idWebuser == 0)
                {
                    Logger.Error("DeleteWebuser called with invalid ID.");
                    return false;
                }

                int retVal = 0;

                try
                {
                    retVal = _deleteWebUser(idWebuser);
                }
                catch (Exception e)
                {
                    Logger.Error("DeleteWebuser: " + e.Message);
                }

                return (retVal == 0);
            }
        }

        public static bool DeleteClassicUser(string login)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (String.IsNullOrEmpty(login))
                {
                    Logger.Error("DeleteClassicUser called with empty login.");
                    return false;
                }

                int retVal = 0;
                String sSchema = String.Empty;

                try
                {
                    retVal = _getSchema(ref sSchema);
                    if (retVal == 0)
                    {
                        if (sSchema.Equals(login, StringComparison.InvariantCultureIgnoreCase))
                        {
                            Logger.Warn("Der Superuser kann nicht gelöscht werden.");
                            return false;
                        }
                        retVal = _deleteClassicUser(login);
                    }
                }
                catch (Exception e)
                {
                    Logger.Error("DeleteClassicUser: " + e.Message);
                }

                return (retVal == 0);
            }
        }

        static public bool CreateClassicUser(String login)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (String.IsNullOrEmpty(login))
                {
                    Logger.Error("CreateClassicUser called with empty login.");
                    return false;
                }

                int retVal = 0;

                try
                {
                    retVal = _addClassicUser(login);
                }
                catch (Exception e)
                {
                    Logger.Error("CreateClassicUser: " + e.Message);
                }

                return (retVal == 0);
            }
        }

        public static bool HasClassicUserVisibilityGroup(String classicUserLogin, String visibilityGroup)
        {
            using (LogManager.GetTracer(Logger))
            {
                try
                {
                    int id = 0;
                    if (getUserId(classicUserLogin, ref id) == 0)
                    {
                        if (id == 0)
                        {
                            Logger.WarnFormat("HasClassicUserVisibilityGroup: Der Benutzer {0} ist in mivenia unbekannt.",
                                classicUserLogin);
                            return false;
                        }
                        int visible = 0;
                        int result = getSichtbarFuer(1, visibilityGroup, ref visible, id);
                        if (result == 0)
                            return (visible != 0);
                    }
                }
                catch (Exception ex)
                {
                    Logger.ErrorFormat("HasClassicUserVisibilityGroup: {0}.", ex.Message);
                }

                return false;
            }
        }

        public static bool SetClassicUserVisibilityGroup(String classicUserLogin, String visibilityGroup, bool hasIt)
        {
            using (LogManager.GetTracer(Logger))
            {
                try
                {
                    int id = 0;
                    if (getUserId(classicUserLogin, ref id) == 0)
                    {
                        if (id == 0)
                        {
                            Logger.WarnFormat("SetClassicUserVisibilityGroup: Der Benutzer {0} ist in mivenia unbekannt.",
                                classicUserLogin);
                            return false;
                        }
                        int result = setSichtbarFuer(1, visibilityGroup, hasIt ? 1 : 0, id);
                        if (result == 0)
                            return true;
                    }
                }
                catch (Exception ex)
                {
                    Logger.ErrorFormat("SetClassicUserVisibilityGroup: {0}.", ex.Message);
                }

                return false;
            }
        }

        public static bool HasWebuserVisibilityGroup(String webUserLogin, String visibilityGroup)
        {
            using (LogManager.GetTracer(Logger))
            {
                try
                {
                    UInt32 id = 0;
                    if (ReadWebuserId(webUserLogin, ref id))
                    {
                        if (id == 0)
                        {
                            Logger.WarnFormat("HasWebuserVisibilityGroup: Der Web-Benutzer {0} ist in mivenia unbekannt.",
                                webUserLogin);
                            return false;
                        }
                        int visible = 0;
                        int result = getSichtbarFuer(2, visibilityGroup, ref visible, (int)id);
                        if (result == 0)
                            return (visible != 0);
                    }
                }
                catch (Exception ex)
                {
                    Logger.ErrorFormat("HasWebuserVisibilityGroup: {0}.", ex.Message);
                }

                return false;
            }
        }

        public static bool SetWebuserVisibilityGroup(String webUserLogin, String visibilityGroup, bool hasIt)
        {
            using (LogManager.GetTracer(Logger))
            {
                try
                {
                    UInt32 id = 0;
                    if (ReadWebuserId(webUserLogin, ref id))
                    {
                        if (id == 0)
                        {
                            Logger.WarnFormat("SetWebuserVisibilityGroup: Der Web-Benutzer {0} ist in mivenia unbekannt.",
                                webUserLogin);
                            return false;
                        }
                        int result = setSichtbarFuer(2, visibilityGroup, hasIt ? 1 : 0, (int)id);
                        if (result == 0)
                            return true;
                    }
                }
                catch (Exception ex)
                {
                    Logger.ErrorFormat("SetWebuserVisibilityGroup: {0}.", ex.Message);
                }

                return false;
            }
        }

        public static bool IsCurrentUserSuperUser
        {
            get
            {
                return (hasCurrentUserRight("CLASSIC-ADM-Berechtigen") == 0);
            }
        }

        public static bool IsWebuserLogin(String login)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (String.IsNullOrEmpty(login))
                {
                    Logger.Warn("Check for empty login");
                    return false;
                }
                foreach (String item in WebUsers)
                {
                    if (login.Equals(item, StringComparison.InvariantCultureIgnoreCase))
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        public static bool IsClassicUserLogin(String login)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (String.IsNullOrEmpty(login))
                {
                    Logger.Warn("Check for empty login");
                    return false;
                }
                foreach (String item in ClassicUsers)
                {
                    if (login.Equals(item, StringComparison.InvariantCultureIgnoreCase))
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        private static String Datenbankverzeichnis
        {
            get { return GetRegistryElement("DBDir"); }
        }

        private static String GetRegistryElement(String elementName)
        {
            using (LogManager.GetTracer(Logger))
            {
                try
                {
                    RegistryKey registryKey = Registry.CurrentUser.OpenSubKey(Core.MiveniaRegistryKey, true);
                    try
                    {
                        if (registryKey != null)
                        {
                            return (string)registryKey.GetValue(elementName);
                        }
                    }
                    finally
                    {
                        if (registryKey != null)
                        {
                            registryKey.Close();
                        }
                    }
                }
                catch (Exception e)
                {
                    Logger.Error("Failed to read registry setting for webUserLogin email: " + e.Message);
                }
                return "";
            }
        }

        private static ListfunktionsDelegate ListFunktion(DescriptionEntity domain, bool topLevelOnly)
        {
            ListfunktionsDelegate result = null;
            switch (domain)
            {
                case DescriptionEntity.Keywords:
                    if (topLevelOnly)
                        result = _getToplevelKeywords;
                    else
                        result = _getKeywords;
                    break;
                case DescriptionEntity.LocationNames:
                    if (topLevelOnly)
                        result = _getToplevelLocationNames;
                    else
                        result = _getLocationNames;
                    break;
                case DescriptionEntity.Categories:
                    if (topLevelOnly)
                        result = _getToplevelCategories;
                    else
                        result = _getCategories;
                    break;
                case DescriptionEntity.Persons:
                    result = _getPersons;
                    break;
                case DescriptionEntity.Sichtbarkeitsgruppen:
                    result = _getSichtbarkeitsGruppen;
                    break;
                case DescriptionEntity.ClassicUser:
                    result = _getClassicUsers;
                    break;
                case DescriptionEntity.WebUser:
                    result = _getWebUsers;
                    break;
                default:
                    Logger.Error("Unknown DB Access function: " + domain);
                    break;
            }
            return result;
        }

        private static IEnumerable<String> GetItems(DescriptionEntity domain, bool topLevelOnly)
        {
            List<String> allItems = new List<String>();

            ListfunktionsDelegate listFunktion = ListFunktion(domain, topLevelOnly);
            if (listFunktion != null)
            {
                String resultList = "";

                using (new MaxListCountIgnorer())
                {
                    listFunktion(ref resultList, "");
                }

                String[] items = resultList.Split(
                    '~');

                foreach (String item in items)
                {
                    if (!String.IsNullOrEmpty(item))
                    {
                        allItems.Add((domain == DescriptionEntity.Persons ? SwapPersonName(item) : item));
                    }
                }
            }
            return allItems;
        }

        private static String SwapPersonName(String personName)
        {
            String result = personName;
            if (SortNamesByLastName && personName.Contains(","))
            {
                String[] name = personName.Split(',');
                result = name[1] + "," + name[0];
            }
            return result;
        }

        class MaxListCountIgnorer : IDisposable
        {
            public MaxListCountIgnorer()
            {
                IgnoreMaxListLen(1);
            }

            public void Dispose()
            {
                IgnoreMaxListLen(0);
            }
        }

        /**
         * Gibt den Pfad zur MiveniaDLL zurück.
         * 
         * Zuerst wird im Verzeichnis des Programms und im Verzeichnis darüber gesucht,
         * danach im Pfad aus dem Konfigurationseintrag 'pixafepath'. Existiert die Datei dort
         * nicht, wird in der Registry nach dem Programmverzeichnis gesucht.
         * 
         * Schlägt alles fehl, wird ein Fehler geworfen. 
         */
        private static String GetMiveniaPath()
        {
            using (LogManager.GetTracer(Logger))
            {
                String miveniaPath = "";

                String sPfad = "";
                try
                {
                    String callingAssemblyLocation = Assembly.GetExecutingAssembly().Location;
                    sPfad = Path.Combine(Directory.GetParent(callingAssemblyLocation).ToString(), MiveniaDll);
                    if (!File.Exists(sPfad))
                    { // Pfad für picdb.dll für Entwicklungsumgebung
                        sPfad = Directory.GetParent(callingAssemblyLocation).ToString();
                        sPfad = Directory.GetParent(sPfad).ToString();
                        sPfad = Path.Combine(sPfad, MiveniaDll);
                        if (!File.Exists(sPfad))
                        {
                            sPfad = ConfigurationManager.AppSettings["pixafepath"];
                            if (!String.IsNullOrEmpty(sPfad))
                            {
                                if ((!sPfad.EndsWith("/")) && (!sPfad.EndsWith("\\")))
                                {
                                    sPfad = sPfad + '/';
                                }
                                sPfad = Regex.Replace(sPfad, @"\/", @"\\");
                                sPfad = Path.Combine(sPfad, MiveniaDll);
                                if (!File.Exists(sPfad))
                                {
                                    sPfad = Directory.GetParent(callingAssemblyLocation).ToString();
                                    sPfad = Directory.GetParent(sPfad).ToString();
                                    sPfad = Path.Combine(sPfad, MiveniaDll);
                                }
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    Logger.Error("Fehler: " + e.Message);
                }
                if (File.Exists(sPfad))
                {
                    miveniaPath = sPfad;
                }
                else
                {
                    RegistryKey rkey = Registry.LocalMachine.OpenSubKey(MiveniaRegistryPathSchema, false);
                    if (rkey != null)
                    {
                        miveniaPath = rkey.GetValue("Programmverzeichnis") as String;
                        if (String.IsNullOrEmpty(miveniaPath))
                        {
                            Logger.Debug("no mivenia dll path in registry found ");
                        }
                        else
                        {
                            miveniaPath = Path.Combine(miveniaPath, MiveniaDll);
                            Logger.Debug("using mivenia dll from registry: " + miveniaPath);
                        }
                        rkey.Close();
                    }
                    else
                    {
                        Logger.Debug("no mivenia dll path in registry found ");
                    }
                }

                if (!(File.Exists(miveniaPath)))
                {
                    throw new Exception("Die erforderliche Programmdatei picdb.dll konnte nicht geladen werden. " + Environment.NewLine +
                        Environment.NewLine + "Diese Datei muss entweder selben Verzeichnis wie soltaLio.exe liegen " + Environment.NewLine +
                        "a) oder es muss den Eintrag 'pixafepath' in der Konfigurationsdatei soltaLio.exe.config geben, der den Pfad der Datei enthält" +
                        Environment.NewLine +
                        "b) oder es muss die Datei ein Verzeichnis höber liegen, " + Environment.NewLine +
                        "c) oder es muss der Eintrag in der Registry HK_LOCAL_MACHINE 'SOFTWARE\\mivenia Programmverzeichnis definiert sein!"
                        );
                }
                return miveniaPath;
            }
        }

        static String _miveniaDBSchema = null;

        public static String Datenbankschema
        {
            get
            {
                if (String.IsNullOrEmpty(_miveniaDBSchema))
                {
                    _miveniaDBSchema = RegistryAccessor.HKLMReadString(MiveniaRegistryPathSchema, MiveniaRegistryKeySchema);
                    // for 32-bit apps running on a 64-bit system, the registry is redirected to Wow6432Node
                    if (String.IsNullOrEmpty(_miveniaDBSchema))
                    {
                        _miveniaDBSchema = RegistryAccessor.HKLMReadString(MiveniaRegistryPathSchema64, MiveniaRegistryKeySchema);
                    }
                }
                return _miveniaDBSchema;
            }
            set
            {
                if (!RegistryAccessor.HKLMWrite(MiveniaRegistryPathSchema64, MiveniaRegistryKeySchema, value))
                {
                    RegistryAccessor.HKLMWrite(MiveniaRegistryPathSchema, MiveniaRegistryKeySchema, value);
                }
                _miveniaDBSchema = value;
            }
        }

        public static String DefaultDatenbankverzeichnis
        {
            get
            {
                String Folder = Datenbankverzeichnis;
                if (!Directory.Exists(Folder))
                {
                    return String.Empty;
                }

                return Folder;
            }
        }

        /// <summary>
        /// Gibt die Anzahl aller vorhandenen Kategorien zurück.
        /// </summary>
        public static int CountAllCategories
        {
            get
            {
                int count = 0;
                foreach (String category in AllCategories)
                {
                    count++;
                }
                return count;
            }
        }

        /// <summary>
        /// The number of marked images as text.
        /// </summary>
        public static String AnzahlMakierung
        {
            get
            {
                using (LogManager.GetTracer(Logger))
                {
                    long ResultAmount = 0;

                    try
                    {
                        getCountMarked(ref ResultAmount);
                    }
                    catch (Exception e)
                    {
                        Logger.Warn("Fehler bei AnzahlMarkierung: " + e.Message);
                    }
                    return ResultAmount.ToString(CultureInfo.InvariantCulture);
                }
            }
        }

        /// <summary>
        /// A "marked image" is an image that the user has checked
        /// to be part of the active result list.
        /// </summary>
        /// <returns>
        /// The number of marked images
        /// </returns>
        public static long AnzahlMakiert
        {
            get
            {
                using (LogManager.GetTracer(Logger))
                {
                    long ResultAmount = 0;

                    try
                    {
                        getCountMarked(ref ResultAmount);
                    }
                    catch (Exception e)
                    {
                        Logger.Warn("Fehler bei AnzahlMakiert: " + e.Message);
                    }
                    return ResultAmount;
                }
            }
        }

        /// <summary>
        /// Determines whether person names are sorted by last name
        /// </summary>
        /// <returns>
        /// true: sorted by last name
        /// false: not sorted by last name
        /// </returns>
        public static bool SortNamesByLastName
        {
            get
            {
                bool schemaSupported = false;

                try
                {
                    int iRes = _nachNachnamenSortieren();

                    if (iRes != 0)
                    {
                        schemaSupported = true;
                    }
                }
                catch (Exception e)
                {
                    Logger.Error("SortNamesByLastName: " + e.Message);
                }

                return schemaSupported;
            }
        }

        /// <summary>
        /// A "temporarily marked image" is an image that the user has
        /// checked temporarily and later on can be converted to marked
        /// images or simply be set to unmarked.
        /// </summary>
        /// <returns>
        /// The number of temporarily marked images
        /// </returns>
        public static long AnzahlTMakiert
        {
            get
            {
                using (LogManager.GetTracer(Logger))
                {
                    long ResultAmount = 0;

                    try
                    {
                        getCountTMarked(ref ResultAmount);
                    }
                    catch (Exception e)
                    {
                        Logger.Warn("Fehler bei AnzahlTMakiert: " + e.Message);
                    }
                    return ResultAmount;
                }
            }
        }

        /**
         * Gibt alle vorhandenen Kategorien zurück.
         */
        public static IEnumerable<String> AllCategories
        {
            get
            {
                IEnumerable<String> allCategoryNames = GetItems(DescriptionEntity.Categories, false);
                foreach (String category in allCategoryNames)
                {
                    yield return category;
                }
            }
        }

        /// <summary>
        /// PERSONEN
        /// </summary>
        public static IEnumerable<String> Persons
        {
            get
            {
                IEnumerable<String> users = GetItems(DescriptionEntity.Persons, false);
                foreach (String user in users)
                {
                    yield return user;
                }
            }
        }

        /// <summary>
        /// Gibt alle vorhandenen Sichtbarkeitsgruppen zurück.
        /// </summary>
        public static IEnumerable<String> VisibilityGroups
        {
            get
            {
                IEnumerable<String> sichtbarkeitsgruppen = GetItems(DescriptionEntity.Sichtbarkeitsgruppen, false);
                foreach (String group in sichtbarkeitsgruppen)
                {
                    // do not return visibility groups beginning with a '*', as they
                    // are used for internal purposes only
                    if (!group.StartsWith("*"))
                    {
                        yield return group;
                    }
                }
            }
        }

        /// <summary>
        /// Gibt alle vorhandenen Benutzer zurück.
        /// </summary>
        public static IEnumerable<String> ClassicUsers
        {
            get
            {
                IEnumerable<String> users = GetItems(DescriptionEntity.ClassicUser, false);
                foreach (String user in users)
                {
                    yield return user;
                }
            }
        }

        /// <summary>
        /// Gibt alle Web-Benutzer zurück.
        /// </summary>
        public static IEnumerable<String> WebUsers
        {
            get
            {
                IEnumerable<String> users = GetItems(DescriptionEntity.WebUser, false);
                foreach (String user in users)
                {
                    if (user.Contains("@"))
                    {
                        // Die Einträge der Web-Benutzerliste enthalten ein '@';
                        // zurückgegeben wird der Teil nach dem '@'.
                        String[] parts = user.Split('@');

                        yield return parts[1];
                    }
                }
            }
        }

        /**
         * Gibt das Datenbankschema zurück
         */
        public static String Schema
        {
            get
            {
                String result = String.Empty;
                try
                {
                    if (_getSchema(ref result) == 0)
                    {
                        return result;
                    }
                }
                catch (Exception e)
                {
                    Logger.Error("_getSchema: " + e.Message);
                }
                return String.Empty;
            }
        }

        public static bool GetMiveniaVersion(out int major, out int minor)
        {
            using (LogManager.GetTracer(Logger))
            {
                major = 0;
                minor = 0;
                String versionKomplett = String.Empty;
                try
                {
                    if (_getVersion(ref versionKomplett) == 0)
                    {
                        string version;
                        if (versionKomplett.StartsWith("Version "))
                        {
                            version = versionKomplett.Substring(9, 5).Trim();
                        }
                        else if (versionKomplett.StartsWith("Demoversion "))
                        {
                            // Demoversion vx.xx
                            version = versionKomplett.Substring(13).Trim();
                        }
                        else
                        {
                            // Fallback: Assume old c# soltaLio version, which is safe enough, as the older Delphi soltaLio
                            // would not use the new Schema, so no connection can made anyway
                            version = "9.400";
                        }
                        if (version.Contains("."))
                        {
                            String[] vSplit = version.Split('.');
                            if ((int.TryParse(vSplit[0], out major)) && (int.TryParse(vSplit[1], out minor)))
                            {
                                return true;
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    Logger.Error("Fehler: " + e.Message);
                }
                return false;
            }
        }

        public static String ConnectedUser
        {
            get { return _connectedUser; }
            private set { _connectedUser = value; }
        }

        static String _connectedUser = null;
        static String _connectedUserPassword = null;
        static bool _isConnected = false;

        public static void DisconnectFromDatabase()
        {
            using (LogManager.GetTracer(Logger))
            {
                Rollback();
                _disConnectFromDB();

                ConnectedUser = _connectedUserPassword = String.Empty;
                _isConnected = false;
                OnDatabaseConnectionStateChanged(_isConnected);
            }
        }

        /// <summary>
        /// detects mivenia version that is incompatible with this mivenia Ads version
        /// </summary>
        /// <param name="result">textual result explanation</param>
        /// <returns>true: compatible, false: incompatible</returns>
        public static bool IsCompatibleVersion(out String result)
        {
            using (LogManager.GetTracer(Logger))
            {
                result = "Version ist kompatibel";
                int majorVersion;
                int minorVersion;
                if (GetMiveniaVersion(out majorVersion, out minorVersion))
                {
                    if (majorVersion >= 10 || (majorVersion == 9 && minorVersion >= 400))
                    {
                        return true;
                    }
                    else
                    {
                        result = "Zur Nutung von mivenia ADS Manager ist die mivenia Version ab 9.400 erforderlich";
                        Logger.Error(result);
                    }
                }
                else
                {
                    result = "Die mivenia Version konnte nicht ermittelt werden";
                }
                return false;
            }
        }

        /**
         * Versucht die Verbindung herzustellen.
         * Ist die Version 9.400 nicht erreicht worden, gilt die Verbindung als nicht hergestellt.
         */
        public static bool ConnectToDb(String user, String password)
        {
            using (LogManager.GetTracer(Logger))
            {
                int majorVersion;
                int minorVersion;

                if (!_isConnected || (user != _connectedUser) || (password != _connectedUserPassword))
                {
                    _isConnected = _connectToDB(user, password) == 0;
                    if (!_isConnected)
                    {
                        Logger.WarnFormat("Es konnte keine Verbindung zur Datenbank aufgebaut werden, da für den Benutzer {0} das falsche Passwort angegeben wurde oder der Benutzer falsch ist.", user);
                    }
                    else
                    {
                        _connectedUser = user;
                        _connectedUserPassword = password;
                        if (GetMiveniaVersion(out majorVersion, out minorVersion))
                        {
                            if (majorVersion >= 10 || (majorVersion == 9 && minorVersion >= 400))
                            {
                                OnDatabaseConnectionStateChanged(_isConnected);
                                Logger.Info("DB Connection OK");
                            }
                            else
                            {
                                _isConnected = false;
                                Logger.Error("Zur Nutung von mivenia ADS Manager ist die Classic Version ab 9.400 erforderlich");
                            }
                        }
                        else
                        {
                            _isConnected = false;
                        }
                    }
                }

                return _isConnected;
            }
        }

        public static bool Commit()
        {
            using (LogManager.GetTracer(Logger))
            {
                return _commitChanges() == 0;
            }
        }

        public static bool Rollback()
        {
            using (LogManager.GetTracer(Logger))
            {
                return _rollbackChanges() == 0;
            }
        }

        public static bool InsertPerson(String preName, String lastName)
        {
            using (LogManager.GetTracer(Logger))
            {
                return _insertPerson(preName, lastName) == 0;
            }
        }

        /// <summary>
        /// Inserts a person without raising a user question
        /// if the person exists
        /// </summary>
        /// <param name="preName"></param>
        /// <param name="lastName"></param>
        /// <returns></returns>

        public static bool InsertPersonQuiet(String preName, String lastName)
        {
            using (LogManager.GetTracer(Logger))
            {
                // get the old silent mode value
                int oldQuietMode = 0;

                if (_getQuiet(ref oldQuietMode) != 0)
                {
                    Logger.ErrorFormat("Problem bei getQuiet");
                    return false;
                }

                // set silent mode to always yes
                if (_setQuiet(QuietYes) != 0)
                {
                    Logger.ErrorFormat("Problem bei setQuiet");
                    return false;
                }

                // insert the person
                bool inserted = _insertPerson(preName, lastName) == 0;

                // reset the silent mode to default value
                if (_setQuiet(oldQuietMode) != 0)
                {
                    Logger.ErrorFormat("Problem bei setQuiet");
                }

                return inserted;
            }
        }

        public static int GetAnzahlBilderZuBegriff(BegriffsTyp typ, String begriff, String datumVon, String datumBis)
        {
            using (LogManager.GetTracer(Logger))
            {
                int retType = 1;
                String myBegriff = begriff;
                switch (typ)
                {
                    case BegriffsTyp.Schlagwort:
                        retType = 1;
                        break;
                    case BegriffsTyp.Ort:
                        retType = 3;
                        break;
                    case BegriffsTyp.Kategorie:
                        retType = 2;
                        break;
                    case BegriffsTyp.Person:
                        retType = 4;
                        myBegriff = SwapPersonName(begriff);
                        break;
                    default:
                        Logger.Error("Fehler in GetAnzahlBilderZuBegriff (unbekannter Typ): " + typ);
                        break;
                }

                int result = 0;
                try
                {
                    int retVal = _getCountPicForBegriff(retType, myBegriff, datumVon, datumBis, ref result);
                    if (retVal != 0)
                    {
                        Logger.Warn("Fehler in GetAnzahlBilderZuBegriff, Returnwert: " + retVal);
                    }
                }
                catch (Exception e)
                {
                    Logger.Error("Fehler in GetAnzahlBilderZuBegriff: " + e.Message);
                }
                return result;
            }
        }
        #endregion
    }
}
