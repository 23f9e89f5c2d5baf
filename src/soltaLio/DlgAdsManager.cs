/*
 * Main window for managing directory groups and synchronizing them into database user accounts.
 * Persistent settings are static properties over Settings.Default; their getters fall back to
 * defaults and their setters save on every write. The static credentials stored by Authenticate
 * are reused by a 20-second heartbeat timer. On load the form repeats a login dialog until
 * authenticated; later an online-state event validates the configuration, fills the group list and
 * resolves the license edition. SynchronizeADS runs on a BackgroundWorker: it merges signatures
 * per login from the selected groups, checks license limits, creates and updates users and, in
 * master mode, deletes users it did not see, then SynchCompleted reports the counters on the UI
 * thread.
 */
#region using
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Configuration;
using System.Windows.Forms;
using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui.XMessageBox;
using com.mivenia.soltaLio.core;
using com.mivenia.soltaLio.Properties;
#endregion

namespace com.mivenia.soltaLio
{
    public partial class DlgAdsManager : Form
    {
        #region constants
        /// <summary>
        /// Edition names are compared by exact string equality in CheckLicensedFunctions and
        /// BtnImportPersonsClick, and are what GetLicense returns and PropertiesLizenzEdition
        /// stores, so changing a value here also changes which stored setting matches.
        /// </summary>
        public const string CommunityEdition = "Community Edition";
        /// <summary>
        /// Per-edition limits used by CheckLicensedFunctions: for this edition, more than one
        /// selected group or more than three distinct directory logins stops the synchronization
        /// before any user is created.
        /// </summary>
        private const int AllowedGroupsForCommunityEdition = 1;
        private const int AllowedUsersForCommunityEdition = 3;

        public const string ProfessionalEdition = "Professional Edition";
        private const int AllowedGroupsForProfessionalEdition = 2;
        private const int AllowedUsersForProfessionalEdition = 6;

        public const string EnterpriseEdition = "Enterprise Edition";
        /// <summary>
        /// Base file name passed to Io.GetFileNameInXADSDocuments; the same name is used when
        /// loading suppressed messages in OnLoad and when storing them in OnClosing, so both must
        /// stay in step.
        /// </summary>
        private const string FileNameSuppressedMessages = "soltaLioSuppressedMessages";

        /// <summary>
        /// Delegate signatures for re-invoking LogManagerOnHealthChanged and OnOnlineStateChanged
        /// on the UI thread through BeginInvoke; each must match its handler's parameter list
        /// exactly.
        /// </summary>
        private delegate void UpdateUiDelegate3Int(int i1, int i2, int i3);
        private delegate void UpdateUiDelegateBool(bool b);
        #endregion
        #region fields
        private static readonly ILog Logger = LogManager.GetLogger(typeof(DlgAdsManager));

        /// <summary>
        /// Static credentials set by Authenticate and reused by OnAzureHeartBeat to reconnect;
        /// because they are static they are shared by every instance of the form.
        /// </summary>
        private static string _user = "";
        private static string _pass = "";

        /// <summary>
        /// Windows Forms timer, so its Tick runs on the UI thread; SynchWork stops it through
        /// Invoke and SynchCompleted restarts it, which keeps reconnects out of a running
        /// synchronization.
        /// </summary>
        private readonly Timer _timerAzureHeartBeat = new Timer();
        private readonly BackgroundWorker _workerThreadSynch = new BackgroundWorker();
        private readonly ToolTip _formToolTip = new ToolTip();

        /// <summary>
        /// Per-run synchronization state, cleared at the start of SynchronizeADS. All four
        /// collections compare logins case-insensitively, so logins differing only in letter case
        /// count as one user.
        /// </summary>
        private readonly Dictionary<string, string> _mapUser2Signature = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Holds logins that already exist as web users or were created during the run; in master
        /// mode any existing web user missing from this set is deleted.
        /// </summary>
        private readonly HashSet<string> _setWebUser = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        private readonly HashSet<string> _setClassicUser = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Every distinct login seen in a validly signed group; its Count feeds the license user
        /// limit and the summary text.
        /// </summary>
        private readonly HashSet<string> _setUsers = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Last count reported by XMessageBox.CountChanged; when non-zero the status-strip button
        /// for editing suppressed messages is shown.
        /// </summary>
        private int _countSuppressedMessages;

        /// <summary>
        /// Run counters written by SynchronizeADS on the worker thread and read by SynchCompleted
        /// after the worker finishes; they are reset to zero at the start of each run.
        /// </summary>
        private int _countClassicUsersCreated;
        private int _countClassicUsersDeleted;
        private int _countClassicUsersModified;
        private int _countClassicUsersProblems;

        private int _countWebUsersCreated;
        private int _countWebUsersDeleted;
        private int _countWebUsersModified;
        private int _countWebUsersProblems;

        /// <summary>
        /// _countGroups counts every selected group processed, _countGroupsFailed those skipped
        /// because no valid signature could be read from the group attribute.
        /// </summary>
        private int _countGroups;
        private int _countGroupsFailed;

        /// <summary>
        /// Set to true when the license check fails or cancellation is seen, and to false once the
        /// license check passes; SynchCompleted skips the summary box when it is true.
        /// </summary>
        private bool _synchWasCancelled;
        #endregion

        #region properties mapped to (persistent) settings
        #region ads behaviour
        /// <summary>
        /// Settings-backed property; the getter swallows any exception and returns false, because
        /// it can be read before logging is configured.
        /// </summary>
        public static bool PropertiesDeleteLogfilesAtStart
        {
            get
            {
                try
                {
                    return Properties.Settings.Default.DeleteLogfilesAtStart;
                }
                catch // no exception logging neccesary, ye don't know anything at all about logging at this location ...
                {
                    return false;
                }
            }
            set
            {
                try
                {
                    // Each assignment saves the whole settings store at once; a failure is shown
                    // to the user through ShowErrorMessageMissingConfigFile rather than thrown.
                    Properties.Settings.Default.DeleteLogfilesAtStart = value;
                    Properties.Settings.Default.Save();
                }
                catch (Exception e)
                {
                    ShowErrorMessageMissingConfigFile(e.Message);
                }
            }
        }

        public static string PropertiesDiagnoseLevel
        {
            get
            {
                try
                {
                    return Properties.Settings.Default.Diagnoselevel;
                }
                catch // no exception logging neccesary, ye don't know anything at all about logging at this location ...
                {
                    // Fallback when the setting cannot be read; "informationen" maps to the INFO
                    // level in the setter below.
                    return "informationen";
                }
            }
            // Besides saving the value, the setter reconfigures the "com.mivenia" logger. The
            // value is lowercased, so "Tracing" and "tracing" both enable trace and DEBUG. An
            // unknown value keeps the initial "ERROR" level and leaves IsTraceEnabled unchanged.
            set
            {
                try
                {
                    Properties.Settings.Default.Diagnoselevel = value;
                    Properties.Settings.Default.Save();
                    var level = "ERROR";
                    switch (value.ToLower())
                    {
                        // "aus" and "fehler" both end at ERROR with trace off; only "tracing"
                        // turns on LogManager.IsTraceEnabled, which in turn drives the diagnose
                        // icons through TraceEnabledChanged.
                        case "aus":
                            LogManager.IsTraceEnabled = false;
                            level = "ERROR";
                            break;
                        case "fehler":
                            LogManager.IsTraceEnabled = false;
                            level = "ERROR";
                            break;
                        case "warnungen":
                            LogManager.IsTraceEnabled = false;
                            level = "WARN";
                            break;
                        case "informationen":
                            LogManager.IsTraceEnabled = false;
                            level = "INFO";
                            break;
                        case "tracing":
                            LogManager.IsTraceEnabled = true;
                            level = "DEBUG";
                            break;
                    }
                    // The chosen level is applied and persisted after the switch, so it also runs
                    // for values the switch does not recognise.
                    LogManager.ConfigureLogger("com.mivenia", level);
                    LogManager.StoreLogSettings();
                }
                catch (Exception e)
                {
                    ShowErrorMessageMissingConfigFile(e.Message);
                }
            }
        }
        #endregion

        #region authority settings
        /// <summary>
        /// When true, synchronization deletes users not found in any signed group, and
        /// UpdateEnabling shows the master icon in the status strip.
        /// </summary>
        public static bool PropertiesSoltaLioIsMaster
        {
            get
            {
                try
                {
                    return Properties.Settings.Default.SoltaLioIsMaster;
                }
                catch // no exception logging neccesary, ye don't know anything at all about logging at this location ...
                {
                    return false;
                }
            }
            set
            {
                try
                {
                    Properties.Settings.Default.SoltaLioIsMaster = value;
                    Properties.Settings.Default.Save();
                }
                catch (Exception e)
                {
                    ShowErrorMessageMissingConfigFile(e.Message);
                }
            }
        }

        /// <summary>
        /// When true, UpdateEnabling disables group creation, editing and removal, and shows the
        /// link that builds a signature for manual entry.
        /// </summary>
        public static bool PropertiesAdIsReadOnly
        {
            get
            {
                try
                {
                    return Properties.Settings.Default.ADReadOnly;
                }
                catch // no exception logging neccesary, ye don't know anything at all about logging at this location ...
                {
                    return false;
                }
            }
            set
            {
                try
                {
                    Properties.Settings.Default.ADReadOnly = value;
                    Properties.Settings.Default.Save();
                }
                catch (Exception e)
                {
                    ShowErrorMessageMissingConfigFile(e.Message);
                }
            }
        }

