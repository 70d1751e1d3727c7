/*
 * Checks the main window's menus against a freshly upgraded database. The first test logs in,
 * builds frmMain and walks each item of the tool strips placed directly on it, depth first. It
 * fires the Click handler of every item that has one and is not in NoScreen. It expects each
 * handler to open a modal dialog or a new MDI child, collecting exceptions and misses as failures.
 * The second test shows that the comp-off and SMS items depend on provisions stored in
 * MasterSettings before the login.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using pelteLin;
using pelteLin_Library.Data_Access_Layler;
using Tests.AttendanceScreens;
using Xunit;

namespace Tests.Attendance
{
    [Collection("Database")]
    public class MainMenuTests
    {
        // These items start the payroll program, restart at the login or arrange the open windows,
        // and Import Employee Login Details has an empty handler: they open no screen of this program.
        private static readonly string[] NoScreen = { "Log Off", "Payroll", "Title Horizontal", "Title Vertical", "Arrange Icon", "Cascade .", "Close All .", "Import Employee Login Details" };

        /// <summary>
        /// Pre-order walk: a menu item is yielded before its drop-down children, and only
        /// ToolStripMenuItem entries are descended into.
        /// </summary>
        private static IEnumerable<ToolStripItem> Items(ToolStripItemCollection items)
        {
            foreach (ToolStripItem item in items)
            {
                yield return item;
                if (item is ToolStripMenuItem menu)
                {
                    foreach (ToolStripItem child in Items(menu.DropDownItems))
                    {
                        yield return child;
                    }
                }
            }
        }

        /// <summary>
        /// Reads the protected Events list through reflection and looks up the Click key under
        /// either static field name, so whichever one the runtime's ToolStripItem declares is
        /// found. Items with no Click handler, such as plain parent menus, return false and are
        /// skipped.
        /// </summary>
        private static bool HasClickHandler(ToolStripItem item)
        {
            EventHandlerList events = (EventHandlerList)typeof(Component).GetProperty("Events", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(item);
            return typeof(ToolStripItem).GetFields(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)
                .Where(f => f.Name == "EventClick" || f.Name == "ClickEvent")
                .Any(f => events[f.GetValue(null)] != null);
        }

        [Fact]
        public void EveryMenuItemAndToolBarButtonOpensItsScreen()
        {
            LoginTests.LogIn("smart", "smart", out frmLogin login);
            frmMain main = new frmMain();
            main.Show();
            List<string> failures = new List<string>();
            // Exceptions thrown in the message loop, for example inside a dialog's modal loop,
            // reach Application.ThreadException instead of the test, so they are recorded as
            // failures here.
            ThreadExceptionEventHandler onThreadException = (sender, e) => failures.Add(e.Exception.ToString());
            Application.ThreadException += onThreadException;
            // PerformClick ignores disabled or hidden items, so the protected OnClick is called
            // directly instead.
            MethodInfo onClick = typeof(ToolStripItem).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic);
            int count = 0;
            try
            {
                // The item list is copied before any click, so handlers that change the strips
                // cannot disturb the walk.
                foreach (ToolStripItem item in main.Controls.OfType<ToolStrip>().SelectMany(strip => Items(strip.Items)).ToList())
                {
                    if (!HasClickHandler(item) || NoScreen.Contains(item.Text))
                    {
                        continue;
                    }
                    // Counts only the items actually fired; the total is pinned to 164, so a menu
                    // item added or removed shows up as a failure.
                    count++;
                    // Snapshot of the MDI children, so only windows opened by this item count as
                    // its screen.
                    List<Form> before = main.MdiChildren.ToList();
                    // A fresh watcher per item closes the modal dialogs the handler opens and
                    // keeps them in Forms. Message boxes go to Messages and do not count as a
                    // screen.
                    using (Dialogs dialogs = new Dialogs())
                    {
                        try
                        {
                            // Hidden items too: the handler wired to the item runs as a click runs it.
                            onClick.Invoke(item, new object[] { EventArgs.Empty });
                        }
                        catch (TargetInvocationException ex)
                        {
                            // The handler's own exception is the InnerException of the reflection
                            // wrapper.
                            failures.Add(item.Text + ": " + ex.InnerException);
                        }
                        List<Form> opened = dialogs.Forms.Concat(main.MdiChildren.Except(before)).ToList();
                        if (opened.Count == 0)
                        {
                            failures.Add(item.Text + ": no screen opened");
                        }
                        // Closing the new MDI children returns the main window to the same state
                        // before the next item; modal dialogs were already closed by the watcher.
                        foreach (Form child in main.MdiChildren.Except(before))
                        {
                            child.Close();
                        }
                    }
                }
            }
            finally
            {
                // The event is static, so it is unhooked here to keep later tests from adding to
                // this list.
                Application.ThreadException -= onThreadException;
                main.Hide();
            }

            // Joins every failure into one message, so a single run reports all broken items at
            // once.
            Assert.True(failures.Count == 0, string.Join("\n----\n", failures));
            Assert.Equal(164, count);
        }

        [Fact]
        public void CompOffAndSMSItemsAreShownOnlyWhenTheirProvisionsAreStoredBeforeTheLogin()
        {
            LoginTests.LogIn("smart", "smart", out frmLogin login);
            // The upgrade leaves the provisions 0; Log Off, set them, and a new login.
            frmMain without = new frmMain();
            without.Show();
            without.Hide();
            new SettingsDAL().ExecuteNonQuery("update MasterSettings set CompOffprovision=1, SMSprovision=1");
            // A second login on the same database, without making a new one, so it reads the
            // provisions just written.
            LoginTests.LogIn("smart", "smart", out login, false);
            frmMain with = new frmMain();
            with.Show();
            ToolStripMenuItem item = Screens.Field<ToolStripMenuItem>(with, "employeeCompOffEntriesToolStripMenuItem");
            // Clicking the item proves more than visibility: the Single check below needs its
            // handler to have opened the comp-off entries screen as the only MDI child.
            item.PerformClick();
            with.Hide();

            Assert.False(Screens.Field<ToolStripMenuItem>(without, "employeeCompOffEntriesToolStripMenuItem").Available);
            Assert.False(Screens.Field<ToolStripMenuItem>(without, "textSMSSettingsToolStripMenuItem").Available);
            Assert.True(item.Available);
            Assert.True(Screens.Field<ToolStripMenuItem>(with, "textSMSSettingsToolStripMenuItem").Available);
            Assert.IsType<frmEmployeeCompOffEntries>(with.MdiChildren.Single());
        }
    }
}
