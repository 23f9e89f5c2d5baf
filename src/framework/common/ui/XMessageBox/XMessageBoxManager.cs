/*
 * Lists the messages XMessageBox currently suppresses, from a copy taken when the dialog opens. On
 * confirmation it makes every checked one show again and closes with OK; the close button closes
 * with Cancel and changes nothing.
 */
using System;
using System.Windows.Forms;
using com.mivenia.framework.common.logging;

namespace com.mivenia.framework.common.ui.XMessageBox
{
    /// <summary>
    /// Listet die ausgeblendeten Meldungen; die gewählten werden wieder angezeigt.
    /// </summary>
    public partial class XMessageBoxManager : Form
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(XMessageBoxManager));

        public XMessageBoxManager()
        {
            using (LogManager.GetTracer(Logger))
            {
                InitializeComponent();
                foreach (var message in XMessageBox.Suppressed)
                {
                    _lstMessages.Items.Add(message);
                }
            }
        }

        private void BtnShowAgainClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Each checked entry is removed from the shared dictionary, and CountChanged is
                // raised once per entry. The list here is not updated, since the dialog closes
                // right after.
                foreach (XMessageBox.SuppressedMessage message in _lstMessages.CheckedItems)
                {
                    XMessageBox.ShowAgain(message);
                    Logger.InfoFormat("Meldung '{0}' wird wieder angezeigt.", message.Caption);
                }
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void BtnCloseClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }
    }
}
