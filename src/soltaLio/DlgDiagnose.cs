/*
 * Builds a diagnostic text, lets the user edit it, and hands it to the default mail program
 * through a mailto URI. The text is an optional caller-supplied hint plus the contents of the
 * error and warning log files. It is assembled once in the Load handler, so HinweisZumFehler must
 * be set before the dialog is shown. Sending closes the dialog with DialogResult.OK only if
 * starting the mail handler does not throw. Escape closes the dialog and F1 opens the help page.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui.XMessageBox;

namespace com.mivenia.soltaLio
{
    public partial class DlgDiagnose : Form
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(DlgDiagnose));
        private readonly ToolTip _formToolTip = new ToolTip();

        public DlgDiagnose()
        {
            using (LogManager.GetTracer(Logger))
            {
                InitializeComponent();
                Load += OnLoad;
                KeyDown += OnKeyDown;
            }
        }

        /// <summary>
        /// Read only in OnLoad; when null or empty, the hint section is left out and the text
        /// starts with the error log.
        /// </summary>
        public string HinweisZumFehler { get; set; }

        private void OnLoad(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                UpdateTooltips();

                var text = string.Empty;
                if (!string.IsNullOrEmpty(HinweisZumFehler))
                {
                    text = "Hinweis zum Fehler:" + Environment.NewLine + HinweisZumFehler + Environment.NewLine + Environment.NewLine;
                }

                text += "Fehlerprotokoll:" + Environment.NewLine + ReadLogFile(LogManager.ErrorFile) + Environment.NewLine + Environment.NewLine;
                text += "Warnungsprotokoll:" + Environment.NewLine + ReadLogFile(LogManager.WarningFile);
                _txtDiagnose.Text = text;
                // Puts the caret at position 0 with nothing selected once the text is filled in.
                _txtDiagnose.Select(0, 0);
            }
        }

        private static string ReadLogFile(string fileName)
        {
            using (LogManager.GetTracer(Logger))
            {
                // A missing log file yields an empty section instead of an exception; other read
                // errors still propagate to the caller.
                return File.Exists(fileName) ? File.ReadAllText(fileName) : string.Empty;
            }
        }

        private void UpdateTooltips()
        {
            using (LogManager.GetTracer(Logger))
            {
                _formToolTip.ShowAlways = true;
                // Clearing first keeps repeated calls from stacking tooltips on the same controls.
                _formToolTip.RemoveAll();

                _formToolTip.SetToolTip(_txtDiagnose, "Diagnosedaten, die an den mivenia Support gesendet werden (können bearbeitet werden)");
                _formToolTip.SetToolTip(_btnSend, "Diagnosedaten mit dem E-Mail-Programm an den mivenia Support senden");
                _formToolTip.SetToolTip(_btnClose, "Dialog schließen, ohne zu senden");
            }
        }

        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (e.KeyCode == Keys.Escape)
                {
                    Close();
                }

                if (e.KeyCode == Keys.F1)
                {
                    // This check is separate from the Escape check, so each key is handled on its
                    // own.
                    DlgAdsManager.OnHelp("ads.htm");
                }
            }
        }

        private void BtnSendClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                try
                {
                    // Subject and body are percent-encoded so line breaks, '&' and spaces in the
                    // log text stay inside the body parameter instead of breaking the URI.
                    Process.Start("mailto:support@mivenia.de?subject=" + Uri.EscapeDataString("mivenia ADS Manager Diagnose") +
                                  "&body=" + Uri.EscapeDataString(_txtDiagnose.Text));
                }
                catch (Exception ex)
                {
                    Logger.ErrorFormat("Das E-Mail-Programm konnte nicht geöffnet werden: {0}", ex.Message);
                    XMessageBox.Show("Das E-Mail-Programm konnte nicht geöffnet werden." + Environment.NewLine +
                                     "Fehler: " + ex.Message + Environment.NewLine + Environment.NewLine +
                                     "Bitte kopieren Sie die Diagnosedaten und senden sie an support@mivenia.de.",
                                     "mivenia Diagnose", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // Returning here leaves the dialog open, so the user can still copy the text
                    // by hand.
                    return;
                }

                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void BtnCloseClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Cancel tells the caller that nothing was sent.
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }
    }
}
