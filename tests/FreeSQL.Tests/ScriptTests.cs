/*
 * Runs multi-statement scripts against MySQL through the Execute Script button. It checks the
 * report dialog, the commit question and the last-error view. A second test feeds characters
 * through the editor's own key handling, to check that typed Enter-separated lines still split
 * into statements and that "/" lines split the text into query blocks. The static report field is
 * shared between KeepReport's answers and the asserts.
 */
using System;
using System.Windows.Forms;
using freeSQL;
using Xunit;

namespace FreeSQL.Tests
{
    public class ScriptTests
    {
        /// <summary>
        /// Set by the dialog answer from KeepReport and read by the asserts after the click
        /// returns.
        /// </summary>
        static string report;

        static Action<Form> KeepReport()
        {
            // For frmEdit the report body is in txtValue; for any other dialog its title is kept.
            // OK then closes the dialog.
            return f => { report = f is frmEdit ? Ui.Get<TextBox>(f, "txtValue").Text : f.Text; f.DialogResult = DialogResult.OK; };
        }

        /// <summary>
        /// Both cases hold the same four statements, one ending each with ';' and one separating
        /// them with "/" lines. The last statement fails because no_table does not exist.
        /// </summary>
        [Theory]
        [InlineData("create table t_script (id int);\r\ninsert into t_script values (1);\r\nselect id from t_script;\r\nselect * from no_table;\r\n")]
        [InlineData("create table t_script (id int)\r\n/\r\ninsert into t_script values (1)\r\n/\r\nselect id from t_script\r\n/\r\nselect * from no_table\r\n/\r\n")]
        public void AScript_RunsEachStatement_ReportsThem_AndAsksToCommit(string script)
        {
            Ui.Sql("drop table if exists t_script", Ui.MyProvider, Ui.MyConnStr);
            frmSQL w = Ui.Open(Ui.MyProvider, Ui.MyConnStr);
            Ui.Get<TextBox>(w, "sqlText").Text = script;
            // The first dialog is the report and the second is the commit question, answered Yes;
            // the count of 1 then shows the insert was committed.
            Ui.Answer(KeepReport(), Ui.Reply(DialogResult.Yes));
            Ui.Click(w, "btnExecuteScript_Click");
            Assert.Contains("Command completed succesfully", report);
            Assert.Contains("1 record(s) affected", report);
            // The select is written as a text table: the header, underscores under it, the value
            // padded to the column width, a blank line and the row count.
            Assert.Contains("id \r\n__ \r\n1  \r\n\r\n1 record(s)", report);
            Assert.Contains("no_table' doesn't exist", report);
            Assert.Equal("Do you want to commit?", Ui.Shown[1]);
            Assert.Equal(1L, Ui.Sql("select count(*) from t_script", Ui.MyProvider, Ui.MyConnStr));

            Ui.Answer(KeepReport());
            Ui.Click(w, "btnShowLastError_Click");
            // The last error is expected to start with the text of the statement that failed.
            Assert.StartsWith("select * from no_table", report);
            Ui.Sql("drop table t_script", Ui.MyProvider, Ui.MyConnStr);
            Ui.Close(w);
        }

        /// <summary>
        /// Types the text into the editor through its own key handling, '\r' being Enter.
        /// </summary>
        static void Type(TextBox t, string keys)
        {
            // 0x102 carries the character in wParam, so each character passes through the
            // TextBox's own WndProc as if typed.
            foreach (char c in keys)
                Ui.Call(t, "WndProc", Message.Create(t.Handle, 0x102 /* WM_CHAR */, (IntPtr)c, IntPtr.Zero));
        }

        [Fact]
        public void TypedLines_SplitTheScriptAndTheBlocks()
        {
            Ui.Sql("drop table if exists t_script; create table t_script (id int)");
            frmSQL w = Ui.Open();
            TextBox sqlText = Ui.Get<TextBox>(w, "sqlText");
            Type(sqlText, "insert into t_script values (1);\rinsert into t_script values (2);\r");
            Ui.Answer(KeepReport(), Ui.Reply(DialogResult.Yes));
            Ui.Click(w, "btnExecuteScript_Click");
            // Splitting on the phrase and subtracting one counts its occurrences: one per typed
            // insert line, so 2.
            Assert.Equal(2, report.Split(new[] { "1 record(s) affected" }, StringSplitOptions.None).Length - 1);
            Assert.Equal(2L, Ui.Sql("select count(*) from t_script"));

            Ui.Click(w, "btnNewQuery_Click");
            // After a "/" separator, executing the query is expected to run the last block only,
            // so the grid holds column b with 2.
            Type(sqlText, "select 1 as a\r/\rselect 2 as b");
            Ui.Click(w, "btnExecuteQuery_Click");
            Assert.Equal(2, Ui.Grid(w).Rows[0]["b"]);
            Ui.Close(w);
        }
    }
}