        /// <summary>
        /// Domain passed to AdsManager.Instanz throughout the form by way of _txtDomain.Text;
        /// unlike the properties above, a failed save is only logged.
        /// </summary>
        public static string PropertiesDomain
        {
            get
            {
                try
                {
                    return Properties.Settings.Default.Domain;
                }
                catch // no exception logging neccesary, ye don't know anything at all about logging at this location ...
                {
                    return string.Empty;
                }
            }
            set
            {
                try
                {
                    Properties.Settings.Default.Domain = value;
                    Properties.Settings.Default.Save();
                }
                catch (Exception e)
                {
                    Logger.ErrorFormat("Probleme beim Setzen des Domain-Namens {0} : {1}.", value, e.Message);
                }
            }
        }

        /// <summary>
        /// Name of the directory group attribute that GetSecuritySignature reads each group's
        /// permission signature from.
        /// </summary>
        public static string PropertiesSignatureGroupAttribute
        {
            get
            {
                try
                {
                    return Properties.Settings.Default.SignatureGroupAttribute;
                }
                catch // no exception logging neccesary, ye don't know anything at all about logging at this location ...
                {
                    return string.Empty;
                }
            }
            set
            {
                try
                {
                    Properties.Settings.Default.SignatureGroupAttribute = value;
                    Properties.Settings.Default.Save();
                }
                catch (Exception e)
                {
                    Logger.ErrorFormat("Probleme beim Setzen des SignatureGroupAttribute {0} : {1}.", value, e.Message);
                }
            }
        }
        #endregion

        #region user administrations
        /// <summary>
        /// Initial password handed to Core.CreateWebuser for new web users; LogConfiguration logs
        /// it only as a mask or "-".
        /// </summary>
        public static string PropertiesDefaultPasswordWebuser
        {
            get
            {
                try
                {
                    return Properties.Settings.Default.DefaultPasswordWebuser;
                }
                catch // no exception logging neccesary, ye don't know anything at all about logging at this location ...
                {
                    return string.Empty;
                }
            }
            set
            {
                try
                {
                    Properties.Settings.Default.DefaultPasswordWebuser = value;
                    Properties.Settings.Default.Save();
                }
                catch (Exception e)
                {
                    Logger.ErrorFormat("Probleme beim Setzen des DefaultPasswordWebuser {0} : {1}.", value, e.Message);
                }
            }
        }

        /// <summary>
        /// Stored language name; DefaultLanguage maps it to a Core language constant.
        /// </summary>
        public static string PropertiesDefaultSpracheWebuser
        {
            get
            {
                try
                {
                    return Properties.Settings.Default.DefaultSpracheWebuser;
                }
                catch // no exception logging neccesary, ye don't know anything at all about logging at this location ...
                {
                    return string.Empty;
                }
            }
            set
            {
                try
                {
                    Properties.Settings.Default.DefaultSpracheWebuser = value;
                    Properties.Settings.Default.Save();
                }
                catch (Exception e)
                {
                    Logger.ErrorFormat("Probleme beim Setzen der DefaultSpracheWebuser {0} : {1}.", value, e.Message);
                }
            }
        }
        #endregion
        #region license-managemetn
        /// <summary>
        /// License-holder fields, read with empty-string fallback and written through
        /// ShowErrorMessageMissingConfigFile on failure; the first name, name and customer number
        /// only appear in log lines in this class.
        /// </summary>
        public static string PropertiesLizenzUserVorname
        {
            get
            {
                try
                {
                    return Properties.Settings.Default.LizenzUserVorname;
                }
                catch // no exception logging neccesary, ye don't know anything at all about logging at this location ...
                {
                    return string.Empty;
                }
            }
            set
            {
                try
                {
                    Properties.Settings.Default.LizenzUserVorname = value;
                    Properties.Settings.Default.Save();
                }
                catch (Exception e)
                {
                    ShowErrorMessageMissingConfigFile(e.Message);
                }
            }
        }

        public static string PropertiesLizenzUserName
        {
            get
            {
                try
                {
                    return Properties.Settings.Default.LizenzUserName;
                }
                catch // no exception logging neccesary, ye don't know anything at all about logging at this location ...
                {
                    return string.Empty;
                }
            }
            set
            {
                try
                {
                    Properties.Settings.Default.LizenzUserName = value;
                    Properties.Settings.Default.Save();
                }
                catch (Exception e)
                {
                    ShowErrorMessageMissingConfigFile(e.Message);
                }
            }
        }

        public static string PropertiesLizenzUserKundenummer
        {
            get
            {
                try
                {
                    return Properties.Settings.Default.LizenzUserKundenummer;
                }
                catch // no exception logging neccesary, ye don't know anything at all about logging at this location ...
                {
                    return string.Empty;
                }
            }
            set
            {
                try
                {
                    Properties.Settings.Default.LizenzUserKundenummer = value;
                    Properties.Settings.Default.Save();
                }
                catch (Exception e)
                {
                    ShowErrorMessageMissingConfigFile(e.Message);
                }
            }
        }

        public static string PropertiesLizenzUserLizenz
        {
            get
            {
                try
                {
                    return Properties.Settings.Default.LizenzUserLizenz;
                }
                catch // no exception logging neccesary, ye don't know anything at all about logging at this location ...
                {
                    return string.Empty;
                }
            }
            set
            {
                try
                {
                    Properties.Settings.Default.LizenzUserLizenz = value;
                    Properties.Settings.Default.Save();
                }
                catch (Exception e)
                {
                    ShowErrorMessageMissingConfigFile(e.Message);
                }
            }
        }

        /// <summary>
        /// Stored edition string that CheckLicensedFunctions and the import button compare against
        /// the edition constants; TryLicense overwrites it on every successful online event.
        /// </summary>
        public static string PropertiesLizenzEdition
        {
            get
            {
                try
                {
                    return Properties.Settings.Default.LizenzEdition;
                }
                catch // no exception logging neccesary, ye don't know anything at all about logging at this location ...
                {
                    return string.Empty;
                }
            }
            set
            {
                try
                {
                    Properties.Settings.Default.LizenzEdition = value;
                    Properties.Settings.Default.Save();
                }
                catch (Exception e)
                {
                    ShowErrorMessageMissingConfigFile(e.Message);
                }
            }
        }
        #endregion
        #endregion

        #region user management
        /// <summary>
        /// Static wrappers over the credential fields; setting them does not reconnect, and only
        /// Authenticate and the heartbeat use the values.
        /// </summary>
        public static string User
        {
            get
            {
                return _user;
            }
            set
            {
                _user = value;
            }
        }

        public static string Pass
        {
            get
            {
                return _pass;
            }
            set
            {
                _pass = value;
            }
        }

        /// <summary>
        /// IsAuthenticated ends the login loop in OnLoad. IsIntegrated is only declared here and
        /// never read or written within this class.
        /// </summary>
        public static bool IsAuthenticated { get; set; }
        public static bool IsIntegrated { get; set; }

        /// <summary>
        /// Stores the credentials first and resets IsAuthenticated, so a failed attempt leaves the
        /// new values in _user and _pass for the heartbeat. IsAuthenticated becomes true only when
        /// the version check passes, the database connection succeeds and the user is a superuser;
        /// each failure shows a message instead.
        /// </summary>
        public static void Authenticate(string user, string pass)
        {
            using (LogManager.GetTracer(Logger))
            {
                string message;

                _user = user;
                _pass = pass;
                IsAuthenticated = false;
                // Empty user or password skips every database call and only warns, leaving
                // IsAuthenticated false.
                if (_user.Length > 0 && _pass.Length > 0)
                {
                    try
                    {
                        // The version check runs before connecting; its out message is not shown,
                        // the dialog text is fixed.
                        if (!Core.IsCompatibleVersion(out message))
                        {
                            XMessageBox.Show("mivenia muss mindestens in Version 9.400 installiert sein." + Environment.NewLine +
                                    Environment.NewLine + "Zur Nutzung von mivenia ADS Manager ist mivenia in der Version " + Environment.NewLine +
                                    "9.400 oder höher erforderlich." + Environment.NewLine + Environment.NewLine +
                                    "Bitte installieren Sie die passende Programmversion und versuchen es erneut.",
                                "Inkompatible mivenia Version", MessageBoxButtons.OK, MessageBoxIcon.Asterisk,false);
                            IsAuthenticated = false;
                        }
                        else if (Core.ConnectToDb(_user, _pass))
                        {
                            // Set to true before the superuser check and reset to false below when
                            // that check fails, so a connected non-superuser ends unauthenticated.
                            IsAuthenticated = true;
                            if (!Core.IsCurrentUserSuperUser)
                            {
                                XMessageBox.Show("Der Benutzer '" + _user + "' ist kein Superuser" + Environment.NewLine +
                                        Environment.NewLine + "Zur Administration der Berechtigungen mittes mivenia ADS ist die Berechtigung " + Environment.NewLine +
                                        "CLASSIC-ADM-Berechtigen erforderlich." + Environment.NewLine + Environment.NewLine +
                                        "Bitte melden Sie sich als Superuser an und versuchen es erneut.",
                                    "Fehlende Berechtigung", MessageBoxButtons.OK, MessageBoxIcon.Asterisk,false);
                                IsAuthenticated = false;
                            }
                        }
                        else
                        {
                            Logger.Warn("Kennung und/oder Passwort falsch user: " + user);
                            XMessageBox.Show("Kennung und/oder Passwort falsch", "mivenia Anmeldung", MessageBoxButtons.OK, MessageBoxIcon.Asterisk,false);
                        }
                    }
                    catch (Exception e)
                    {
                        // Any exception from the checks is logged, shown with the inner
                        // exception's message when there is one, and then rethrown to the caller.
                        Logger.Error(e.Message);
                        XMessageBox.Show(e.InnerException != null ? e.InnerException.Message : e.Message);
                        throw;
                    }
                }
                else
                {
                    Logger.Warn("Kennung und Passwort des mivenia Admins benötigt - user: " + user);
                    XMessageBox.Show("Kennung und Passwort des mivenia Admins benötigt.", "mivenia Anmeldung", MessageBoxButtons.OK, MessageBoxIcon.Asterisk,false);
                }
            }
        }

