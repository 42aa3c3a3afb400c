/*
 * Exercises the object tree against MySQL, along with the SQL it generates. OpenMaria recreates
 * t_tree (four typed columns, primary key id, index on name) and the view v_tree, sets MaxRecords
 * to 100, then opens the main window. Node expands a top-level group, optionally picks a child by
 * text and makes it the selected node, which the menu and key handlers then act on. The tests
 * cover expansion, browse, script generation, double-click, copy and drag, beautify and C# copy,
 * options, and Ctrl+F12 schema lookup.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using freeSQL;
using Microsoft.Win32;
using Xunit;

namespace FreeSQL.Tests
{
    public class TreeTests
    {
        const string Setup = "drop view if exists v_tree; drop table if exists t_tree; " +
            "create table t_tree (id int primary key, name varchar(30) not null, price decimal(10,2), born date, index ix_name (name)); " +
            "insert into t_tree values (1, 'one', 1.50, '2020-01-02'), (2, 'two', 2.25, null); " +
            "create view v_tree as select id, name from t_tree;";

        static frmSQL OpenMaria()
        {
            Ui.Sql(Setup, Ui.MyProvider, Ui.MyConnStr);
            // The limit of 100 stored here is what shows up as LIMIT 100 in the browse and script
            // tests and as qLimit in the options test.
            Registry.CurrentUser.CreateSubKey(@"Software\FreeSQL").SetValue("MaxRecords", "100");
            return Ui.Open(Ui.MyProvider, Ui.MyConnStr);
        }

        static TreeNode Node(frmSQL w, string group, string name = null)
        {
            TreeView tree = Ui.Get<TreeView>(w, "sqlTree");
            // First throws if no top-level node has that text, so a missing group fails the test
            // here.
            TreeNode n = tree.Nodes.Cast<TreeNode>().First(x => x.Text == group);
            // Expanding loads the group's children before they are searched.
            n.Expand();
            if (name != null)
                n = n.Nodes.Cast<TreeNode>().First(x => x.Text == name);
            tree.SelectedNode = n;
            return n;
        }

        static string Text(frmSQL w)
        {
            return Ui.Get<TextBox>(w, "sqlText").Text;
        }

        [Fact]
        public void TablesAndViews_ExpandToTheirObjectsAndColumns_SynonymsStayEmpty()
        {
            frmSQL w = OpenMaria();
            Assert.Contains("t_tree", Node(w, "Tables").Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Contains("v_tree", Node(w, "Views").Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Empty(Node(w, "Synonyms").Nodes);
            TreeNode t = Node(w, "Tables", "t_tree");
            t.Expand();
            Assert.Equal(new[] { "id\u00a0int(11)", "name\u00a0varchar(30)", "price\u00a0decimal(10,2)", "born\u00a0date" }, t.Nodes.Cast<TreeNode>().Select(n => n.Text));
            Ui.Click(w, "btnRefresh_Click");
            // After refresh, the first group holds a "." child again instead of its loaded
            // objects.
            Assert.Equal(".", Ui.Get<TreeView>(w, "sqlTree").Nodes[0].Nodes[0].Text);
            Ui.Close(w);
        }

        [Fact]
        public void Browse_BuildsTheLimitedSelect_AndRunsIt()
        {
            frmSQL w = OpenMaria();
            Node(w, "Tables", "t_tree");
            Ui.Click(w, "btnBrowseData_Click");
            Assert.Equal("SELECT id, name, price, born\r\n  FROM t_tree\r\n LIMIT 100", Text(w));
            Assert.Equal(2, Ui.Grid(w).Rows.Count);

            TreeNode t = Node(w, "Tables", "t_tree");
            t.Expand();
            // Nodes[1] is the name column; with a column selected, the generated select lists only
            // that column.
            Ui.Get<TreeView>(w, "sqlTree").SelectedNode = t.Nodes[1];
            Ui.Click(w, "ctxSelect1000_Click");
            Assert.Equal("SELECT name\r\n  FROM t_tree\r\n LIMIT 1000", Text(w));
            Assert.Single(Ui.Grid(w).Columns);

            Ui.Get<TreeView>(w, "sqlTree").SelectedNode = null;
            // With no node selected, browse is expected to show a message box instead of building
            // SQL.
            Ui.Click(w, "btnBrowseData_Click");
            Assert.Equal("Please select a table or field", Ui.Shown.Last());

            Node(w, "Views", "v_tree");
            Ui.Click(w, "ctxDrop_Click");
            // Drop adds the statement followed by a "/" line, the same separator the scripts use.
            Assert.EndsWith("DROP VIEW v_tree\r\n/\r\n", Text(w));
            Ui.Close(w);
        }

        [Fact]
        public void ScriptMenu_WritesStatementsWithKeyMarkersAndQuotes()
        {
            frmSQL w = OpenMaria();
            Node(w, "Tables", "t_tree");
            Ui.Click(w, "btnCreateSelect_Click");
            // The primary key id drives the WHERE clause; MySQL parameters take the @ prefix.
            Assert.Equal("SELECT id, name, price, born\r\n  FROM t_tree\r\n WHERE id = @id\r\n LIMIT 100", Text(w));
            Ui.Click(w, "btnCreateInsert_Click");
            Assert.Equal("INSERT INTO t_tree (id, name, price, born)\r\nVALUES (@id, @name, @price, @born)", Text(w));
            Ui.Click(w, "btnCreateUpdate_Click");
            // New values use @new_ parameters, while the WHERE clause keeps the key's own @id.
            Assert.Equal("UPDATE t_tree\r\n   SET id = @new_id, \r\n       name = @new_name, \r\n       price = @new_price, \r\n       born = @new_born\r\n WHERE id = @id\r\n", Text(w));
            Ui.Click(w, "btnCreateDelete_Click");
            Assert.Equal("DELETE t_tree\r\n WHERE id = @id\r\n", Text(w));
            // Cleared first so that the whole editor text equals the generated table script.
            Ui.Get<TextBox>(w, "sqlText").Text = "";
            Ui.Click(w, "btnCreateTable_Click");
            // Trace: drop, create with each column's type, then the primary key added by ALTER
            // TABLE, each statement ended by a "/" line.
            Assert.Equal("DROP TABLE t_tree\r\n/\r\nCREATE TABLE t_tree\r\n(\r\nid int(11), \r\nname varchar(30), \r\nprice decimal(10,2), \r\nborn date\r\n)\r\n/\r\nALTER TABLE t_tree ADD PRIMARY KEY (id)\r\n/\r\n\r\n", Text(w));
            Ui.Close(w);
        }

        [Fact]
        public void DoubleClickCopyAndDrop_GiveTheNodesName()
        {
            frmSQL w = OpenMaria();
            TreeNode t = Node(w, "Tables", "t_tree");
            t.Expand();
            Ui.Get<TreeView>(w, "sqlTree").SelectedNode = t.Nodes[2];
            Ui.Get<TextBox>(w, "sqlText").Text = "select  from t";
            // Places the caret at 7, between "select " and " from", where the double-click inserts
            // "price, ".
            Ui.Get<TextBox>(w, "sqlText").SelectionStart = 7;
            Ui.Click(w, "sqlTree_DoubleClick");
            Assert.Equal("select price,  from t", Text(w));
            // Ctrl+C on the tree copies the selected node's name to the clipboard.
            Ui.Call(w, "sqlTree_KeyUp", w, new KeyEventArgs(Keys.Control | Keys.C));
            Assert.Equal("price", Clipboard.GetText());
            // The dragged text has dots around the name; the drop is expected to insert just
            // t_tree.
            DragEventArgs drop = new DragEventArgs(new DataObject(DataFormats.Text, ".t_tree."), 0, 10, 10, DragDropEffects.Copy, DragDropEffects.None);
            Ui.Call(w, "sqlText_DragEnter", w, drop);
            Assert.Equal(DragDropEffects.Copy, drop.Effect);
            // Mono answers the user32 character lookup with 0, so the name lands at the start.
            Ui.Call(w, "sqlText_DragDrop", w, drop);
            Assert.Equal("t_treeselect price,  from t", Text(w));
            // Text from another program is dropped, as the framework does, only when entering took it.
            DragEventArgs plain = new DragEventArgs(new DataObject(DataFormats.Text, "plain text"), 0, 10, 10, DragDropEffects.Copy, DragDropEffects.None);
            Ui.Call(w, "sqlText_DragEnter", w, plain);
            if (plain.Effect != DragDropEffects.None)
                Ui.Call(w, "sqlText_DragDrop", w, plain);
            Assert.Equal("t_treeselect price,  from t", Text(w));
            Ui.Close(w);
        }

        [Fact]
        public void BeautifyAndCSharpCopy_FormatTheText()
        {
            frmSQL w = OpenMaria();
            // The double space outside the string is dropped, while the one inside 'a  b' must
            // survive.
            Ui.Get<TextBox>(w, "sqlText").Text = "select a, b from t  where x = 1 and y = 'a  b' order by a";
            Ui.Click(w, "btnBeautify_Click");
            // FROM, WHERE, AND and ORDER BY start new lines, upper-cased and right-aligned; the
            // leading select keeps its case.
            Assert.Equal("select a, b\r\n  FROM t\r\n WHERE x = 1\r\n   AND y = 'a  b'\r\n ORDER BY a", Text(w));
            Ui.Click(w, "btnConvertForCSharp_Click");
            // Each line becomes a quoted C# string, joined with + and assigned to query, and the
            // result goes to the clipboard.
            Assert.Equal("query = \"select a, b\"\r\n  + \"  FROM t\"\r\n  + \" WHERE x = 1\"\r\n  + \"   AND y = 'a  b'\"\r\n  + \" ORDER BY a\";", Clipboard.GetText());
            Ui.Close(w);
        }

        [Fact]
        public void Options_AreSavedOnOk_AndApplied_CancelChangesNothing()
        {
            frmSQL w = OpenMaria();
            Ui.Answer(Ui.Press("btnCancel_Click", f => Ui.Get<ComboBox>(f, "cbLimit").Text = "None"));
            Ui.Click(w, "btnOptions_Click");
            // Cancel leaves qLimit at 100 even though cbLimit was changed to None.
            Assert.Equal("100", Ui.Get<string>(w, "qLimit"));

            Ui.Answer(Ui.Press("btnOK_Click", f =>
            {
                Ui.Get<ComboBox>(f, "cbLimit").Text = "None";
                Ui.Get<CheckBox>(f, "optShowAllObj").Checked = true;
                Ui.Get<TextBox>(f, "optTableAlias").Text = "a";
                // The font set on this label is applied to the editor, as the 14-point check below
                // shows.
                Ui.Get<Label>(f, "optFontSql").Font = new System.Drawing.Font("Courier New", 14F);
            }));
            Ui.Click(w, "btnOptions_Click");
            Assert.Equal(14F, Ui.Get<TextBox>(w, "sqlText").Font.Size);
            Assert.Contains("freesql.t_tree", Node(w, "Tables").Nodes.Cast<TreeNode>().Select(n => n.Text));
            Node(w, "Tables", "freesql.t_tree");
            Ui.Click(w, "btnBrowseData_Click");
            // With limit None, show-all-objects and alias "a", the browse has no LIMIT, the name
            // is schema-qualified and columns are prefixed with the alias.
            Assert.Equal("SELECT a.id, a.name, a.price, a.born\r\n  FROM freesql.t_tree a", Text(w));

            Ui.Answer(Ui.Press("btnOK_Click", f =>
            {
                // Puts back limit 100, no extra objects and no alias, so later tests open the way
                // they expect.
                Ui.Get<ComboBox>(f, "cbLimit").Text = "100";
                Ui.Get<CheckBox>(f, "optShowAllObj").Checked = false;
                Ui.Get<TextBox>(f, "optTableAlias").Text = "";
            }));
            Ui.Click(w, "btnOptions_Click");
            Ui.Close(w);
        }

        [Fact]
        public void CtrlF12_ShowsASchemaCollectionInTheGrid()
        {
            frmSQL w = OpenMaria();
            // The editor text is expected to be read as a collection name followed by
            // comma-separated restrictions, here an empty one, freesql and t_tree, giving a single
            // row.
            Ui.Get<TextBox>(w, "sqlText").Text = "Tables,,freesql,t_tree";
            Ui.Call(w, "frmSQL_KeyUp", w, new KeyEventArgs(Keys.Control | Keys.F12));
            System.Data.DataTable dt = (System.Data.DataTable)Ui.Get<DataGridView>(w, "sqlGrid").DataSource;
            Assert.Equal("t_tree", dt.Rows.Cast<System.Data.DataRow>().Single()["TABLE_NAME"]);
            Ui.Close(w);
        }
    }
}
