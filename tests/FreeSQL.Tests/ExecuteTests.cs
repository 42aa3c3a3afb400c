/*
 * Runs statements through frmSQL's Execute button against the default database. Results are
 * checked through the message list, the status text, the result grid, the history file and direct
 * queries made with Ui.Sql. The mode argument of Ui.Open switches between -plus, which allows
 * changes, and the empty string, the query-only mode in which anything but select is refused.
 */
using System;
using System.IO;
using System.Windows.Forms;
using freeSQL;
using Xunit;

namespace FreeSQL.Tests
{
    public class ExecuteTests
    {
        /// <summary>
        /// Defaults to -plus; passing "" opens the window in query-only mode.
        /// </summary>
        static frmSQL OpenWith(string text, string mode = "-plus")
        {
            frmSQL w = Ui.Open(mode: mode);
            Ui.Get<TextBox>(w, "sqlText").Text = text;
            return w;
        }

        static void Run(frmSQL w, string text)
        {
            Ui.Get<TextBox>(w, "sqlText").Text = text;
            Ui.Click(w, "btnExecuteQuery_Click");
        }

        [Fact]
        public void QueryOnlyMode_RefusesAnythingButSelect()
        {
            frmSQL w = OpenWith("create table t_refused (id int)", "");
            Ui.Click(w, "btnExecuteQuery_Click");
            Assert.Contains("query-only mode", Ui.Shown[0]);
            // to_regclass returns null for a table that does not exist, so DBNull shows the create
            // never ran.
            Assert.Equal(DBNull.Value, Ui.Sql("select to_regclass('t_refused')"));
            Ui.Close(w);
        }

        [Fact]
        public void DdlReportsSuccess_AndDmlAsksToCommit()
        {
            Ui.Sql("drop table if exists t_dml");
            frmSQL w = Ui.Open();
            Run(w, "create table t_dml (id int primary key, name varchar(20))");
            Assert.Equal("Command completed successfully", Ui.Status(w));

            // Answering No to the commit question means the row is not kept, so the count stays 0
            // and the same key 1 can be inserted again below.
            Ui.Answer(Ui.Reply(DialogResult.No));
            Run(w, "insert into t_dml values (1, 'one')");
            Assert.StartsWith("1 record(s) affected", Ui.Shown[0]);
            Assert.Equal(0L, Ui.Sql("select count(*) from t_dml"));

            Ui.Answer(Ui.Reply(DialogResult.Yes));
            // A trailing line holding only / is accepted as the end of the statement.
            Run(w, "insert into t_dml values (1, 'one')\r\n/\r\n");
            Assert.Equal(1L, Ui.Sql("select count(*) from t_dml"));
            Assert.Equal("1 record(s) affected", Ui.Status(w));

            Run(w, "drop table t_dml");
            Assert.Equal("Command completed successfully", Ui.Status(w));
            Ui.Close(w);
        }

        [Fact]
        public void AnSqlError_IsShown_AndTheStatusFallsBackToReady()
        {
            frmSQL w = Ui.Open();
            Run(w, "select * from no_such_table");
            Assert.Contains("no_such_table", Ui.Shown[0]);
            Assert.Equal("Ready", Ui.Status(w));
            // An error from a statement that changes data is also shown as a message.
            Run(w, "update no_such_table set a = 1");
            Assert.Contains("no_such_table", Ui.Shown[1]);
            Ui.Close(w);
        }

        [Fact]
        public void NamedParameters_AreAskedFor_AndRunWithTheirTypedValues()
        {
            frmSQL w = Ui.Open();
            // Ui.Press fills the parameter grid and presses its OK button. Row 0 is :n, set to
            // Int64 41 so that :n + 1 returns 42; row 1 is :s, with a quote in its value.
            Ui.Answer(Ui.Press("btnOk_Click", f =>
            {
                DataGridView g = Ui.Get<DataGridView>(f, "grid");
                g.Rows[0].Cells[1].Value = "Int64"; g.Rows[0].Cells[2].Value = "41";
                g.Rows[1].Cells[2].Value = "it's";
            }));
            Run(w, "select :n + 1 as n, :s as s, ':n' as q, now()::date as d");
            Assert.Equal("Parameters", Ui.Shown[0]);
            Assert.Equal(42L, Ui.Grid(w).Rows[0]["n"]);
            Assert.Equal("it's", Ui.Grid(w).Rows[0]["s"]);

            // Cancelling the parameter dialog runs nothing and leaves no result table.
            Ui.Answer(Ui.Reply(DialogResult.Cancel));
            Run(w, "select :n as n");
            Assert.Null(Ui.Grid(w));
            Ui.Close(w);
        }

        [Fact]
        public void TypedQueries_GoToTheHistoryFile()
        {
            string hst = Environment.GetEnvironmentVariable("APPDATA") + "/FreeSql/freeSQL.hst";
            if (File.Exists(hst)) File.Delete(hst);
            frmSQL w = Ui.Open();
            Ui.Get<bool[]>(w, "modifiedSqlText")[0] = true;
            Run(w, "select 2 as two\r\n  from pg_database");
            Assert.Equal("select 2 as two\u0001  from pg_database", File.ReadAllText(hst).TrimEnd());
            Ui.Close(w);
        }

        [Fact]
        public void ExportQuery_WritesTheRowsTabSeparated_NotToTheGrid()
        {
            string fn = Path.Combine(Ui.Dir, Guid.NewGuid() + ".txt");
            frmSQL w = Ui.Open();
            Ui.Get<TextBox>(w, "sqlText").Text = "select 1 as a, 'x' as b union all select 2, null order by 1";
            Ui.Answer(Ui.PickFile(fn));
            Ui.Click(w, "btnExportQuery_Click");
            // Each value is followed by a tab and null is written as nothing, so the rows read
            // 1\tx\t and 2\t\t; the grid stays empty.
            Assert.Equal(new[] { "1\tx\t", "2\t\t" }, File.ReadAllLines(fn));
            Assert.Equal(0, Ui.Get<DataGridView>(w, "sqlGrid").Rows.Count);
            Ui.Close(w);
        }
    }
}