        /// <summary>
        /// Returns the Community edition when Core.CheckLicense rejects the data; otherwise the
        /// last character of the customer number selects the edition. For example, a valid check
        /// with number "10007" gives Enterprise and "10008" gives Professional.
        /// </summary>
        public static string GetLicense(string vorname, string name, string nummer, string k1, string k2, string k3, string k4)
        {
            using (LogManager.GetTracer(Logger))
            {
                var lizenzEdition = CommunityEdition;

                if (Core.CheckLicense(vorname, name, nummer, k1, k2, k3, k4))
                {
                    lizenzEdition = nummer.EndsWith("7") ? EnterpriseEdition : ProfessionalEdition;
                }

                return lizenzEdition;
            }
        }

        /// <summary>
        /// Reads the stored credential string from Core and, when it splits on '#' into exactly
        /// seven parts, treats them as first name, name, number and four key parts. For
        /// "a#b#c#d#e#f#g" GetLicense receives those seven values and the stored license becomes
        /// "d-e-f-g".
        /// </summary>
        private static void TryLicense()
        {
            using (LogManager.GetTracer(Logger))
            {
                var lizenzEdition = CommunityEdition;

                var cred = Core.DsgvoCredentials;
                Logger.InfoFormat("Credentials gelesen: '{0}", cred);

                if (!string.IsNullOrEmpty(cred))
                {
                    var values = cred.Split('#');
                    if (values.Length == 7)
                    {
                        lizenzEdition = GetLicense(values[0], values[1], values[2], values[3], values[4], values[5],
                            values[6]);
                        // The joined key is stored even when GetLicense falls back to Community,
                        // so the stored key does not by itself mean a higher edition.
                        PropertiesLizenzUserLizenz = values[3] + "-" + values[4] + "-" + values[5] + "-" + values[6];
                    }
                }

                // Always written, so missing or malformed credentials reset the stored edition to
                // Community.
                PropertiesLizenzEdition = lizenzEdition;

                Logger.InfoFormat("{0} - Lizenznehmer: {1} {2} Kundenummer: {3} Freischaltcode: {4}",
                    PropertiesLizenzEdition,
                    PropertiesLizenzUserVorname, PropertiesLizenzUserName, PropertiesLizenzUserKundenummer,
                    PropertiesLizenzUserLizenz);
            }
        }
        #endregion

        #region startup
        /// <summary>
        /// Holding Shift skips restoring, so the form opens at its designer position. Settings hold
        /// "x,y,width,height"; e.g. "10,20,800,600" gives bounds at (10,20) sized 800×600. With
        /// only two parts the current Size is kept, and a maximized flag wins over any stored
        /// bounds.
        /// </summary>
        private void RestoreLastWindowPosition()
        {
            using (LogManager.GetTracer(Logger))
            {
                // load location will override with last window position
                if ((ModifierKeys & Keys.Shift) != 0)
                {
                    return;
                }
                // load location
                var position = Settings.Default.InitialLocation;
                var loc = string.IsNullOrEmpty(position) ? new string[] {} : position.Split(',');
                if (Settings.Default.InitMaximized)
                {
                    WindowState = FormWindowState.Maximized;
                }
                else if (loc.Any())
                {
                    // Fewer than two parts place the window at (0,0); fewer than four keep the
                    // form's current size.
                    DesktopBounds = new Rectangle(loc.Length >= 2 ? new Point(int.Parse(loc[0]), int.Parse(loc[1])) : new Point(0,0),
                                                  loc.Length >= 4 ? new Size(int.Parse(loc[2]), int.Parse(loc[3])) : Size);
                }
            }
        }

        /// <summary>
        /// Stores the normal-state rectangle plus a maximized flag. Holding Shift skips storing,
        /// matching the restore rule, so the previous position survives.
        /// </summary>
        private void StoreLastWindowPosition()
        {
            using (LogManager.GetTracer(Logger))
            {
                // load location will override with last window position
                if ((ModifierKeys & Keys.Shift) != 0)
                {
                    return;
                }

                var loc = Location;
                var size = Size;
                // When maximized or minimized, Location and Size describe that state, so
                // RestoreBounds is used to keep the size the window returns to.
                if (WindowState != FormWindowState.Normal)
                {
                    loc = RestoreBounds.Location;
                    size = RestoreBounds.Size;
                }
                var store = new[] { loc.X, loc.Y, size.Width, size.Height };

                // store in config setting file
                var position = string.Join(",", (from x in store select x.ToString(CultureInfo.InvariantCulture)).ToArray());
                Settings.Default.InitialLocation = position;
                Settings.Default.InitMaximized = WindowState == FormWindowState.Maximized;
                Settings.Default.Save();
            }
        }

