/*
 * Round-trips data through the Import dialog on the connection given by Ui.MyProvider and
 * Ui.MyConnStr. Files written by Export are imported into new and existing tables, and a failing
 * row must roll the whole import back. My runs a statement on that same connection to set up
 * tables and read results.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using freeSQL;
using Xunit;

namespace FreeSQL.Tests
{
    public class ImportTests
    {
        static object My(string sql)
        {
            return Ui.Sql(sql, Ui.MyProvider, Ui.MyConnStr);
        }

        static void Import(frmSQL w, string file, string table)
        {
            // The handler fills in the file and the table, presses the dialog's OK and then closes
            // it with Cancel. The import's message is read from Ui.Shown.
            Ui.Answer(f =>
            {
                Ui.Get<TextBox>(f, "txtFile").Text = file;
                Ui.Get<ComboBox>(f, "cbTable").Text = table;
                Ui.Click(f, "btnOk_Click");
                f.DialogResult = DialogResult.Cancel;
            });
            Ui.Click(w, "btnImport_Click");
        }

        [Fact]
        public void ExportedFiles_ImportIntoANewAndAnExistingTable()
        {
            My("drop table if exists t_imp, t_imp_new, t_imp_txt; " +
               "create table t_imp (id int, name varchar(20), amount numeric(10,2)); insert into t_imp values (1, 'a;\"b\"', 1.5), (2, null, 2);");
            frmSQL w = Ui.Open(Ui.MyProvider, Ui.MyConnStr);
            Ui.Get<TextBox>(w, "sqlText").Text = "select * from t_imp order by id";
            Ui.Click(w, "btnExecuteQuery_Click");
            string dir = Path.Combine(Ui.Dir, Guid.NewGuid().ToString());
            Directory.CreateDirectory(dir);
            foreach (string ext in new[] { "xml", "csv", "txt" })
            {
                Ui.Answer(Ui.PickFile(Path.Combine(dir, "t." + ext)), Ui.Reply(DialogResult.OK));
                Ui.Click(w, "btnExport_Click");
            }

            // The CSV import creates t_imp_new. The name with a semicolon and quotes survives and
            // the null name reads back as empty, so group_concat gives a;"b",.
            Import(w, Path.Combine(dir, "t.csv"), "t_imp_new");
            Assert.Equal("2 record(s) imported", Ui.Shown.Last());
            Assert.Equal("a;\"b\",", My("select group_concat(coalesce(name, '') order by id) from t_imp_new"));
            // The table tree lists the new table once its first node is expanded.
            TreeNode tables = Ui.Get<TreeView>(w, "sqlTree").Nodes[0];
            tables.Expand();
            Assert.Contains("t_imp_new", tables.Nodes.Cast<TreeNode>().Select(n => n.Text));

            Import(w, Path.Combine(dir, "t.xml"), "t_imp");
            // Importing the XML into t_imp adds its two rows to the two already there: 4 rows, and
            // id 1's amounts, 1.5 + 1.5, sum to 3.0.
            Assert.Equal(4L, My("select count(*) from t_imp"));
            Assert.Equal(3.0m, My("select sum(amount) from t_imp where id = 1"));

            Import(w, Path.Combine(dir, "t.txt"), "t_imp_txt");
            Assert.Equal(2L, My("select count(*) from t_imp_txt"));
            Ui.Close(w);
        }

        [Fact]
        public void ADatabaseError_IsShown_AndRollsTheImportBack()
        {
            My("drop table if exists t_imp_pk; create table t_imp_pk (id int primary key, name varchar(20)); insert into t_imp_pk values (2, 'two');");
            string csv = Path.Combine(Ui.Dir, Guid.NewGuid() + ".csv");
            File.WriteAllLines(csv, new[] { "\"id\";\"name\"", "\"1\";\"one\"", "\"2\";\"again\"" });
            frmSQL w = Ui.Open(Ui.MyProvider, Ui.MyConnStr);
            // Row 1 is new but row 2 clashes with the existing key 2. After the error only the
            // original row is left, so row 1 was not kept either.
            Import(w, csv, "t_imp_pk");
            Assert.Contains("Duplicate entry", Ui.Shown.Last());
            Assert.Equal(1L, My("select count(*) from t_imp_pk"));
            Ui.Close(w);
        }
    }
}
