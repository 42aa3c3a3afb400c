/*
 * Exercises the editor window frmSQL through its private handlers: opening, saving and starting
 * queries, find and replace, the query history, the help and update commands and the about box. It
 * also covers two parts of the connection dialog and the freelib registry search. Dialogs are
 * answered by handlers given to Ui.Answer before the click that opens them; each handler sets
 * fields and a DialogResult on the form it receives. The help test starts a local python3 web
 * server as the program's web site and stops it in a finally block before checking the offline
 * case.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using freeSQL;
using Microsoft.Win32;
using velrolor;
using Xunit;

namespace FreeSQL.Tests
{
    public class EditorTests
    {
        static TextBox Text(frmSQL w)
        {
            return Ui.Get<TextBox>(w, "sqlText");
        }

        /// <summary>
        /// Builds a handler for the find/replace dialog: it fills the search text, the replacement
        /// and the match-case box, then closes with OK.
        /// </summary>
        static Action<Form> Find(string find, string replace, bool matchCase)
        {
            return f =>
            {
                Ui.Get<TextBox>(f, "txtFind").Text = find;
                Ui.Get<TextBox>(f, "txtReplace").Text = replace;
                Ui.Get<CheckBox>(f, "checkMatch").Checked = matchCase;
                f.DialogResult = DialogResult.OK;
            };
        }

        /// <summary>
        /// The web-site stand-in as the README starts it, serving dir.
        /// </summary>
        static Process WebSite(string dir)
        {
            // Polls the port up to 100 times, 100 ms apart (about ten seconds at most), until a
            // TCP connect succeeds. The process is returned even if it never answered.
            Process p = Process.Start(new ProcessStartInfo("python3", "-m http.server 8765 --bind 127.0.0.1 --directory \"" + dir + "\"") { UseShellExecute = false });
            for (int i = 0; i < 100; i++)
            {
                try { new TcpClient("127.0.0.1", 8765).Close(); break; }
                catch (SocketException) { Thread.Sleep(100); }
            }
            return p;
        }

        [Fact]
        public void NewOpenAndSave_AskBeforeDropping_LoadAndWriteTheText()
        {
            // A unique file name in Ui.Dir keeps runs from reading each other's files.
            string fn = Path.Combine(Ui.Dir, Guid.NewGuid() + ".sql");
            File.WriteAllText(fn, "select 1");
            frmSQL w = Ui.Open();
            Ui.Answer(Ui.PickFile(fn));
            Ui.Click(w, "btnOpenQuery_Click");
            Assert.Equal("select 1", Text(w).Text);
            Assert.Equal("FreeSQL - " + fn, w.Text);

            Text(w).Text = "select 2";
            // Setting the modified flag directly makes New ask first. No keeps the text; Yes,
            // further down, clears it and resets the title to plain FreeSQL.
            Ui.Get<bool[]>(w, "modifiedSqlText")[0] = true;
            Ui.Answer(Ui.Reply(DialogResult.No));
            Ui.Click(w, "btnNewQuery_Click");
            Assert.Equal("select 2", Text(w).Text);

            string saved = Path.Combine(Ui.Dir, Guid.NewGuid() + ".sql");
            // Save asks for its file through the same picker that Open uses.
            Ui.Answer(Ui.PickFile(saved));
            Ui.Click(w, "btnSaveQuery_Click");
            Assert.Equal("select 2", File.ReadAllText(saved));

            Ui.Answer(Ui.Reply(DialogResult.Yes));
            Ui.Click(w, "btnNewQuery_Click");
            Assert.Equal("", Text(w).Text);
            Assert.Equal("FreeSQL", w.Text);
            Ui.Close(w);
        }

        [Fact]
        public void FindFindNextAndReplace_WorkOnTheEditor_CancelDoesNothing()
        {
            frmSQL w = Ui.Open();
            // In this text, 'from' sits at 9, 'FROM' at 27 and 'from' at 33. Case-sensitive FROM
            // finds 27; case-insensitive from finds 9, Find Next moves to 27 and then 33, and one
            // more reports No match found.
            Text(w).Text = "select a from t where a = 'FROM' from";
            Ui.Answer(Find("FROM", "", true));
            Ui.Click(w, "btnFind_Click");
            Assert.Equal(27, Text(w).SelectionStart);
            Ui.Answer(Find("from", "", false));
            Ui.Click(w, "btnFind_Click");
            Assert.Equal(9, Text(w).SelectionStart);
            Ui.Click(w, "btnFindNext_Click");
            Assert.Equal(27, Text(w).SelectionStart);
            Ui.Click(w, "btnFindNext_Click");
            Ui.Click(w, "btnFindNext_Click");
            Assert.Equal("No match found", Ui.Shown.Last());

            // Case-sensitive 'a' occurs only at 7 and 22, so both become 'aa'. The later Cancel
            // leaves the text unchanged even though a search text was set.
            Ui.Answer(Find("a", "aa", true));
            Ui.Click(w, "btnReplace_Click");
            Assert.Equal("select aa from t where aa = 'FROM' from", Text(w).Text);
            Ui.Answer(f => { Ui.Get<TextBox>(f, "txtFind").Text = "t"; f.DialogResult = DialogResult.Cancel; });
            Ui.Click(w, "btnReplace_Click");
            Assert.Equal("select aa from t where aa = 'FROM' from", Text(w).Text);
            Ui.Close(w);
        }

        [Fact]
        public void History_ListsTypedQueries_AndPutsTheChosenOneIntoTheEditor()
        {
            // The history file is removed so that only this test's two queries are listed.
            string hst = Environment.GetEnvironmentVariable("APPDATA") + "/FreeSql/freeSQL.hst";
            if (File.Exists(hst)) File.Delete(hst);
            frmSQL w = Ui.Open();
            foreach (string q in new[] { "select 1 as a\r\n  from pg_database", "select 2 as b" })
            {
                Text(w).Text = q;
                // The modified flag is set before each run, as in the history-file test, so that
                // Execute records the query.
                Ui.Get<bool[]>(w, "modifiedSqlText")[0] = true;
                Ui.Click(w, "btnExecuteQuery_Click");
            }
            Text(w).Text = "";
            string[] listed = null;
            // The list shows the newest query first, so index 1 is the older two-line query.
            // Pressing F4 puts the chosen entry into the editor just as the History button does.
            Ui.Answer(f => { Ui.Get<ListBox>(f, "lstHistory").SelectedIndex = 1; Ui.Click(f, "btnOk_Click"); });
            Ui.Answer();
            Ui.Call(w, "frmSQL_KeyUp", w, new KeyEventArgs(Keys.F4));
            Assert.Equal("select 1 as a\r\n  from pg_database", Text(w).Text);
            // Cancel closes the list without replacing the editor text.
            Ui.Answer(f => { listed = Ui.Get<ListBox>(f, "lstHistory").Items.Cast<string>().ToArray(); f.DialogResult = DialogResult.Cancel; });
            Ui.Click(w, "btnHistory_Click");
            Assert.Equal(new[] { "select 2 as b", "select 1 as a\r\n  from pg_database" }, listed);
            Assert.Equal("select 1 as a\r\n  from pg_database", Text(w).Text);
            Ui.Close(w);
        }

        [Fact]
        public void HelpWebSiteAndUpdates_UseTheWebSiteStandIn()
        {
            string dir = Path.Combine(Ui.Dir, Guid.NewGuid().ToString());
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "version.txt"), typeof(frmSQL).Assembly.GetName().Version + "\n");
            frmSQL w = Ui.Open();
            Process site = WebSite(dir);
            try
            {
                // Ui.Opened collects the addresses the program opens. It is deleted first, and the
                // pause lets both opens arrive; the lines are sorted so the check does not depend
                // on their order.
                File.Delete(Ui.Opened);
                Ui.Click(w, "btnHelp_Click");
                Ui.Click(w, "btnHelpWWW_Click");
                Thread.Sleep(500);
                Assert.Equal(new[] { "http://127.0.0.1:8765/", "http://127.0.0.1:8765/help.html" }, File.ReadAllLines(Ui.Opened).OrderBy(l => l));
                Ui.Click(w, "btnHelpCheckUpdate_Click");
                Assert.StartsWith("You have already installed the latest version", Ui.Shown.Last());
                File.WriteAllText(Path.Combine(dir, "version.txt"), "99.0.0.0\n");
                Ui.Click(w, "btnHelpCheckUpdate_Click");
                Assert.StartsWith("A new version of", Ui.Shown.Last());
            }
            finally
            {
                site.Kill();
                site.WaitForExit();
            }
            // With the server stopped, the check must report that it cannot connect.
            Ui.Click(w, "btnHelpCheckUpdate_Click");
            Assert.StartsWith("Unable to connect", Ui.Shown.Last());
            Ui.Close(w);
        }

        [Fact]
        public void About_ShowsTheProgramsNameAndVersion()
        {
            frmSQL w = Ui.Open();
            string text = null;
            Ui.Answer(f => { text = Ui.Get<Label>(f, "lblProduct").Text; f.DialogResult = DialogResult.OK; });
            Ui.Click(w, "btnHelpAbout_Click");
            // The label holds the name and the version on two lines joined by CRLF.
            Assert.Equal("FreeSQL\r\nVersion 1.0.0", text);
            Ui.Close(w);
        }

        [Fact]
        public void AccessBrowse_PutsTheChosenFile_AndTheOracleListStaysEmpty()
        {
            string mdb = Path.Combine(Ui.Dir, Guid.NewGuid() + ".mdb");
            // An empty file is enough, since only the chosen path is checked.
            File.WriteAllText(mdb, "");
            Ui.Reset();
            frmConnect c = new frmConnect(new velrolor7());
            c.Show();
            Ui.Get<TabControl>(c, "tabControl1").SelectedIndex = 0;
            ComboBox database = Ui.Get<ComboBox>(c, "database");
            Ui.Get<ComboBox>(c, "dbtype").SelectedIndex = 0;
            // For entry 0 the database list holds only Browse..., and selecting it opens the file
            // picker and puts the chosen path in the box.
            Ui.Call(c, "database_DropDown", c, EventArgs.Empty);
            Assert.Equal(new object[] { "Browse..." }, database.Items.Cast<object>());
            Ui.Answer(Ui.PickFile(mdb));
            database.SelectedIndex = 0;
            Assert.Equal(mdb, database.Text);

            // With entry 3, the server drop-down adds no items.
            Ui.Get<ComboBox>(c, "dbtype").SelectedIndex = 3;
            Ui.Call(c, "server_DropDown", c, EventArgs.Empty);
            Assert.Empty(Ui.Get<ComboBox>(c, "server").Items);
            c.Dispose();
        }

        [Fact]
        public void FindRegKey_SearchesTheSubkeys()
        {
            // FindRegKey finds ORACLE_HOME two levels below the key it is given, under
            // KEY_A\HOME1. It returns an empty value both for a missing name and for a missing
            // start key.
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\FreeSQLTest", false);
            RegistryKey k = Registry.CurrentUser.CreateSubKey(@"Software\FreeSQLTest\KEY_A\HOME1");
            k.SetValue("ORACLE_HOME", "/opt/oracle");
            freelib fl = new freelib();
            Assert.Equal("/opt/oracle", fl.FindRegKey(Registry.CurrentUser, @"Software\FreeSQLTest", "ORACLE_HOME").ToString());
            Assert.Equal("", fl.FindRegKey(Registry.CurrentUser, @"Software\FreeSQLTest", "NONE").ToString());
            Assert.Equal("", fl.FindRegKey(Registry.CurrentUser, @"Software\NoSuchKey", "ORACLE_HOME").ToString());
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\FreeSQLTest");
        }
    }
}
