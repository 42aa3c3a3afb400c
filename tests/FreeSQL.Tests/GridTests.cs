/*
 * Checks editing in frmSQL's result grid against the default database. Each test recreates table
 * t_grid through Browse and runs a select into the grid. It then changes rows through the grid,
 * the binding navigator or the window's handlers, and commits. Commit answers Yes to the save
 * question, so in the tests that read Ui.Shown by index its first entry is that question and any
 * error follows it. Results are read back with Ui.Sql, with Ui.Grid, whose rows are indexed by
 * column name, and with the sqlGrid control for what is shown.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using freeSQL;
using Xunit;

namespace FreeSQL.Tests
{
    public class GridTests
    {
        /// <summary>
        /// The drop runs before the create in one batch, so each test starts with a fresh t_grid;
        /// mode is passed on to Ui.Open.
        /// </summary>
        static frmSQL Browse(string create, string select, string mode = "-plus")
        {
            Ui.Sql("drop table if exists t_grid; " + create);
            frmSQL w = Ui.Open(mode: mode);
            Ui.Get<TextBox>(w, "sqlText").Text = select;
            Ui.Click(w, "btnExecuteQuery_Click");
            return w;
        }

        static frmSQL KeyTable(string mode = "-plus")
        {
            // Two keyed rows with an empty bytea column, shared by the edit, blob and case tests.
            return Browse("create table t_grid (id int primary key, name varchar(20), data bytea); insert into t_grid values (1, 'one', null), (2, 'two', null);",
                "select * from t_grid order by id", mode);
        }

        static void Commit(frmSQL w)
        {
            // Yes answers the save question that Commit asks before writing.
            Ui.Answer(Ui.Reply(DialogResult.Yes));
            Ui.Click(w, "btnCommit_Click");
        }

        static DataGridView Grid(frmSQL w)
        {
            return Ui.Get<DataGridView>(w, "sqlGrid");
        }

        [Fact]
        public void EditsAddsAndDeletes_ReachTheTableOnCommit()
        {
            frmSQL w = KeyTable();
            DataGridView g = Grid(w);
            g.CurrentCell = g.Rows[0].Cells[1];
            // Deleting row 0 removes id 1, so row 0 is then id 2 and gets renamed. The added row
            // becomes id 3, which gives 2:second,3:three.
            Ui.Get<ToolStripButton>(w, "bindingNavigatorDeleteItem").PerformClick();
            g.CurrentCell = g.Rows[0].Cells[1];
            g.CurrentCell.Value = "second";
            // Add, then the new row's cells (Mono's grid stays on the current row after Add); the
            // row is still being added when Commit is pressed.
            Ui.Get<ToolStripButton>(w, "bindingNavigatorAddNewItem").PerformClick();
            g.CurrentCell = g.Rows[1].Cells[0];
            g.CurrentCell.Value = 3;
            g.CurrentCell = g.Rows[1].Cells[1];
            g.CurrentCell.Value = "three";
            Commit(w);
            // Only the save question is shown, so no row failed.
            Assert.Equal(new[] { "Are you sure you want to save all pending changes?" }, Ui.Shown);
            Assert.Equal("2:second,3:three", Ui.Sql("select string_agg(id || ':' || name, ',' order by id) from t_grid"));
            Ui.Close(w);
        }

        [Fact]
        public void ARefusedRow_KeepsItsError_AndShowErrorShowsIt()
        {
            frmSQL w = KeyTable();
            Grid(w).CurrentCell = Grid(w).Rows[0].Cells[0];
            // Duplicating copies row 0 into row 1 with the same key 1, which the database refuses
            // on commit.
            Ui.Click(w, "bindingNavigatorDupRecItem_Click");
            Grid(w).EndEdit();
            Assert.Equal(new object[] { 1, "one", DBNull.Value }, Ui.Grid(w).Rows[1].ItemArray);
            Commit(w);
            // Shown[0] is the save question. The refused row stays in the grid with its error,
            // which Show Error then displays.
            Assert.Equal("There are rows with error that cannot be saved.", Ui.Shown[1]);
            Grid(w).CurrentCell = Grid(w).Rows[1].Cells[0];
            Ui.Click(w, "btnShowError_Click");
            Assert.Contains("duplicate key", Ui.Shown[2]);
            Ui.Close(w);
        }

        [Fact]
        public void ATemporaryKey_LetsAKeylessTableCommit()
        {
            frmSQL w = Browse("create table t_grid (code varchar(5), name varchar(20)); insert into t_grid values ('a', 'x'), ('b', 'y');",
                "select * from t_grid order by code");
            // Without a key the update cannot be written. Selecting a cell in code and pressing
            // the key button makes code the temporary key, so the second commit succeeds.
            Ui.Grid(w).Rows[1]["name"] = "z";
            Commit(w);
            Assert.Equal("There are rows with error that cannot be saved.", Ui.Shown[1]);

            Grid(w).ClearSelection();
            Grid(w).Rows[0].Cells[0].Selected = true;
            Ui.Click(w, "bindingNavigatorKeyItem_Click");
            Assert.Equal("Temporary primary key is now code", Ui.Shown[2]);
            Commit(w);
            Assert.Equal("x,z", Ui.Sql("select string_agg(name, ',' order by code) from t_grid"));
            Ui.Close(w);
        }

        [Fact]
        public void AfterABlobQuery_TheGridShowsOnlyTheNextTablesColumnsAndRows()
        {
            // The first query has a bytea column; the second must show only code and name with
            // their three rows, not columns left over from the first.
            frmSQL w = Browse("drop table if exists t_nokey; create table t_grid (id int primary key, name text, data bytea); insert into t_grid values (1, 'a', null), (2, 'b', '\\x01'), (3, 'c', null);" +
                " create table t_nokey (code text, name text); insert into t_nokey values ('a', 'x'), ('b', 'y'), ('c', 'z');", "select * from t_grid order by id");
            Assert.Equal("id,name,data", string.Join(",", Grid(w).Columns.Cast<DataGridViewColumn>().Select(c => c.Name)));
            Ui.Get<TextBox>(w, "sqlText").Text = "select * from t_nokey order by code";
            Ui.Click(w, "btnExecuteQuery_Click");
            Assert.Equal("code,name", string.Join(",", Grid(w).Columns.Cast<DataGridViewColumn>().Select(c => c.Name)));
            Assert.Equal(3, Ui.Grid(w).Rows.Count);
            Grid(w).ClearSelection();
            Grid(w).Rows[0].Cells[0].Selected = true;
            Ui.Click(w, "bindingNavigatorKeyItem_Click");
            // Row 1 is code b, so its name becomes changed. coalesce turns any null name into NULL
            // so that a lost value would show in the result.
            Grid(w).Rows[1].Cells[1].Value = "changed";
            Commit(w);
            Assert.Equal("x,changed,z", Ui.Sql("select string_agg(coalesce(name, 'NULL'), ',' order by code) from t_nokey"));

            // New and a pane switch unbind the grid as well; the BLOB pane shows its own columns again.
            Ui.Get<TextBox>(w, "sqlText").Text = "select * from t_grid order by id";
            Ui.Click(w, "btnExecuteQuery_Click");
            // Pane 2 leaves the grid without columns. Back on pane 1, row 1's data is the one byte
            // from the '\\x01' literal.
            Ui.Click(w, "btnPane2_Click");
            Assert.Empty(Grid(w).Columns);
            Ui.Click(w, "btnPane1_Click");
            Assert.Equal(new byte[] { 1 }, Grid(w).Rows[1].Cells["data"].Value);
            Ui.Click(w, "btnNewQuery_Click");
            Assert.Empty(Grid(w).Columns);
            Ui.Close(w);
        }

        [Fact]
        public void CaseButtons_ChangeTheCurrentCell()
        {
            frmSQL w = KeyTable();
            Grid(w).CurrentCell = Grid(w).Rows[0].Cells[1];
            // Upper and lower case act on the current cell's text in place.
            Ui.Click(w, "btnUpperCase_Click");
            Assert.Equal("ONE", Grid(w).CurrentCell.Value);
            Ui.Click(w, "btnLowerCase_Click");
            Assert.Equal("one", Grid(w).CurrentCell.Value);
            Ui.Close(w);
        }

        [Fact]
        public void TheCellEditor_WritesBackOnOkOnly_AndOnlyShowsInQueryOnlyMode()
        {
            frmSQL w = KeyTable();
            Grid(w).CurrentCell = Grid(w).Rows[0].Cells[1];
            // The handler presses the editor's OK and sets DialogResult; only OK writes the value
            // back, and Cancel keeps "edited".
            Ui.Answer(f => { Ui.Get<TextBox>(f, "txtValue").Text = "edited"; Ui.Click(f, "btnOk_Click"); f.DialogResult = DialogResult.OK; });
            Ui.Click(w, "btnEdit_Click");
            Assert.Equal("edited", Grid(w).CurrentCell.Value);
            Ui.Answer(f => { Ui.Get<TextBox>(f, "txtValue").Text = "dropped"; f.DialogResult = DialogResult.Cancel; });
            Ui.Click(w, "btnEdit_Click");
            Assert.Equal("edited", Grid(w).CurrentCell.Value);
            Ui.Close(w);

            // "" opens query-only mode: the editor's text box is read-only and OK leaves the cell
            // as it was.
            w = KeyTable("");
            Grid(w).CurrentCell = Grid(w).Rows[0].Cells[1];
            bool readOnly = false;
            Ui.Answer(f => { readOnly = Ui.Get<TextBox>(f, "txtValue").ReadOnly; f.DialogResult = DialogResult.OK; });
            Ui.Click(w, "btnEdit_Click");
            Assert.True(readOnly);
            Assert.Equal("one", Grid(w).CurrentCell.Value);
            Ui.Close(w);
        }

        [Fact]
        public void EditModeAndSize_Toggle()
        {
            frmSQL w = KeyTable();
            // The button is checked first, so its click handler sees the checked state.
            Ui.Get<ToolStripButton>(w, "btnEditMode").Checked = true;
            Ui.Click(w, "btnEditMode_Click");
            Assert.Equal(DataGridViewEditMode.EditOnEnter, Grid(w).EditMode);
            // Two clicks from the starting value end on ColumnHeader.
            Ui.Click(w, "btnSize_Click");
            Ui.Click(w, "btnSize_Click");
            Assert.Equal(DataGridViewAutoSizeColumnsMode.ColumnHeader, Ui.Get<DataGridViewAutoSizeColumnsMode>(w, "optGridSize"));
            Ui.Close(w);
        }

        [Fact]
        public void ABlobCell_LoadsSavesClearsAndViews()
        {
            // Not named .png: Mono's file dialog makes thumbnails of image files on a thread that
            // can deadlock the dialog as it closes.
            string image = Path.Combine(Ui.Dir, Guid.NewGuid() + ".blob");
            string saved = Path.Combine(Ui.Dir, Guid.NewGuid() + ".bin");
            // A 4 by 3 PNG gives a known image size for the viewer and known bytes for the load
            // and save round trip.
            new Bitmap(4, 3).Save(image, System.Drawing.Imaging.ImageFormat.Png);
            frmSQL w = KeyTable();
            Assert.Equal(3, Grid(w).Columns.Count);
            Grid(w).CurrentCell = Grid(w).Rows[0].Cells[2];
            Ui.Answer(Ui.PickFile(image));
            Ui.Click(w, "blobMenuLoad_Click");
            Assert.Equal(File.ReadAllBytes(image), (byte[])Grid(w).CurrentCell.Value);

            Ui.Answer(Ui.PickFile(saved));
            Ui.Click(w, "blobMenuSave_Click");
            Assert.Equal(File.ReadAllBytes(image), File.ReadAllBytes(saved));

            Size shown = Size.Empty;
            Ui.Answer(f => { shown = Ui.Get<PictureBox>(f, "pictureBox1").Image.Size; f.DialogResult = DialogResult.OK; });
            Ui.Click(w, "blobMenuViewImage_Click");
            Assert.Equal(new Size(4, 3), shown);

            // View PDF writes the cell to freesql.pdf in the temp folder and opens it. Ui.Opened
            // is polled up to 50 times, 100 ms apart, for the opened path.
            string pdf = Path.Combine(Path.GetTempPath(), "freesql.pdf");
            File.Delete(Ui.Opened);
            Ui.Click(w, "blobMenuViewPDF_Click");
            Assert.Equal(File.ReadAllBytes(image), File.ReadAllBytes(pdf));
            for (int i = 0; i < 50 && !File.Exists(Ui.Opened); i++)
                System.Threading.Thread.Sleep(100);
            Assert.Equal(new[] { pdf }, File.ReadAllLines(Ui.Opened));

            // Three bytes are not an image, so the viewer reports the error; Clear then sets the
            // cell to DBNull.
            Grid(w).CurrentCell.Value = new byte[] { 1, 2, 3 };
            Ui.Click(w, "blobMenuViewImage_Click");
            Assert.Equal("Not a valid image", Ui.Shown.Last());
            Ui.Click(w, "blobMenuClear_Click");
            Assert.Equal(DBNull.Value, Grid(w).CurrentCell.Value);
            Ui.Close(w);
        }

        [Fact]
        public void Export_WritesEachFormat_AndRefusesAnEmptyGrid()
        {
            // The names hold double quotes and a single quote, and row 2's timestamp is null, so
            // quoting and null output are checked in each format.
            frmSQL w = Browse("create table t_grid (id int, name varchar(20), born timestamp); insert into t_grid values (1, 'say \"hi\"', '2024-05-06 07:08:09'), (2, 'it''s', null);",
                "select * from t_grid order by id");
            string dir = Path.Combine(Ui.Dir, Guid.NewGuid().ToString());
            Directory.CreateDirectory(dir);
            foreach (string ext in new[] { "xml", "csv", "txt", "dat", "sql" })
            {
                // Each pass picks a file and then answers OK to the message that follows the
                // export.
                Ui.Answer(Ui.PickFile(Path.Combine(dir, "my-data 2." + ext)), Ui.Reply(DialogResult.OK));
                Ui.Click(w, "btnExport_Click");
            }
            string[] csv = File.ReadAllLines(Path.Combine(dir, "my-data 2.csv"));
            // In CSV, every field is quoted, fields are separated by semicolons and inner quotes
            // are doubled.
            Assert.Equal("\"id\";\"name\";\"born\"", csv[0]);
            Assert.StartsWith("\"1\";\"say \"\"hi\"\"\";\"", csv[1]);
            Assert.StartsWith("id\tname\tborn\t", File.ReadAllLines(Path.Combine(dir, "my-data 2.txt"))[0]);
            Assert.StartsWith("1say \"hi\"", File.ReadAllLines(Path.Combine(dir, "my-data 2.dat"))[0]);
            string[] sql = File.ReadAllLines(Path.Combine(dir, "my-data 2.sql"));
            // The table name comes from the file name, with the hyphen and the space turned into
            // underscores. Single quotes are doubled and null is written bare.
            Assert.Equal("INSERT INTO my_data_2 (id, name, born) VALUES (1, 'say \"hi\"', '2024-05-06 07:08:09');", sql[0]);
            Assert.Equal("INSERT INTO my_data_2 (id, name, born) VALUES (2, 'it''s', null);", sql[1]);
            DataSet ds = new DataSet();
            // Reading the XML back gives born as DateTime, so the column type is written along
            // with the data.
            ds.ReadXml(Path.Combine(dir, "my-data 2.xml"));
            Assert.Equal(typeof(DateTime), ds.Tables[0].Columns["born"].DataType);

            // After New the grid is empty and Export refuses.
            Ui.Click(w, "btnNewQuery_Click");
            Ui.Click(w, "btnExport_Click");
            Assert.Equal("Nothing to export", Ui.Shown.Last());
            Ui.Close(w);
        }
    }
}
