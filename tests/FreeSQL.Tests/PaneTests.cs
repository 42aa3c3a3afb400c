/*
 * Checks that each pane keeps its own editor text, result grid and connection. Pane 1 runs a query
 * on the default PostgreSQL connection. Pane 2 starts empty and is connected to MySQL through the
 * connect dialog's connection-string tab. Switching back restores pane 1's text, rows and status
 * label.
 */
using System.Windows.Forms;
using freeSQL;
using Xunit;

namespace FreeSQL.Tests
{
    public class PaneTests
    {
        [Fact]
        public void EachPane_KeepsItsConnectionTextAndResults()
        {
            frmSQL w = Ui.Open();
            TextBox sqlText = Ui.Get<TextBox>(w, "sqlText");
            sqlText.Text = "select 1 as one";
            Ui.Click(w, "btnExecuteQuery_Click");

            Ui.Click(w, "btnPane2_Click");
            Assert.Equal("", sqlText.Text);
            // The connect dialog is answered from the queue: the profile is cleared, the second
            // tab is picked and the MySQL provider and string are typed before OK is pressed.
            Ui.Answer(Ui.Press("btnOk_Click", c =>
            {
                Ui.Get<ComboBox>(c, "profile").Text = "";
                Ui.Get<TabControl>(c, "tabControl1").SelectedIndex = 1;
                Ui.Get<TextBox>(c, "provider").Text = Ui.MyProvider;
                Ui.Get<TextBox>(c, "connstr").Text = Ui.MyConnStr;
            }));
            Ui.Click(w, "btnConnect_ButtonClick");
            sqlText.Text = "select database() as db";
            Ui.Click(w, "btnExecuteQuery_Click");
            Assert.Equal("freesql", Ui.Grid(w).Rows[0]["db"]);

            Ui.Click(w, "btnPane1_Click");
            Assert.Equal("select 1 as one", sqlText.Text);
            Assert.Equal(1, Ui.Grid(w).Rows[0]["one"]);
            Assert.Equal("Pane 1", Ui.Get<ToolStripStatusLabel>(w, "ssPane").Text);

            Ui.Click(w, "btnConnect_Click");
            // Afterwards the pane 2 menu item is expected to carry user@server for that pane's
            // connection.
            Assert.Equal("freesql@127.0.0.1", Ui.Get<ToolStripMenuItem>(w, "btnPane2").Text);
            Ui.Close(w);
        }
    }
}
