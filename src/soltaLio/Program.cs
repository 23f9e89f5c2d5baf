/*
 * Runs the application as a single instance guarded by a named mutex, then authenticates the user
 * before showing the main form. Credentials come from two command-line arguments or, failing that,
 * from a login dialog shown until login succeeds or is cancelled. Authenticate and the form share
 * static state on DlgAdsManager: User, Pass, IsAuthenticated and IsIntegrated. Main registers the
 * handlers for unhandled UI-thread and domain exceptions before the form runs. Those handlers log
 * the error, offer a diagnostics dialog and exit.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Schema;
using System.Xml.Serialization;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui.XMessageBox;

namespace com.mivenia.soltaLio
{
    static class Program
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(Program));
        /// <summary>
        /// The Mutex constructor sets this to true only when this process created the named mutex
        /// and got its initial ownership; false means another instance already holds it.
        /// </summary>
        private static bool _ownsMutex;
        private static DlgAdsManager _currentRunningApplication;

        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
	        using (LogManager.GetTracer(Logger))
	        {
				Application.ThreadException += ApplicationThreadException;
				AppDomain.CurrentDomain.UnhandledException += CurrentDomainUnhandledException; 

                // Every instance creates the same mutex name, so only the first one gets
                // ownership; later starts fall through to the else branch and show a notice
                // instead of a second window.
                Mutex mutex = new Mutex(true, "soltaLio", out _ownsMutex);

                if (_ownsMutex)
                {
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);

                    LogManager.ReadLogSettings();

                    _currentRunningApplication = new DlgAdsManager();
                    try
                    {
                        // Authentication and Application Start:

                        if (Authenticate(args))
                        {
                            Application.Run(_currentRunningApplication);
                        }

                        // Keeps the mutex reachable until the message loop has ended; otherwise
                        // the garbage collector could release it early and let a second instance
                        // start.
                        GC.KeepAlive(mutex);
                    }
                    catch (Exception ex)
                    {
                        // The error text combines the message with only one level of inner
                        // exception; deeper inner exceptions are not shown.
                        String strErrmsg = ex.Message;
                        if (ex.InnerException != null)
                        {
                            strErrmsg += Environment.NewLine + ex.InnerException.Message;
                        }
                        XMessageBox.Show(strErrmsg, "Fehler in mivenia ADS Manager", MessageBoxButtons.OK, MessageBoxIcon.Error, false);
                    }
                }
                else
                {
                    MessageBox.Show("Es ist aktuell noch eine mivenia ADS Manager Instanz aktiv."
                        +  Environment.NewLine + Environment.NewLine + "Bitte verwenden Sie die aktive Instanz", "mivenia ADS Manager", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
	        }
        }//end Main
        
        private static bool Authenticate(IList<string> args)
        {
            // Only exactly two arguments are read as user and password; any other count goes
            // straight to the login dialog.
            if (args.Count == 2)
            {
                DlgAdsManager.User = args[0];
                DlgAdsManager.Pass = args[1];
                DlgAdsManager.Authenticate(DlgAdsManager.User, DlgAdsManager.Pass);

                if (DlgAdsManager.IsAuthenticated)
                {
                    // IsIntegrated is set only when the command-line credentials succeeded, not
                    // after a dialog login.
                    DlgAdsManager.IsIntegrated = true;
                }
            }

            // The dialog reopens while IsAuthenticated stays false and the result is not Cancel,
            // so closing it in any other way brings it back.
            while (!DlgAdsManager.IsAuthenticated)
            {
                using (DlgAuthentication dialog = new DlgAuthentication())
                {
                    var result = dialog.ShowDialog();
                    // Cancel aborts only if authentication is still missing, and returning false
                    // makes Main skip Application.Run so the process ends.
                    if (!DlgAdsManager.IsAuthenticated &&  result == DialogResult.Cancel)
                    {
                        return false;
                    }
                }
            }

            return true;
        }//end Authenticate

        /// <summary>
        /// Wird aufgerufen, wenn eine in der Anwendung nicht behandelte Exception auftritt
        /// </summary>
        /// <param name="sender">Auslöser des Aufrufs</param>
        /// <param name="e">Zusätzliche Informationen</param>
        private static void CurrentDomainUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // Handles exceptions not caught on any thread of the domain, passing them to the same
            // shutdown path as UI-thread errors.
            EndApplicationWithMessage((Exception)e.ExceptionObject);
        }

        /// <summary>
        /// Wird aufgerufen, wenn eine in der Anwendung nicht behandelte Windows-Exception auftritt
        /// </summary>
        /// <param name="sender">Auslöser des Aufrufs</param>
        /// <param name="e">Zusätzliche Informationen</param>
        private static void ApplicationThreadException(object sender, ThreadExceptionEventArgs e)
        {
            // Handles exceptions raised inside the Windows Forms message loop on the UI thread.
            EndApplicationWithMessage(e.Exception);
        }

        /// <summary>
        /// Beendet das Programm nach der Ausgabe einer Fehlermeldung
        /// </summary>
        /// <param name="ex">Exception mit Informationen</param>
        private static void EndApplicationWithMessage(Exception ex)
        {
            // The detailed text with message and stack trace is logged and handed to the
            // diagnostics dialog, while the user first sees only the general prompt.
            var strExMessage = "Information zum Fehler: " + ex.Message + Environment.NewLine + "Stack: " + Environment.NewLine + ex.StackTrace;

            var strMessage = "Es ist ein unerwarteter Anwendungsfehler aufgetreten. Das Programm-Modul muss darum nun beendet werden."
                             + Environment.NewLine
                             + Environment.NewLine
                             + "Bitte helfen Sie dabei, mivenia zu verbessern und senden die Diagnosedaten mit dem folgenden Dialog an den mivenia-Support - vielen Dank!"
                             + Environment.NewLine
                             + Environment.NewLine
                             + "Möchten Sie die Diagnosedaten nun an mivenia übermitteln?";
            Logger.Error(strExMessage);

            var result = MessageBox.Show(strMessage, "Unerwarteter Anwendungsfehler", MessageBoxButtons.YesNo, MessageBoxIcon.Error);
            if (result == DialogResult.Yes)
            {
                var dlgDiagnose = new DlgDiagnose
                {
                    HinweisZumFehler = strExMessage
                };
                dlgDiagnose.ShowDialog();
            }

            // The application exits whether the user answers Yes or No; with Yes it exits only
            // after the diagnostics dialog is closed.
            Application.Exit();
        }
    }
}
