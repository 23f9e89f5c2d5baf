/*
 * Checks framework helpers the program relies on. The settings check must refuse incomplete or
 * unreachable settings. A suppressed message box must answer by itself until it is shown again,
 * and its suppression must survive storing and reloading. The log manager must count warnings and
 * errors and empty its files when cleared. Both the message box and the log manager keep
 * process-wide state, so the tests clear counters or detach their handler.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui.XMessageBox;
using Xunit;

namespace com.mivenia.soltaLio.Tests
{
    public class FrameworkTests
    {
        [Fact]
        public void CheckSettingsRefusesEachMissingOrWrongSetting()
        {
            Assert.False(DlgSettings.CheckSettings(false, "", "info", "Start123"));
            // The .invalid top-level domain is reserved and never resolves, so this case fails
            // only because the domain cannot be reached.
            Assert.False(DlgSettings.CheckSettings(false, "unbekannt.invalid", "info", "Start123"));
            Assert.False(DlgSettings.CheckSettings(false, "localhost", "", "Start123"));
            Assert.False(DlgSettings.CheckSettings(false, "localhost", "info", ""));
            Assert.True(DlgSettings.CheckSettings(false, "localhost", "info", "Start123"));
        }

        [Fact]
        public void SuppressedMessageIsAnsweredWithoutBoxUntilShownAgainAndSurvivesStoreAndLoad()
        {
            var counts = new List<int>();
            XMessageBox.CountChangedHandler onCount = counts.Add;
            XMessageBox.CountChanged += onCount;
            try
            {
                var result = DialogResult.None;
                // A fresh GUID makes the message text unique, so suppressions left over from other
                // runs cannot answer it.
                var text = "Wirklich? " + Guid.NewGuid();
                Ui.Answer(() => result = XMessageBox.Show(text, "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Question, true),
                    box =>
                    {
                        Ui.Find<CheckBox>(box, "_chkSuppress").Checked = true;
                        Ui.Press(DialogResult.Yes)(box);
                    });
                Assert.Equal(DialogResult.Yes, result);
                // The last count reported after suppressing is kept, so it can be compared with
                // the count after reloading from the file.
                var suppressedCount = counts[counts.Count - 1];
                // While the message is suppressed no box appears, and the stored Yes answer is
                // returned.
                Assert.Empty(Ui.Answer(() => result = XMessageBox.Show(text, "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Question, true)));
                Assert.Equal(DialogResult.Yes, result);

                var file = Path.GetTempFileName();
                XMessageBox.StoreSuppressedMessages(file);
                Ui.Answer(() => new XMessageBoxManager().ShowDialog(), manager =>
                {
                    CheckedListboxHelper.CheckAll(Ui.Find<CheckedListBox>(manager, "_lstMessages"));
                    // Ticking every entry and showing them again clears all suppressions, as the
                    // zero count below confirms, so the next call shows the box once more.
                    Ui.Click(manager, "_btnShowAgain");
                });
                Ui.Answer(() => result = XMessageBox.Show(text, "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Question, true),
                    Ui.Press(DialogResult.No));
                Assert.Equal(DialogResult.No, result);
                Assert.Equal(0, counts[counts.Count - 1]);

                // Loading the file stored earlier brings back the suppression with its Yes answer,
                // and the count returns to its earlier value.
                XMessageBox.LoadSuppressedMessages(file);
                Assert.Empty(Ui.Answer(() => result = XMessageBox.Show(text, "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Question, true)));
                Assert.Equal(DialogResult.Yes, result);
                Assert.Equal(suppressedCount, counts[counts.Count - 1]);
            }
            finally
            {
                // CountChanged is static; detaching keeps this list from growing during later
                // tests.
                XMessageBox.CountChanged -= onCount;
            }
        }

        [Fact]
        public void LogManagerCountsWarningsAndErrorsUntilCleared()
        {
            var logger = LogManager.GetLogger(typeof(FrameworkTests));
            LogManager.ConfigureLogger("com.mivenia", "WARN");
            // The counters are process-wide and other tests log errors, so both are cleared before
            // counting; the WARN level lets both calls through.
            LogManager.ClearWarning();
            LogManager.ClearError();
            logger.Warn("Warnung im Test");
            logger.ErrorFormat("Fehler {0} im Test", 7);
            Assert.Equal(1, LogManager.CountWarnings);
            Assert.Equal(1, LogManager.CountErrors);
            Assert.Contains("Fehler 7 im Test", File.ReadAllText(LogManager.ErrorFile));

            LogManager.ClearWarning();
            LogManager.ClearError();
            Assert.Equal(0, LogManager.CountWarnings + LogManager.CountErrors);
            Assert.Equal(string.Empty, File.ReadAllText(LogManager.WarningFile) + File.ReadAllText(LogManager.ErrorFile));
        }
    }
}
