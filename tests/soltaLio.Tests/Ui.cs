using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui.XMessageBox;
using com.mivenia.soltaLio.core;
using Xunit;

namespace com.mivenia.soltaLio.Tests
{
    /// <summary>
    /// Drives the program's forms without waiting on a modal dialog: every modal dialog that opens is handed to the
    /// next handler, which answers it; the clicks are posted, so a dialog may open the next one.
    /// </summary>
    internal static class Ui
    {
        /// <summary>
        /// The schema owner signs in with this value as both user name and password.
        /// </summary>
        public const string Seed = "mivenia";

        /// <summary>A fresh copy of the mivenia seed for the picdb stand-in, and a signed-in schema owner.</summary>
        public static void FreshDatabase()
        {
            // Each test gets its own copy, because some tests rewrite the data file; PICDB_DATA
            // names that copy.
            var data = Path.GetTempFileName();
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "picdb.dat"), data, true);
            Environment.SetEnvironmentVariable("PICDB_DATA", data);
            // This is reset first, so the Assert checks this sign-in and not one left over from a
            // previous test.
            DlgAdsManager.IsAuthenticated = false;
            DlgAdsManager.Authenticate(Seed, Seed);
            Assert.True(DlgAdsManager.IsAuthenticated);
        }

        /// <summary>A signature made on a fresh copy of the seed.</summary>
        public static string SignatureAfterFreshDatabase(string[] classic, string[] classicVisibility, string[] web, string[] webVisibility)
        {
            FreshDatabase();
            return Signature(classic, classicVisibility, web, webVisibility);
        }

        /// <summary>The signature of the ticked items, as the rights dialog makes it.</summary>
        public static string Signature(string[] classic, string[] classicVisibility, string[] web, string[] webVisibility)
        {
            // The list order is classic rights, classic visibility, web rights, web visibility;
            // both visibility lists use Core.VisibilityGroups.
            var lists = new[] { Permission.Permissions, Core.VisibilityGroups, Permission.WebPermissions, Core.VisibilityGroups }
                .Zip(new[] { classic, classicVisibility, web, webVisibility }, (items, ticked) =>
                {
                    var list = new CheckedListBox();
                    foreach (var item in items)
                    {
                        // Items missing from ticked stay unchecked; ticked names that are not
                        // items are ignored.
                        list.Items.Add(item, ticked.Contains(item));
                    }
                    return list;
                }).ToArray();
            return PermissionSignature.GetPermissionSignature(lists[0], lists[1], lists[2], lists[3]);
        }

        /// <summary>Runs the action and answers each modal dialog it opens with the next handler; returns the unanswered ones.</summary>
        public static List<string> Answer(Action action, params Action<Form>[] handlers)
        {
            var queue = new Queue<Action<Form>>(handlers);
            var handled = new HashSet<Form>();
            var unexpected = new List<string>();
            // The timer ticks only while messages are pumped, that is inside a modal dialog's loop
            // or inside Pump below.
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    // One dialog is handled per tick; the handled set keeps a dialog that stays
                    // open after its handler from being passed to the next handler.
                    var form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible && !handled.Contains(f));
                    if (form == null)
                    {
                        return;
                    }
                    handled.Add(form);
                    if (queue.Count > 0)
                    {
                        queue.Dequeue()(form);
                    }
                    else
                    {
                        unexpected.Add(form.Text + ": " + string.Join(" ", form.Controls.Cast<Control>().Select(c => c.Text)));
                        // An unexpected dialog is recorded and closed through a posted call, so
                        // the action can go on.
                        form.BeginInvoke((Action)form.Close);
                    }
                };
                timer.Start();
                action();
                // Returns once every handler has been used and no modal dialog is left; after 60
                // seconds Pump fails the test.
                Pump(() => queue.Count == 0 && !Application.OpenForms.Cast<Form>().Any(f => f.Modal && f.Visible));
            }
            return unexpected;
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            // The search takes in nested controls; Single throws when the name is missing or
            // appears twice.
            return (T)parent.Controls.Find(name, true).Single();
        }

        public static string Text(Control parent, string name)
        {
            return Find<Control>(parent, name).Text;
        }

        public static void Click(Control parent, string name)
        {
            var button = Find<Button>(parent, name);
            // The click is posted, so a modal dialog it opens does not block the tick or handler
            // that asked for the click.
            parent.BeginInvoke((Action)button.PerformClick);
        }

        public static void ClickLink(Control parent, string name)
        {
            var link = Find<LinkLabel>(parent, name);
            // OnLinkClicked is called through reflection to raise LinkClicked as a user click on
            // the first link would.
            parent.BeginInvoke((Action)(() => typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) })));
        }

        public static ToolStripItem StatusItem(Form form, string name)
        {
            // Items returns null for an unknown name.
            return form.Controls.OfType<StatusStrip>().Single().Items[name];
        }

        /// <summary>Once the condition holds (checked while messages are pumped), runs the action.</summary>
        public static void When(Func<bool> condition, Action action)
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                if (condition())
                {
                    // The timer is disposed before the action runs, so a modal loop the action
                    // opens cannot run the action a second time; if the condition never holds, the
                    // timer keeps ticking.
                    timer.Dispose();
                    action();
                }
            };
            timer.Start();
        }

        /// <summary>The directory stand-in reset to its seed.</summary>
        public static void FreshDirectory()
        {
            var folder = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            // Walks up to the folder that holds "stubs"; with no such folder, Parent becomes null
            // at the root and the loop throws.
            while (!Directory.Exists(Path.Combine(folder.FullName, "stubs")))
            {
                folder = folder.Parent;
            }
            using (var start = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("bash",
                Path.Combine(folder.FullName, "stubs", "ldap", "start")) { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                // no wait on the script's exit, which Mono in the test host may miss: it prints this line only just before it exits 0
                Assert.Contains(" is up on ", start.StandardOutput.ReadToEnd());
            }
        }

        /// <summary>An XMessageBox answered with the button of that result.</summary>
        public static Action<Form> Press(DialogResult result)
        {
            // The button name is "_btn" followed by the enum name, for example "_btnYes" for
            // DialogResult.Yes.
            return form => Click(form, "_btn" + result);
        }

        /// <summary>Ticks the items as a click on each does.</summary>
        public static void Check(Control parent, string listName, params string[] items)
        {
            var list = Find<CheckedListBox>(parent, listName);
            foreach (var item in items)
            {
                // An unknown item gives an index of -1, and SetItemChecked throws.
                list.SetItemChecked(list.Items.IndexOf(item), true);
                list.SelectedIndex = list.Items.IndexOf(item);
            }
        }

        public static object Call(object target, string method, params object[] args)
        {
            // For a Type target, the method is called as a static one with a null target.
            var type = target as Type ?? target.GetType();
            // Methods are matched by name and argument count only; two matching overloads make
            // Single throw.
            return type.GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)
                .Single(m => m.Name == method && m.GetParameters().Length == args.Length).Invoke(target is Type ? null : target, args);
        }

        public static void Pump(Func<bool> until)
        {
            var end = DateTime.Now.AddSeconds(60);
            while (!until() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            // After 60 seconds without the condition holding, the test fails here.
            Assert.True(until());
        }

        /// <summary>The main window as the program shows it after sign-in, with the domain of the directory stand-in.</summary>
        public static DlgAdsManager ShowMainWindow()
        {
            // These values are the set that CheckSettings accepts in FrameworkTests.
            DlgAdsManager.PropertiesDomain = "localhost";
            DlgAdsManager.PropertiesSignatureGroupAttribute = "info";
            DlgAdsManager.PropertiesDefaultPasswordWebuser = "Start123";
            DlgAdsManager.PropertiesSoltaLioIsMaster = false;
            DlgAdsManager.PropertiesAdIsReadOnly = false;
            DlgAdsManager.PropertiesDiagnoseLevel = "informationen";
            var window = new DlgAdsManager();
            window.Show();
            // The caption gets its domain part only once the window has finished loading.
            Pump(() => window.Text.StartsWith("mivenia ADS Manager - ["));
            return window;
        }

        /// <summary>Closes a main window without the program's confirmation and drops its static subscriptions.</summary>
        public static void Dispose(DlgAdsManager window)
        {
            window.Dispose();
            // Setting these static events to null drops every handler, including those of disposed
            // windows, which later tests would otherwise still call.
            typeof(LogManager).GetField("HealthChanged", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            typeof(LogManager).GetField("TraceEnabledChanged", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            typeof(XMessageBox).GetField("CountChanged", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            typeof(NetworkConnectionAvailability).GetField("_onlineStateChanged", BindingFlags.Instance | BindingFlags.NonPublic)
                .SetValue(NetworkConnectionAvailability.Instanz, null);
        }
    }
}