        /// <summary>
        /// base.OnShown raises the Shown event first, so the OnShown handler subscribes to
        /// network-state changes before the saved window position is restored.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                base.OnShown(e);
                RestoreLastWindowPosition();
            }
        }

        /// <summary>
        /// Wires the background worker, log-manager events and form events. The worker handlers are
        /// removed before being added so a handler is never attached twice.
        /// </summary>
        public DlgAdsManager()
        {
            using (LogManager.GetTracer(Logger))
            {
                // The InitializeComponent() call is required for Windows Forms designer support.
                InitializeComponent();

                // Cancellation support lets TsCancelClick request a stop; progress reporting feeds
                // the status-strip progress bar through SynchProgressChanged.
                _workerThreadSynch.WorkerSupportsCancellation = true;
                _workerThreadSynch.WorkerReportsProgress = true;

                _workerThreadSynch.RunWorkerCompleted -= SynchCompleted;
                _workerThreadSynch.RunWorkerCompleted += SynchCompleted;

                _workerThreadSynch.DoWork -= SynchWork;
                _workerThreadSynch.DoWork += SynchWork;

                _workerThreadSynch.ProgressChanged -= SynchProgressChanged;
                _workerThreadSynch.ProgressChanged += SynchProgressChanged;

                // Static log-manager events hold a reference to this form; they are not
                // unsubscribed in this class.
                LogManager.TraceEnabledChanged += LogManagerTraceEnabledChanged;
                LogManager.HealthChanged += LogManagerOnHealthChanged;

                Load += OnLoad;
                Closing += OnClosing;
                KeyDown += OnKeyDown;
                Shown += OnShown;
            }
        }

        /// <summary>
        /// Runs on the UI thread after SynchWork ends: hides progress controls, builds the summary
        /// from the run counters, then refreshes statistics and restarts the heartbeat timer, which
        /// happens for errors and cancellations too.
        /// </summary>
        private void SynchCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                _tsCancel.Visible = false;
                _tsProgress.Visible = false;
                _tsProgress.Value = 0;

                var protokoll = "Es wurden {0} Verwaltungsgruppen analysiert, davon waren {1} ohne gültige Signatur." + Environment.NewLine +
                            "Bei der Verarbeitung wurden {2} unterschiedliche Personen aus dem ADS betrachtet." + Environment.NewLine +
                            Environment.NewLine + "mivenia Classic Benutzer" +
                            Environment.NewLine + " {3}  erzeugt" +
                            Environment.NewLine + " {4}  Rechte angepasst" +
                            Environment.NewLine + " {5}  gelöscht" +
                            Environment.NewLine + Environment.NewLine + "mivenia Web Benutzer" +
                            Environment.NewLine + " {6}  erzeugt" +
                            Environment.NewLine + " {7}  Rechte angepasst" +
                            Environment.NewLine + " {8}  gelöscht";

                var protokollText = string.Format(
                    protokoll,
                    _countGroups,
                    _countGroupsFailed,
                    _setUsers.Count,
                    _countClassicUsersCreated,
                    _countClassicUsersModified,
                    _countClassicUsersDeleted,
                    _countWebUsersCreated,
                    _countWebUsersModified,
                    _countWebUsersDeleted);

                // Problem lines are appended only when non-zero. With 2 classic and 1 web problem
                // the text gets a blank line, the classic line, then the web line; with only web
                // problems, the extra newline supplies the blank line first.
                if (_countClassicUsersProblems > 0)
                {
                    protokollText += Environment.NewLine + Environment.NewLine + string.Format("{0}  Probleme mit Classic Users", _countClassicUsersProblems);
                }
                if (_countWebUsersProblems > 0)
                {
                    if (_countClassicUsersProblems == 0)
                    {
                        protokollText += Environment.NewLine;
                    }
                    protokollText += Environment.NewLine + string.Format("{0}  Probleme mit Web Users", _countWebUsersProblems);
                }

                // A worker exception is shown in place of the summary; a run stopped by
                // cancellation or by the license check shows no box.
                if (e.Error != null)
                {
                    XMessageBox.Show("Die ADS Synchronisierung wurde wegen eines Fehlers abgebrochen:" + Environment.NewLine + e.Error.Message,
                        "Protokoll", MessageBoxButtons.OK, MessageBoxIcon.Error, false);
                }
                else if (!_synchWasCancelled)
                {
                    XMessageBox.Show(
                        "Zusammenfassung der ADS Synchronisierung" + Environment.NewLine + Environment.NewLine + protokollText,
                        "Protokoll", MessageBoxButtons.OK, MessageBoxIcon.Asterisk,false);
                }
                ShowMiveniaStatistics();
                _timerAzureHeartBeat.Start();
            }
        }

        /// <summary>
        /// Runs on the worker thread. The timer must be stopped on the UI thread, hence the Invoke
        /// before SynchronizeADS starts any database work.
        /// </summary>
        private void SynchWork(object sender, DoWorkEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                Invoke(new MethodInvoker(_timerAzureHeartBeat.Stop));
                SynchronizeADS();
            }
        }

        private void SynchProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Only values in 1..100 reach the bar, so 0 and any value above 100 leave it
            // unchanged.
            if ((e.ProgressPercentage <= 100) && (e.ProgressPercentage > 0))
            {
                _tsProgress.Value = e.ProgressPercentage;
            }
        }

        /// <summary>
        /// Startup order: suppressed messages, logging level, optional log clearing, then the login
        /// loop. Groups are not read here; that happens when the online-state event arrives.
        /// </summary>
        private void OnLoad(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                XMessageBox.CountChanged += XMessageBoxCountChanged;
                XMessageBox.LoadSuppressedMessages(Io.GetFileNameInXADSDocuments(FileNameSuppressedMessages));
                // Assigning the property to itself runs the setter, which saves the value and
                // applies its log level and trace state at startup.
                PropertiesDiagnoseLevel = PropertiesDiagnoseLevel;
                if (PropertiesDeleteLogfilesAtStart)
                {
                    LogManager.ClearDebug();
                    LogManager.ClearInfo();
                    LogManager.ClearWarning();
                    LogManager.ClearError();
                    Logger.Info("Protokolle gelöscht");
                }
                Logger.InfoFormat("soltaLio am {0} um {1} gestartet", DateTime.Now.ToShortDateString(), DateTime.Now.ToShortTimeString());
                Logger.InfoFormat("Ablage Diagnose: {0}", LogManager.LoggerPath);
                if (LogManager.IsTraceEnabled)
                {
                    Logger.InfoFormat("Diagnose Tracedaten: {0}", LogManager.DebugFile);
                }
                Logger.DebugFormat("Diagnose Informationen: {0}", LogManager.InfoFile);
                Logger.DebugFormat("Diagnose Warnungen: {0}", LogManager.WarningFile);
                Logger.DebugFormat("Diagnose Fehler: {0}", LogManager.ErrorFile);

                var doExit = false;
                // Shows the login dialog until IsAuthenticated is true. A Cancel while still
                // unauthenticated ends the loop; any other result shows the dialog again.
                while (!IsAuthenticated)
                {
                    using (var login = new DlgAuthentication())
                    {
                        var result = login.ShowDialog();
                        if (!IsAuthenticated && (result == DialogResult.Cancel))
                        {
                            doExit = true;
                            break;
                        }
                    }
                }
                if (doExit)
                {
                    // Application.Exit does not stop this handler by itself, so the return keeps
                    // the rest of the setup from running.
                    Application.Exit();
                    return;
                }
                _txtDomain.Text = PropertiesDomain;
                ShowMiveniaStatistics();
                UpdateEnabling();

                // 1000 × 20 ms gives a tick every 20 seconds; each tick calls OnAzureHeartBeat.
                _timerAzureHeartBeat.Interval = 1000 * 20; // all 20 seconds
                _timerAzureHeartBeat.Tick += OnAzureHeartBeat;
                _timerAzureHeartBeat.Start();
            }
        }
        /// <summary>
        /// Counts heartbeat ticks across the process; only used in the debug log line.
        /// </summary>
        private static int _heartBeat;
        /// <summary>
        /// Calls Core.ConnectToDb with the stored static credentials on every tick; a failed
        /// connect is only logged, and nothing in this class changes the UI or authentication
        /// state.
        /// </summary>
        private static void OnAzureHeartBeat(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                _heartBeat++;
                if (!Core.ConnectToDb(_user, _pass))
                {
                    Logger.ErrorFormat("Die Verbindung zur Datenbank mit User {0} ging verloren!", _user);
                }
                else
                {
                    Logger.DebugFormat("Azureverbindung: {0}", _heartBeat);
                }
            }
        }

        /// <summary>
        /// Handler for the Shown event, separate from the OnShown override; it subscribes to the
        /// network singleton, whose handler then drives group loading and licensing.
        /// </summary>
        private void OnShown(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                NetworkConnectionAvailability.Instanz.OnlineStateChangedEvent += OnOnlineStateChanged;
            }
        }

        private void UpdateWindowCaption()
        {
            using (LogManager.GetTracer(Logger))
            {
                // An empty domain shows the bare title; otherwise the domain is appended in
                // brackets.
                if (string.IsNullOrEmpty(_txtDomain.Text))
                {
                    Text = "mivenia ADS Manager";
                }
                else
                {
                    Text = "mivenia ADS Manager - [" + _txtDomain.Text + "]";
                }
            }
        }

        /// <summary>
        /// Each label shows a count obtained by enumerating the corresponding Core or Permission
        /// collection, padded to ten characters by StringTools.
        /// </summary>
        private void ShowMiveniaStatistics()
        {
            using (LogManager.GetTracer(Logger))
            {
                _lblCountMiveniaClassicUser.Text = string.Format("{0} mivenia Classic User", StringTools.FormatNumberStringPadRight(EnumeratorHelper.Count(Core.ClassicUsers), 10));
                _lblCountMiveniaWebUser.Text = string.Format("{0} mivenia Web User", StringTools.FormatNumberStringPadRight(EnumeratorHelper.Count(Core.WebUsers), 10));
                _lblCountMiveniaVisibilityGroups.Text = string.Format("{0} mivenia Sichtbarkeitsgruppen", StringTools.FormatNumberStringPadRight(EnumeratorHelper.Count(Core.VisibilityGroups), 10));
                _lblCountMiveniaPermissions.Text = string.Format("{0} mivenia Rechte", StringTools.FormatNumberStringPadRight(EnumeratorHelper.Count(Permission.Permissions), 10));
                _lblCountMiveniaClassicPersons.Text = string.Format("{0} mivenia Personen", StringTools.FormatNumberStringPadRight(EnumeratorHelper.Count(Core.Persons), 10));
            }
        }

        /// <summary>
        /// Shows a fixed message, then opens the settings dialog and refreshes the caption; used
        /// when offline and when configuration validation fails.
        /// </summary>
        private void ShowSettingsNeeded()
        {
            using (LogManager.GetTracer(Logger))
            {
                XMessageBox.Show(
                    "Zur Verwendung von mivenia ADS Manager müssen Einstellungen vorgenommen werden." + Environment.NewLine +
                    Environment.NewLine + "Es wird nun der Einstellungsdialog geöffnet." + Environment.NewLine +
                    "Bitte geben Sie die erforderlichen Daten ein und versuchen es erneut.",
                    "Konfiguration unvollständig", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                EditSettings();
                UpdateWindowCaption();
            }
        }


        /// <summary>
        /// Can be raised from another thread. When so, it re-invokes itself on the UI thread and
        /// waits with EndInvoke, so the caller blocks until the UI update has finished.
        /// </summary>
        private void OnOnlineStateChanged(bool bIsOnline)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (_txtDomain.InvokeRequired)
                {
                    var asyncResult = _txtDomain.BeginInvoke(new UpdateUiDelegateBool(OnOnlineStateChanged), bIsOnline);
                    _txtDomain.EndInvoke(asyncResult);
                    return;
                }

                Logger.InfoFormat("Verbindungsstatus: {0}", bIsOnline ? "verbunden" : "nicht verbunden");
                if (!bIsOnline)
                {
                    _tsConnection.Image = Resources.Disconnected;
                    ShowSettingsNeeded();
                }
                else
                {
                    _tsConnection.Image = Resources.Connected;
                    // Groups and license are loaded only when the settings pass validation;
                    // otherwise the settings dialog opens. The edition label, tooltips and caption
                    // are refreshed in both cases.
                    if (ValidateAndLogConfiguration())
                    {
                        ReadAllMiveniaGroups();
                        UpdateEnabling();
                        TryLicense();
                    }
                    else
                    {
                        ShowSettingsNeeded();
                    }

                    _tsEdition.Text = PropertiesLizenzEdition;

                    UpdateTooltips();
                    UpdateWindowCaption();
                }
            }
        }

        /// <summary>
        /// Returns false without logging when DlgSettings.CheckSettings rejects the domain,
        /// attribute or default password; only valid settings are written to the log.
        /// </summary>
        public static bool ValidateAndLogConfiguration()
        {
            using (LogManager.GetTracer(Logger))
            {
                if (!DlgSettings.CheckSettings(false, PropertiesDomain, PropertiesSignatureGroupAttribute, PropertiesDefaultPasswordWebuser))
                {
                    return false;
                }
                LogConfiguration();
                return true;
            }
        }

        public static void LogConfiguration()
        {
            using (LogManager.GetTracer(Logger))
            {
                Logger.InfoFormat("Einstellung Domain: {0}", PropertiesDomain);
                Logger.InfoFormat("Einstellung Gruppen-Attribut zur Speicherung der mivenia Signatur: {0}", PropertiesSignatureGroupAttribute);
                Logger.InfoFormat("Einstellung initiales Passwort für neue Webuser: {0}", string.IsNullOrEmpty(PropertiesDefaultPasswordWebuser) ? "-" : "********");
                Logger.InfoFormat("Einstellung Löschen von Logfiles bei Anwendungsstart: {0}", PropertiesDeleteLogfilesAtStart);
                Logger.InfoFormat("Einstellung Diagnose-Level: {0}", PropertiesDiagnoseLevel);
                // Logs the path of the per-user roaming and local configuration file that holds
                // the saved settings.
                Logger.InfoFormat("Einstellungen Ablagepfad: {0}", ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal).FilePath);
                Logger.InfoFormat("Lizenz: {0} für {1} {2}, Kundennummer {3}", 
                    PropertiesLizenzEdition, PropertiesLizenzUserVorname, PropertiesLizenzUserName, PropertiesLizenzUserKundenummer);
            }
        }

        /// <summary>
        /// F1 opens the help topic; F12 opens DlgManage for the current domain. KeyPreview on the
        /// form lets these keys arrive even when a child control has focus.
        /// </summary>
        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (e.KeyCode == Keys.F1)
                {
                    OnHelp("ads.htm");
                }
                if (e.KeyCode == Keys.F12)
                {
                    DlgManage.Manage(_txtDomain.Text);
                }
            }
        }

        /// <summary>
        /// Closing asks for confirmation first; answering No cancels the close and skips saving.
        /// Otherwise the window position and the suppressed-message file are stored.
        /// </summary>
        private void OnClosing(object sender, CancelEventArgs e)
        {
            using(LogManager.GetTracer(Logger))
            {
                // Confirm user wants to close
                if (XMessageBox.Show("Möchten Sie mivenia ADS beenden?", "mivenia ADS beenden?", MessageBoxButtons.YesNo, 
                    MessageBoxIcon.Question, true, "hauptmas.htm#Meldungen") == DialogResult.No)
                {
                    e.Cancel = true;
                    return;
                }

                StoreLastWindowPosition();

                // ausgeblendete Meldungen
                var fileName = "";
                try
                {
                    fileName = Io.GetFileNameInXADSDocuments(FileNameSuppressedMessages);
                    if (File.Exists(fileName))
                    {
                        // Attributes are reset to Normal before writing so a read-only flag on an
                        // existing file does not block StoreSuppressedMessages.
                        File.SetAttributes(fileName, FileAttributes.Normal);
                    }
                    XMessageBox.StoreSuppressedMessages(fileName);
                }
                catch (Exception ex)
                {
                    XMessageBox.Show("Die Einstellungen der ausgeblendeten Meldungen konnten nicht gespeichert werden." +
                                    Environment.NewLine + "Beim Schreibzugriff auf die Datei " + fileName +
                                    Environment.NewLine + "kam es zu folgendem Fehler:" + Environment.NewLine + ex.Message +
                                    Environment.NewLine + Environment.NewLine + "Bitte stellen Sie den Zugriff auf diese Datei sicher und versuchen es erneut.",
                        "Konfigurierbare Meldungen",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// Looks for the help file in the parent of the assembly directory first and returns after
        /// showing it; failing that, it uses the assembly directory itself, and logs a warning if
        /// neither exists.
        /// </summary>
        public static void OnHelp(string topic)
        {
            using (LogManager.GetTracer(Logger))
            {
                var dir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);
                if (!string.IsNullOrEmpty(dir))
                {
                    try
                    {
                        var directory = Directory.GetParent(dir);
                        var path = Path.Combine(directory.FullName, "mivenia.chm");
                        if (File.Exists(path))
                        {
                            Help.ShowHelp(null, path, HelpNavigator.Topic, topic);
                            return;
                        }
                    }
                    catch (Exception e)
                    {
                        Logger.Info("mivenia helpdirctory not available: " + e.Message);
                    }
                    var pathSameDir = Path.Combine(dir, "mivenia.chm");
                    if (File.Exists(pathSameDir))
                    {
                        Help.ShowHelp(null, pathSameDir, HelpNavigator.Topic, topic);
                    }
                    else
                    {
                        Logger.WarnFormat("mivenia helpfile '{0}' not available", pathSameDir);
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds all tooltips from scratch; RemoveAll first keeps repeated calls from stacking
        /// entries.
        /// </summary>
        private void UpdateTooltips()
        {
            using (LogManager.GetTracer(Logger))
            {
                _formToolTip.ShowAlways = true;
                _formToolTip.RemoveAll();

                _formToolTip.SetToolTip(_btnHelp, "Hilfe anzeigen");

                _formToolTip.SetToolTip(_btnReloadGroups, "Verwaltungsgruppen aktualisieren");
                _formToolTip.SetToolTip(_txtGroupName, "Name einer anzulegenden / zu selektierenden Gruppe");
                _formToolTip.SetToolTip(_llSelectGroupForPrefix, "existierende Gruppe zu Präfix auswählen," + Environment.NewLine + "um diese dann anzupassen");

                _formToolTip.SetToolTip(_txtDomain, "Zum Anpassen der Domain des Active Directorys nutzen" + Environment.NewLine + "Sie bitte den Schalter für Einstellungen in der Statusbar.");

                _formToolTip.SetToolTip(_btnAddNewGroup, "Neue mivenia Verwaltungsgruppe anlegen");
                _formToolTip.SetToolTip(_btnRemoveGroup, "gewählte mivenia Verwaltungsgruppen löschen");
                _formToolTip.SetToolTip(_btnEditGroup, "gewählte mivenia Verwaltungsgruppe bearbeiten");
                _formToolTip.SetToolTip(_btnImportPersons, "Alle Personen der gewählten Gruppen" + Environment.NewLine + "in die mivenia Personenliste importieren");
                _formToolTip.SetToolTip(_llSynchronizeNow, "mivenia Verwaltungsgruppen mit der Datenbank synchronisieren");
            }
        }

        private void XMessageBoxCountChanged(int count)
        {
            using (LogManager.GetTracer(Logger))
            {
                _countSuppressedMessages = count;
                _btnEditMessages.Visible = (_countSuppressedMessages != 0);
                UpdateTooltips();
            }
        }

        /// <summary>
        /// Hides all three diagnose icons, then shows at most one: none when tracing is off, else
        /// error over warning over plain trace.
        /// </summary>
        private void LogManagerTraceEnabledChanged(bool isTraceEnabled, bool isTraceWarning, bool isTraceError)
        {
            using (LogManager.GetTracer(Logger))
            {
                _tsDiagnoseError.Visible = false;
                _tsDiagnoseWarning.Visible = false;
                _tsDiagnose.Visible = false;
                if (!isTraceEnabled)
                {
                    return; // just neutral health state
                }
                if (isTraceError)
                {
                    _tsDiagnoseError.Visible = true;
                }
                else if (isTraceWarning)
                {
                    _tsDiagnoseWarning.Visible = true;
                }
                else
                {
                    _tsDiagnose.Visible = true;
                }
            }
        }

        /// <summary>
        /// Shows exactly one state icon: error when errors &gt; 0, else warning when warnings &gt;
        /// 0, else OK. For 5 infos, 2 warnings and 0 errors only the warning icon is visible. Like
        /// OnOnlineStateChanged, it marshals to the UI thread and waits.
        /// </summary>
        private void LogManagerOnHealthChanged(int countInformations, int countWarnings, int countErrors)
        {
            if (_txtDomain.InvokeRequired)
            {
                var asyncResult = _txtDomain.BeginInvoke(new UpdateUiDelegate3Int(LogManagerOnHealthChanged), countInformations, countWarnings, countErrors);
                _txtDomain.EndInvoke(asyncResult);
                return;
            }

            tsStateOK.Visible = (countWarnings == 0) && (countErrors == 0);
            tsStateOK.ToolTipText = countInformations + " Infos, keine Warnungen, keine Fehler";

            tsStateWarning.Visible = (countErrors == 0) && (countWarnings > 0);
            tsStateWarning.ToolTipText = countInformations + " Infos, " + countWarnings + " Warnungen, keine Fehler";

            tsStateError.Visible = (countErrors > 0);
            tsStateError.ToolTipText = countErrors + " Fehler";

            // Assigned after the line above, so the error icon's tooltip ends up with infos,
            // warnings and errors together.
            tsStateError.ToolTipText = countInformations + " Infos, " + countWarnings + " Warnungen, " + countErrors + " Fehler";
        }
        #endregion

        #region settings
        /// <summary>
        /// Static so the settings property setters can call it; shows the exception message and
        /// logs it.
        /// </summary>
        private static void ShowErrorMessageMissingConfigFile(string message)
        {
            using (LogManager.GetTracer(Logger))
            {
                XMessageBox.Show("Problem beim Zugriff auf eine Konfigurationsdatei" + Environment.NewLine + "Fehlermeldung: " + Environment.NewLine + message, "Fehlende Datei", true, "");
                Logger.Error("Fehler beim Zugriff auf die Configdatei: " + message);
            }
        }

        /// <summary>
        /// A confirmed settings dialog reloads domain, groups and tooltips. If the dialog is not
        /// confirmed and the stored settings are invalid, the user may retry later or exit.
        /// Enabling, caption and edition label are refreshed in every case.
        /// </summary>
        private void EditSettings()
        {
            using (LogManager.GetTracer(Logger))
            {
                if (DlgSettings.EditSettings(this))
                {
                    _txtDomain.Text = PropertiesDomain;
                    ReadAllMiveniaGroups();
                    UpdateEnabling();
                    UpdateTooltips();
                }
                else if (!ValidateAndLogConfiguration())
                {
                    if (XMessageBox.Show("Die Einstellungen sind nicht korrekt." + Environment.NewLine + "Sie können die Einstellungen erneut anpassen oder mivenia ADS Manager beenden." + Environment.NewLine + Environment.NewLine + "Möchten Sie die Einstellungen erneut anpassen?", "Anwendungskonfiguration", MessageBoxButtons.YesNo, MessageBoxIcon.Question, true, "") == DialogResult.No)
                    {
                        Application.Exit();
                    }
                }
                UpdateEnabling();
                UpdateWindowCaption();
                _tsEdition.Text = PropertiesLizenzEdition;
            }
        }
        #endregion

        #region status management + event handling
        void tsStateOKClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                EditSettings();
            }
        }

        /// <summary>
        /// The warning and error state icons open the matching log file only while the
        /// corresponding diagnose icon is visible; otherwise they open the settings dialog.
        /// </summary>
        void tsStateWarningClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (_tsDiagnoseWarning.Visible)
                {
                    Process.Start(LogManager.WarningFile);
                }
                else
                {
                    EditSettings();
                }
            }
        }

        void tsStateErrorClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (_tsDiagnoseError.Visible)
                {
                    Process.Start(LogManager.ErrorFile);
                }
                else
                {
                    EditSettings();
                }
            }
        }

        private void tsEditMessagesClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                var dlg = new XMessageBoxManager();
                dlg.ShowDialog();
            }
        }

        /// <summary>
        /// Process.Start on a log file path opens it with the program associated with its file
        /// type.
        /// </summary>
        private void tsDiagnoseErrorClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                Process.Start(LogManager.ErrorFile);
            }
        }

        private void tsDiagnoseWarningClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                Process.Start(LogManager.WarningFile);
            }
        }

        private void tsDiagnoseClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                Process.Start(LogManager.InfoFile);
            }
        }

        private void BtnSettingsClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                EditSettings();
            }
        }

        private void TsSettingMasterClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                EditSettings();
            }
        }

        private void BtnHelpClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                OnHelp("ads.htm");
            }
        }
        #endregion

        #region manage groups
        /// <summary>
        /// Clears and refills the list from AdsManager for the current domain text, so any
        /// selection is lost and UpdateEnabling should follow.
        /// </summary>
        private void ReadAllMiveniaGroups()
        {
            using (LogManager.GetTracer(Logger))
            {
                _lstGroups.Items.Clear();

                var groups = AdsManager.Instanz(_txtDomain.Text).GetMiveniaGroups();
                foreach (var group in groups)
                {
                    _lstGroups.Items.Add(group);
                }
            }
        }

        /// <summary>
        /// Collects the selected names before asking and before removing, because removing items
        /// from the list changes SelectedItems. Only names whose removal succeeds leave the list;
        /// any failure gives one summary message.
        /// </summary>
        private void BtnRemoveGroupClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                var selection = new List<string>();
                var hasProblem = false;
                foreach (var item in _lstGroups.SelectedItems)
                {
                    var miveniaGroup = item.ToString();
                    if (!string.IsNullOrEmpty(miveniaGroup))
                    {
                        selection.Add(miveniaGroup);
                    }
                }
                if (XMessageBox.Show("Möchten Sie die ausgweählten Gruppen wirklich löschen?", 
                    "mivenia Verwaltungsgruppen löschen?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, true, "") 
                    == DialogResult.No)
                {
                    return;
                }
                foreach (var miveniaGroup in selection)
                {
                    if (!AdsManager.Instanz(_txtDomain.Text).RemoveGroup(miveniaGroup))
                    {
                        hasProblem = true;
                    }
                    else
                    {
                        _lstGroups.Items.Remove(miveniaGroup);
                    }
                }
                UpdateEnabling();
                if (hasProblem)
                {
                    XMessageBox.Show("Mindestens ein Gruppe konnte nicht gelöscht werden." + Environment.NewLine +
                        "Siehe Diagnose..." + Environment.NewLine + Environment.NewLine + "Bitte korrigieren Sie die Eingabe und versuchen es erneut.",
                        "mivenia-Verwaltungs-Gruppe löschen", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, true, "");
                }
            }
        }
        /// <summary>
        /// TryCreateGroup may change the name through its ref parameter; the returned name is added
        /// only if the list does not already hold it.
        /// </summary>
        private void BtnAddNewGroupClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                var miveniaGroup = _txtGroupName.Text;
                if (!DlgAdsGroup.TryCreateGroup(_txtDomain.Text, ref miveniaGroup))
                {
                    return;
                }
                if (!_lstGroups.Items.Contains(miveniaGroup))
                {
                    _lstGroups.Items.Add(miveniaGroup);
                }
            }
        }

        /// <summary>
        /// Enabling is based on selection count first, then masked by read-only mode: the &amp;=
        /// lines keep a button enabled only when both the selection rule and
        /// !PropertiesAdIsReadOnly hold. E.g. one selected group in read-only mode leaves edit and
        /// remove disabled but import and synchronize enabled.
        /// </summary>
        private void UpdateEnabling()
        {
            _llSynchronizeNow.Enabled = (_lstGroups.SelectedItems.Count > 0);
            _btnEditGroup.Enabled = (_lstGroups.SelectedItems.Count == 1);
            _btnImportPersons.Enabled = _btnRemoveGroup.Enabled = (_lstGroups.SelectedItems.Count > 0);
            _tsSettingMaster.Visible = PropertiesSoltaLioIsMaster;

            _llCreateSignature.Visible = PropertiesAdIsReadOnly;

            _llSelectGroupForPrefix.Enabled = !PropertiesAdIsReadOnly;
            _btnEditGroup.Enabled &= !PropertiesAdIsReadOnly;
            _btnAddNewGroup.Enabled = !PropertiesAdIsReadOnly;
            _btnRemoveGroup.Enabled &= !PropertiesAdIsReadOnly;
            _txtGroupName.Enabled = !PropertiesAdIsReadOnly;
        }

        /// <summary>
        /// Editing by double-click is limited to a single selection, matching the edit button's
        /// enabling rule.
        /// </summary>
        private void LstGroupsDoubleClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (_lstGroups.SelectedItems.Count == 1)
                {
                    EditSelectedGroup();
                }
            }
        }

        private void LstGroupsSelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateEnabling();
        }

        private void EditSelectedGroup()
        {
            using (LogManager.GetTracer(Logger))
            {
                if (_lstGroups.SelectedItem == null)
                {
                    return;
                }
                // The edited name comes back through ref but is not written to the list, so a
                // renamed group appears only after the next reload.
                var group = _lstGroups.SelectedItem.ToString();
                DlgAdsGroup.EditGroup(_txtDomain.Text, ref group);
            }
        }

        private void BtnEditGroupClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                EditSelectedGroup();
            }
        }
        #endregion

        #region import user

        /// <summary>
        /// Yields nothing when no item is selected; otherwise copies non-empty selected names into
        /// a list before yielding them.
        /// </summary>
        private IEnumerable<string> SelectedManagementGroups
        {
            get
            {
                if (_lstGroups.SelectedItem != null)
                {
                    var selection = new List<string>();
                    foreach (var item in _lstGroups.SelectedItems)
                    {
                        var miveniaGroup = item.ToString();
                        if (!string.IsNullOrEmpty(miveniaGroup))
                        {
                            selection.Add(miveniaGroup);
                        }
                    }
                    foreach (var miveniaGroup in selection)
                    {
                        yield return miveniaGroup;
                    }
                }
            }
        }

        /// <summary>
        /// Queries group logins for every selected group each time it is enumerated, so counting it
        /// calls the directory once per group. Duplicates across groups are removed with
        /// List.Contains, which is case-sensitive, unlike the case-insensitive sets used by the
        /// synchronization.
        /// </summary>
        private IEnumerable<string> SelectedLogins
        {
            get
            {
                var logins = new List<string>();
                foreach (var miveniaGroup in SelectedManagementGroups)
                {
                    var groupLogins = AdsManager.Instanz(_txtDomain.Text).GetGroupLogins(miveniaGroup);
                    foreach(var login in groupLogins)
                    {
                        if (!logins.Contains(login))
                        {
                            logins.Add(login);
                        }
                    }
                }
                foreach (var login in logins)
                {
                    yield return login;
                }
            }
        }

        private void BtnImportPersonsClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The count asked about covers all distinct logins, while the import below adds
                // only logins whose first and last names are found, so fewer persons may be
                // offered.
                var cntLogins = EnumeratorHelper.Count(SelectedLogins);
                if (XMessageBox.Show("Möchten Sie die " + cntLogins.ToString(CultureInfo.InvariantCulture) + " Personennamen der gewählten Gruppen importieren?", "Personen importieren ?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, true, "") == DialogResult.No)
                {
                    return;
                }

                // The edition check comes after the confirmation, so non-Enterprise users answer
                // the question before learning the import is unavailable.
                if (PropertiesLizenzEdition != EnterpriseEdition)
                {
                    XMessageBox.Show("Es können keine Personen importiert werden." + Environment.NewLine +
                                     Environment.NewLine +
                                     "Zur Nutzung dieser Funktion ist die Enterprise Edition " + Environment.NewLine +
                                     "von mivenia ADS Manager erforderlich." + Environment.NewLine + Environment.NewLine +
                                     "Bitte lizensieren Sie die Enterprise Edition und versuchen es erneut.",
                        "Personen importieren", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, true, "");
                    return;
                }
                var logins = new List<string>();
                foreach (var miveniaGroup in SelectedManagementGroups)
                {
                    var groupLogins = AdsManager.Instanz(_txtDomain.Text).GetGroupLogins(miveniaGroup);
                    foreach (var login in groupLogins)
                    {
                        string vorName;
                        string nachName;
                        if (AdsManager.Instanz(_txtDomain.Text).GetNameForLogin(login, out vorName, out nachName))
                        {
                            if (string.IsNullOrEmpty(vorName) || string.IsNullOrEmpty(nachName))
                            {
                                Logger.DebugFormat("Zum login {0} wurden Vor- und Nachname nicht gefunden.", login);
                            }
                            else
                            {
                                // Entries are "first,last" with trimmed parts; the split at the
                                // ',' below turns each back into the two arguments of
                                // InsertPersonQuiet.
                                logins.Add(vorName.Trim() + "," + nachName.Trim());
                            }
                        }
                    }
                }
                var hasPersonsNotImported = false;
                List<string> selection;
                if (DlgSelectString.SelectMultipleStrings("Personen importieren", logins, out selection))
                {
                    foreach (var selected in selection)
                    {
                        var names = selected.Split(',');
                        if (!Core.InsertPersonQuiet(names[0], names[1]))
                        {
                            hasPersonsNotImported = true;
                        }
                        else
                        {
                            Logger.InfoFormat("Person {0} wurde nach mivenia importiert.", selected);
                        }
                    }
                    // One commit after the loop covers every inserted person; it runs only when
                    // the selection dialog is confirmed.
                    Core.Commit();
                }
                if (hasPersonsNotImported)
                {
                    XMessageBox.Show("Es konnten nicht alle Personen importiert werden." + Environment.NewLine +
                        "Siehe Diagnose..." + Environment.NewLine + Environment.NewLine + "Bitte korrigieren Sie die Eingabe und versuchen es erneut.",
                        "Personen importieren", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, true, "");
                }
                ShowMiveniaStatistics();
            }
        }
        #endregion

        #region synch
        private void BtnCloseClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                Close();
            }
        }

        /// <summary>
        /// Returns true only when the attribute could be read and the signature is valid; signature
        /// may hold a value even when false is returned.
        /// </summary>
        private bool GetSecuritySignature(string group, out string signature)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (AdsManager.Instanz(_txtDomain.Text).ReadGroupAttribute(group, PropertiesSignatureGroupAttribute, out signature))
                {
                    if (PermissionSignature.IsSignatureValid(signature))
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Unrecognised or empty settings, including "deutsch", map to the German constant.
        /// </summary>
        private static string DefaultLanguage
        {
            get
            {
                switch (PropertiesDefaultSpracheWebuser)
                {
                    case "englisch": return Core.UserLanguageEnglisch;
                    case "französisch": return Core.UserLanguageFranzoesisch;
                    case "spanisch": return Core.UserLanguageSpanisch;
                    case "italienisch": return Core.UserLanguageItalienisch;
                }
                return Core.UserLanguageDeutsch;
            }
        }

        /// <summary>
        /// Limits come from the stored edition; -1 for Enterprise disables both count checks
        /// through the "&gt; 0" guards, as do the zeros left for an unknown edition. Example:
        /// Community with 2 groups fails on the first check; Professional with 2 groups and 7 users
        /// fails on the second.
        /// </summary>
        private static bool CheckLicensedFunctions(int countGroups, int countUsers, bool isMaster)
        {
            using (LogManager.GetTracer(Logger))
            {
                var allowedUsers = 0;
                var allowedGroups = 0;
                // isMasterAllowed starts as the master flag and is cleared only for Enterprise, so
                // with master mode on any other edition reaches the third message and returns
                // false.
                var isMasterAllowed = isMaster;

                switch (PropertiesLizenzEdition)
                {
                    case CommunityEdition:
                        allowedUsers = AllowedUsersForCommunityEdition;
                        allowedGroups = AllowedGroupsForCommunityEdition;
                        break;
                    case ProfessionalEdition:
                        allowedUsers = AllowedUsersForProfessionalEdition;
                        allowedGroups = AllowedGroupsForProfessionalEdition;
                        break;
                    case EnterpriseEdition:
                        allowedUsers = -1;
                        allowedGroups = -1;
                        isMasterAllowed = false;
                        break;
                }
                if (countGroups > allowedGroups && allowedGroups > 0)
                {
                    XMessageBox.Show(string.Format("Mit der aktuellen Lizenz können nur {0} Gruppen synchronisiert werden.", allowedGroups) +
                        Environment.NewLine + Environment.NewLine +
                        "Zur Synchronisierung von beliebig vielen Gruppen lizensieren Sie bitte " +
                        Environment.NewLine + "die passende mivenia ADS Manager Edition und versuchen es erneut.",
                        "Fehlende Lizenz", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, true, "");
                    return false;
                }
                if (countUsers > allowedUsers && allowedUsers > 0)
                {
                    XMessageBox.Show(string.Format("Mit der aktuellen Lizenz können nur {0} AD User synchronisiert werden.", allowedUsers) + Environment.NewLine + Environment.NewLine +
                        "Zur Synchronisierung von beliebig vielen Gruppen lizensieren Sie bitte " + Environment.NewLine +
                        "die passende mivenia ADS Manager Edition und versuchen es erneut.",
                        "Fehlende Lizenz", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, true, "");
                    return false;
                }
                if (isMasterAllowed)
                {
                   XMessageBox.Show("Mit der aktuellen Lizenz kann mivenia ADS Manager" + Environment.NewLine + " nicht als Master konfiguriert werden." + Environment.NewLine + Environment.NewLine +
                       "Zur Nutzng dieser Funktion lizensieren Sie bitte " + Environment.NewLine +
                       "die Enterprise Edition und versuchen es erneut.",
                       "Fehlende Lizenz", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, true, "");
                    return false; 
                }
                return true;
            }
        }

        /// <summary>
        /// Runs on the worker thread. Pass one gathers logins and merged signatures from signed
        /// groups; then the license is checked; pass two creates missing users and updates
        /// permissions; in master mode pass three deletes existing users not seen. Progress is
        /// reported against one shared total.
        /// </summary>
        private void SynchronizeADS()
        {
            using (LogManager.GetTracer(Logger))
            {
                var miveniaSchema = Core.Schema;

                _mapUser2Signature.Clear();

                _setWebUser.Clear();
                _setClassicUser.Clear();
                _setUsers.Clear();

                _countClassicUsersCreated = 0;
                _countClassicUsersDeleted = 0;
                _countClassicUsersModified = 0;
                _countClassicUsersProblems = 0;

                _countWebUsersCreated = 0;
                _countWebUsersDeleted = 0;
                _countWebUsersModified = 0;
                _countWebUsersProblems = 0;

                _countGroups = 0;
                _countGroupsFailed = 0;

                int count = 0;
                int total = 0;
                string domain = null;
                var selectedGroups = new List<string>();
                // Controls may only be read on the UI thread, so the login count, domain and
                // selected groups are captured through Invoke before any directory or database
                // work.
                Invoke(new MethodInvoker(() =>
                {
                    total = EnumeratorHelper.Count(SelectedLogins);
                    domain = _txtDomain.Text;
                    selectedGroups.AddRange(SelectedManagementGroups);
                }));
                // In master mode the deletion passes walk all existing web and classic users, so
                // they are added to the progress total.
                if (PropertiesSoltaLioIsMaster)
                {
                    total += EnumeratorHelper.Count(Core.WebUsers);
                    total += EnumeratorHelper.Count(Core.ClassicUsers);
                }

                foreach (var miveniaGroup in selectedGroups)
                {
                    _countGroups++;

                    string signature;
                    if (GetSecuritySignature(miveniaGroup, out signature))
                    {
                        var logins = AdsManager.Instanz(domain).GetGroupLogins(miveniaGroup);
                        foreach (var login in logins)
                        {
                            _setUsers.Add(login);
                            // Logins already existing as web or classic users are recorded first;
                            // creation below is skipped for them and the master pass keeps them.
                            if (Core.IsWebuserLogin(login))
                            {
                                _setWebUser.Add(login);
                            }
                            if (Core.IsClassicUserLogin(login))
                            {
                                _setClassicUser.Add(login);
                            }
                            // A login in several signed groups gets one combined signature; e.g.
                            // groups G1 and G2 both containing "jdoe" result in
                            // AddSignature(sigG1, sigG2) for that login.
                            if (_mapUser2Signature.ContainsKey(login))
                            {
                                _mapUser2Signature[login] = PermissionSignature.AddSignature(_mapUser2Signature[login], signature);
                            }
                            else
                            {
                                _mapUser2Signature[login] = signature;
                            }
                        }
                    }
                    else
                    {
                        _countGroupsFailed++;
                        Logger.InfoFormat("Ignoriere Grupp {0}, da keine gültige Signatur vorliegt.", miveniaGroup);
                    }
                }

                // Checks the total number of groups in the list, not only the selected ones,
                // together with the distinct user count; failing marks the run as cancelled so
                // SynchCompleted shows no summary.
                if (!CheckLicensedFunctions(_lstGroups.Items.Count, _setUsers.Count, PropertiesSoltaLioIsMaster))
                {
                    _synchWasCancelled = true;
                    return;
                }
                _synchWasCancelled = false;

                // create all webuser and classic users
                var cnt = 0;
                foreach (var login in _mapUser2Signature.Keys)
                {
                    cnt++;
                    Logger.InfoFormat("Synchronisiere User {0} - {1}", cnt, login);

                    var isWebuser = false;
                    var isClassic = false;

                    var signature = _mapUser2Signature[login];

                    // create all webusers and permissions for webusers
                    if (PermissionSignature.IsWebSignature(signature))
                    {
                        isWebuser = true;
                        if (!_setWebUser.Contains(login))
                        {
                            string vorName;
                            string nachName;
                            string email;
                            if (AdsManager.Instanz(domain).GetNameAndMailForLogin(login, out vorName, out nachName, out email))
                            {
                                if (Core.CreateWebuser(login, vorName, nachName, email, PropertiesDefaultPasswordWebuser, DefaultLanguage, false, false, false, false))
                                {
                                    _setWebUser.Add(login);
                                    _countWebUsersCreated++;
                                    Logger.InfoFormat("Webuser mit login {0} erzeugt: {1} {2} {3}", login, vorName, nachName, email);
                                }
                                else
                                {
                                    _countWebUsersProblems++;
                                    Logger.ErrorFormat("Der neue Webuser konnte mit Login {0} nicht erzeugt werden.", login); continue;
                                }
                            }
                            else
                            {
                                _countWebUsersProblems++;
                                Logger.ErrorFormat("Zum Login {0} des ADS Users konnten Vorname, Name und Email nicht ermittelt werden.", login); continue;
                            }
                        }
                    }

                    // create all classic users and permissions for classic users
                    if (PermissionSignature.IsClassicSignature(signature))
                    {
                        isClassic = true;
                        if (!_setClassicUser.Contains(login))
                        {
                            // The login is added to the classic set even when creation fails, so
                            // the master pass does not try to delete it.
                            if (!Core.CreateClassicUser(login))
                            {
                                _setClassicUser.Add(login);
                                _countClassicUsersProblems++;
                                Logger.ErrorFormat("Der neue classic User konnte mit Login {0} nicht erzeugt werden.", login); continue;
                            }
                            else
                            {
                                _setClassicUser.Add(login);
                                _countClassicUsersCreated++;
                            }
                        }
                    }

                    // find and update permissions and visibility groups
                    if (DlgUserPermissions.UpdateUserPermissions(login, signature))
                    {
                        if (isClassic)
                        {
                            _countClassicUsersModified++;
                        }
                        if (isWebuser)
                        {
                            _countWebUsersModified++;
                        }
                    }

                    // Progress is (count + 1) × 100 / total; e.g. with total 40 and count 9 it
                    // reports 25. Cancellation is only checked here, after the login's work is
                    // done, and ends the run with _synchWasCancelled set.
                    if (!_workerThreadSynch.CancellationPending)
                    {
                        // ring progress bar
                        _workerThreadSynch.ReportProgress((count + 1) * 100 / total);
                    }
                    else
                    {
                        _synchWasCancelled = true;
                        return;
                    }
                    count++;
                }

                // Master mode deletes every existing web user not in _setWebUser, then every
                // classic user not in _setClassicUser. Both loops check cancellation after each
                // user.
                if (PropertiesSoltaLioIsMaster)
                {
                    // delete unused webusers and classic users
                    foreach (var login in Core.WebUsers)
                    {
                        if (!_setWebUser.Contains(login))
                        {
                            // ups! do not remember this webuser ...
                            if (Core.DeleteWebuser(login))
                            {
                                _countWebUsersDeleted++;
                                Logger.InfoFormat("Existierender Webuser {0} erfolgreich gelöscht.", login);
                            }
                            else
                            {
                                _countWebUsersProblems++;
                                Logger.ErrorFormat("Existierender Webuser {0} konnte nicht gelöscht werden.", login);
                            }
                        }
                        if (!_workerThreadSynch.CancellationPending)
                        {
                            // ring progress bar
                            _workerThreadSynch.ReportProgress((count + 1) * 100 / total);
                        }
                        else
                        {
                            _synchWasCancelled = true;
                            return;
                        }
                        count++;
                    }

                    foreach (var login in Core.ClassicUsers)
                    {
                        // A classic user whose name equals the schema name, ignoring case, is
                        // never deleted.
                        if (!_setClassicUser.Contains(login) && !miveniaSchema.Equals(login, StringComparison.CurrentCultureIgnoreCase))
                        {
                            // ups! do not remember this classic user ...
                            if (Core.DeleteClassicUser(login))
                            {

                                _countClassicUsersDeleted++;
                                Logger.InfoFormat("Existierender Classic User {0} erfolgreich gelöscht.", login);
                            }
                            else
                            {
                                _countClassicUsersProblems++;
                                Logger.ErrorFormat("Existierender Classic User {0} konnte nicht gelöscht werden.", login);
                            }
                        }
                        if (!_workerThreadSynch.CancellationPending)
                        {
                            // ring progress bar
                            _workerThreadSynch.ReportProgress((count + 1) * 100 / total);
                        }
                        else
                        {
                            _synchWasCancelled = true;
                            return;
                        }
                        count++;
                    }
                }
            }
        }

        /// <summary>
        /// A click while a run is active is ignored; otherwise the progress controls are shown
        /// before the worker starts.
        /// </summary>
        private void LlSynchronizeNowLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (_workerThreadSynch.IsBusy)
                {
                    return;
                }
                _tsProgress.Visible = true;
                _tsCancel.Visible = true;
                _workerThreadSynch.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Only sets CancellationPending; SynchronizeADS notices it after finishing its current
        /// user.
        /// </summary>
        private void TsCancelClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                _workerThreadSynch.CancelAsync();
            }
        }

        private void BtnReloadGroupsClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                ReadAllMiveniaGroups();
                ShowMiveniaStatistics();
            }
        }
        #endregion

        #region format list dialog
        /// <summary>
        /// Typing clears the list selection. The prefix link enables for any non-empty text, and
        /// the add button enables only when no existing list entry matches the text.
        /// </summary>
        private void TxtGroupNameTextChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                _lstGroups.SelectNone();
                _llSelectGroupForPrefix.Enabled = !string.IsNullOrEmpty(_txtGroupName.Text);
                _btnAddNewGroup.Enabled = !_lstGroups.Contains(_txtGroupName.Text, true);
            }
        }

        /// <summary>
        /// Offers the domain groups starting with the typed prefix; a chosen group replaces the
        /// text, which runs TxtGroupNameTextChanged again.
        /// </summary>
        private void LlSelectGroupForPrefixLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                var existingGroup = "";
                DlgSelectString.SelectSingleString("Gruppe auswählen", AdsManager.Instanz(_txtDomain.Text).GetGroupsForPrefix(_txtGroupName.Text), out existingGroup);
                if (!string.IsNullOrEmpty(existingGroup))
                {
                    _txtGroupName.Text = existingGroup;
                }
            }
        }
        #endregion

        /// <summary>
        /// Builds a signature through DlgUserPermissions starting from an empty one and shows it
        /// for manual copying into the group attribute; the link is visible only in read-only mode.
        /// </summary>
        private void _llCreateSignature_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                var signature = DlgUserPermissions.CreateSignature("");
                XMessageBox.Show("Die ausgewählten Rechte und Sichtbarkeitsgruppen werden " + Environment.NewLine + 
                            "durch die fogende Signatur kodiert: " + Environment.NewLine + Environment.NewLine +
                            signature + Environment.NewLine + Environment.NewLine + 
                            "Bitte kopieren Sie diese Signatur in das betreffende ADS Attribut.",
                            "mivenia Signatur ermitteln", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }
}
