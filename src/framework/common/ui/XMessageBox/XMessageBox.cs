/*
 * Shows a message dialog with the usual button sets, an optional help button and an optional "do
 * not show again" checkbox. Answers to suppressed messages are kept in a static dictionary keyed
 * by caption and text. Show first looks up that dictionary and, on a hit, returns the stored
 * answer without showing anything. Otherwise it builds the form, shows it modally and records the
 * answer if the box was checked. Load and Store move the dictionary to and from an XML file,
 * XMessageBoxManager reads it through Suppressed and removes entries through ShowAgain, and each
 * change raises CountChanged with the new count.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using com.mivenia.framework.common.logging;

namespace com.mivenia.framework.common.ui.XMessageBox
{
    /// <summary>
    /// MessageBox, deren Antwort auf Wunsch gemerkt wird ("Diese Meldung nicht mehr anzeigen").
    /// </summary>
    public partial class XMessageBox : Form
    {
        public delegate void CountChangedHandler(int count);

        /// <summary>
        /// Raised with the number of suppressed messages after every Add and ShowAgain, even when
        /// the count stays the same, such as when an entry is replaced.
        /// </summary>
        public static event CountChangedHandler CountChanged;

        private static readonly ILog Logger = LogManager.GetLogger(typeof(XMessageBox));
        /// <summary>
        /// Shared by all boxes in the process. The key comes from Key(caption, text), so the
        /// buttons and icon play no part in a match.
        /// </summary>
        private static readonly Dictionary<string, SuppressedMessage> SuppressedMessages = new Dictionary<string, SuppressedMessage>();
        private readonly string _helpTopic;

        /// <summary>
        /// One remembered answer. ToString is what a list box such as the manager's shows, with
        /// line breaks flattened to spaces.
        /// </summary>
        internal sealed class SuppressedMessage
        {
            public string Caption;
            public string Text;
            public DialogResult Result;

            public override string ToString()
            {
                return Caption + ": " + Text.Replace(Environment.NewLine, " ");
            }
        }

        protected XMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, bool suppressible, string helpTopic)
        {
            using (LogManager.GetTracer(Logger))
            {
                InitializeComponent();
                Text = caption;
                _lblText.Text = text;
                _chkSuppress.Visible = suppressible;
                _helpTopic = helpTopic;
                _btnHelp.Visible = !string.IsNullOrEmpty(helpTopic);
                _picIcon.Image = GetIcon(icon);
                // Any value not listed, including OK, falls to the default single OK button.
                switch (buttons)
                {
                    case MessageBoxButtons.OKCancel:
                        AddButtons(DialogResult.OK, DialogResult.Cancel);
                        break;
                    case MessageBoxButtons.AbortRetryIgnore:
                        AddButtons(DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore);
                        break;
                    case MessageBoxButtons.YesNoCancel:
                        AddButtons(DialogResult.Yes, DialogResult.No, DialogResult.Cancel);
                        break;
                    case MessageBoxButtons.YesNo:
                        AddButtons(DialogResult.Yes, DialogResult.No);
                        break;
                    case MessageBoxButtons.RetryCancel:
                        AddButtons(DialogResult.Retry, DialogResult.Cancel);
                        break;
                    default:
                        AddButtons(DialogResult.OK);
                        break;
                }
                // This must run after AddButtons, because it sizes the form from the preferred
                // size of the filled button panel.
                ArrangeControls(suppressible);
            }
        }

        public static DialogResult Show(string text)
        {
            return Show(text, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.None, false, string.Empty);
        }

        public static DialogResult Show(string text, string caption, bool suppressible, string helpTopic)
        {
            return Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, suppressible, helpTopic);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return Show(text, caption, buttons, icon, false, string.Empty);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, bool suppressible)
        {
            return Show(text, caption, buttons, icon, suppressible, string.Empty);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, bool suppressible, string helpTopic)
        {
            using (LogManager.GetTracer(Logger))
            {
                SuppressedMessage suppressed;
                // A stored answer is returned before any form is created. Because the key holds
                // only caption and text, a later call with other buttons still receives the stored
                // result.
                if (SuppressedMessages.TryGetValue(Key(caption, text), out suppressed))
                {
                    Logger.DebugFormat("Ausgeblendete Meldung '{0}' mit {1} beantwortet.", caption, suppressed.Result);
                    return suppressed.Result;
                }
                using (var box = new XMessageBox(text, caption, buttons, icon, suppressible, helpTopic))
                {
                    var result = box.ShowDialog();
                    // A result of None is never remembered.
                    if (box._chkSuppress.Checked && result != DialogResult.None)
                    {
                        Add(new SuppressedMessage { Caption = caption, Text = text, Result = result });
                    }
                    return result;
                }
            }
        }

        public static void LoadSuppressedMessages(string fileName)
        {
            using (LogManager.GetTracer(Logger))
            {
                // A missing file loads nothing and raises no CountChanged.
                if (!File.Exists(fileName))
                {
                    return;
                }
                // Every "message" child of the root is read: the caption from its attribute, the
                // text from the element value, and the result parsed by enum name. A missing or
                // unknown result name makes Enum.Parse throw. Later duplicates overwrite earlier
                // ones through Add, and each entry raises CountChanged.
                foreach (var element in XDocument.Load(fileName).Root.Elements("message"))
                {
                    Add(new SuppressedMessage
                    {
                        Caption = (string)element.Attribute("caption"),
                        Text = element.Value,
                        Result = (DialogResult)Enum.Parse(typeof(DialogResult), (string)element.Attribute("result"))
                    });
                }
            }
        }

        public static void StoreSuppressedMessages(string fileName)
        {
            using (LogManager.GetTracer(Logger))
            {
                var root = new XElement("messages");
                foreach (var message in SuppressedMessages.Values)
                {
                    // The result is written as its enum name, which is the form
                    // LoadSuppressedMessages parses back. The text is stored as element content,
                    // and Save overwrites the file.
                    root.Add(new XElement("message", new XAttribute("caption", message.Caption), new XAttribute("result", message.Result), message.Text));
                }
                new XDocument(root).Save(fileName);
            }
        }

        internal static IEnumerable<SuppressedMessage> Suppressed
        {
            // Returns a copy, so the dictionary can change through ShowAgain while a caller still
            // holds this list.
            get { return new List<SuppressedMessage>(SuppressedMessages.Values); }
        }

        internal static void ShowAgain(SuppressedMessage message)
        {
            // Removing an absent key does nothing, but CountChanged is still raised.
            SuppressedMessages.Remove(Key(message.Caption, message.Text));
            OnCountChanged();
        }

        private static void Add(SuppressedMessage message)
        {
            // The indexer replaces an existing entry with the same caption and text instead of
            // throwing.
            SuppressedMessages[Key(message.Caption, message.Text)] = message;
            OnCountChanged();
        }

        private static string Key(string caption, string text)
        {
            // For example, caption "Fehler" and text "Datei fehlt" give "Fehler",
            // Environment.NewLine, "Datei fehlt".
            return caption + Environment.NewLine + text;
        }

        private static void OnCountChanged()
        {
            var handler = CountChanged;
            if (handler != null)
            {
                handler(SuppressedMessages.Count);
            }
        }

        private static Image GetIcon(MessageBoxIcon icon)
        {
            switch (icon)
            {
                case MessageBoxIcon.Error:
                    return SystemIcons.Error.ToBitmap();
                case MessageBoxIcon.Warning:
                    return SystemIcons.Warning.ToBitmap();
                case MessageBoxIcon.Question:
                    return SystemIcons.Question.ToBitmap();
                case MessageBoxIcon.Asterisk:
                    return SystemIcons.Information.ToBitmap();
            }
            // None and any other icon value show no picture.
            return null;
        }

        private void AddButtons(params DialogResult[] results)
        {
            // The loop runs backwards over the results. The first result becomes AcceptButton
            // (Enter) and the last becomes CancelButton (Escape). For YesNo, Yes accepts and No
            // cancels; with OK alone, one button is both.
            for (var i = results.Length - 1; i >= 0; i--)
            {
                var button = new Button { DialogResult = results[i], Text = ButtonText(results[i]), Name = "_btn" + results[i] };
                _pnlButtons.Controls.Add(button);
                if (i == 0)
                {
                    AcceptButton = button;
                }
                if (i == results.Length - 1)
                {
                    CancelButton = button;
                }
            }
        }

        private void ArrangeControls(bool suppressible)
        {
            var textSize = _lblText.PreferredSize;
            // The content bottom is the lower of the icon and the text's preferred height, plus
            // 12. For example, icon bottom 44 with text top 12 and height 50 gives max(44, 62) +
            // 12 = 74.
            var top = Math.Max(_picIcon.Bottom, _lblText.Top + textSize.Height) + 12;
            _chkSuppress.Location = new Point(_lblText.Left, top);
            // When the box is suppressible, the buttons move 6 below the checkbox. Otherwise they
            // take the checkbox's row, since the checkbox is hidden.
            if (suppressible)
            {
                top = _chkSuppress.Bottom + 6;
            }
            var buttonsSize = _pnlButtons.PreferredSize;
            // The width covers the text or the buttons plus the help button, adds a 12 margin, and
            // is at least 320. For example, text 60 + 200 = 260 against 170 + 23 + 12 = 205 gives
            // 272, which is raised to 320.
            ClientSize = new Size(Math.Max(Math.Max(_lblText.Left + textSize.Width, buttonsSize.Width + _btnHelp.Width + 12) + 12, 320),
                top + buttonsSize.Height + 12);
            // The buttons are right-aligned with a 12 margin. The help button sits at x 12, 3
            // pixels lower, on the same row.
            _pnlButtons.SetBounds(ClientSize.Width - buttonsSize.Width - 12, top, buttonsSize.Width, buttonsSize.Height);
            _btnHelp.Location = new Point(12, top + 3);
        }

        private static string ButtonText(DialogResult result)
        {
            switch (result)
            {
                case DialogResult.Cancel:
                    return "Abbrechen";
                // Abort gets the same label as Cancel.
                case DialogResult.Abort:
                    return "Abbrechen";
                case DialogResult.Retry:
                    return "Wiederholen";
                case DialogResult.Ignore:
                    return "Ignorieren";
                case DialogResult.Yes:
                    return "Ja";
                case DialogResult.No:
                    return "Nein";
            }
            // OK and any result not listed above are labelled "OK".
            return "OK";
        }

        private void BtnHelpClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The help file is looked up next to the entry assembly. If it is missing, the
                // click is only logged.
                var path = Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), "mivenia.chm");
                if (File.Exists(path))
                {
                    Help.ShowHelp(this, path, HelpNavigator.Topic, _helpTopic);
                }
                else
                {
                    Logger.WarnFormat("mivenia helpfile '{0}' not available", path);
                }
            }
        }
    }
}
