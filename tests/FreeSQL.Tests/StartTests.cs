/*
 * Covers a start with no arguments, where the connect dialog appears first. One test makes a
 * PostgreSQL connection through the dialog's fields and runs a select. The other checks that a
 * rejected password keeps the dialog open. FillPostgres fills the dialog's first tab the same way
 * for both tests, apart from the password.
 */
using System.Data;
using System.Windows.Forms;
using freeSQL;
using velrolor;
using Xunit;

namespace FreeSQL.Tests
{
    public class StartTests
    {
        static void FillPostgres(Form f, string password)
        {
            Ui.Get<TabControl>(f, "tabControl1").SelectedIndex = 0;
            Ui.Get<ComboBox>(f, "dbtype").SelectedIndex = 4;
            Ui.Get<TextBox>(f, "userid").Text = "freesql";
            Ui.Get<TextBox>(f, "password").Text = password;
            Ui.Get<ComboBox>(f, "server").Text = "127.0.0.1";
            Ui.Get<TextBox>(f, "port").Text = "5432";
            Ui.Get<ComboBox>(f, "database").Text = "freesql";
            Ui.Get<ComboBox>(f, "profile").Text = "";
        }

        [Fact]
        public void WithoutArguments_TheDialogConnectsToPostgres_AndASelectFillsTheGrid()
        {
            Ui.Reset();
            Ui.Answer(Ui.Press("btnOk_Click", f => FillPostgres(f, "freesql")));
            // Empty provider, string and mode are expected to make the window ask for a connection
            // through the queued dialog answer.
            frmSQL w = new frmSQL("", "", "");
            w.Show();
            // Processes pending messages so the window finishes showing before its status labels
            // are read.
            Application.DoEvents();
            Assert.Equal("freesql", Ui.Get<ToolStripStatusLabel>(w, "ssUser").Text);
            Assert.Equal("127.0.0.1", Ui.Get<ToolStripStatusLabel>(w, "ssSRV").Text);
            Assert.Equal("freesql", Ui.Get<ToolStripStatusLabel>(w, "ssDB").Text);

            Ui.Get<TextBox>(w, "sqlText").Text = "select 1 as one, 'x' as two";
            Ui.Click(w, "btnExecuteQuery_Click");
            DataTable dt = (DataTable)Ui.Get<BindingSource>(w, "bindingSource").DataSource;
            Assert.Equal(1, dt.Rows.Count);
            Assert.Equal("x", dt.Rows[0]["two"]);
            // One row gives the status text "1 record(s)".
            Assert.Equal("1 record(s)", Ui.Get<StatusStrip>(w, "statusBar").Items["statusLabel"].Text);
            Ui.Close(w);
        }

        [Fact]
        public void AWrongPassword_ShowsTheProvidersMessage_AndKeepsTheDialog()
        {
            Ui.Reset();
            frmConnect c = new frmConnect(new velrolor7());
            c.Show();
            FillPostgres(c, "wrong");
            // The provider's error box is answered OK; Ui.Shown[0] keeps its text.
            Ui.Answer(Ui.Reply(DialogResult.OK));
            Ui.Click(c, "btnOk_Click");
            Assert.Contains("password authentication failed", Ui.Shown[0]);
            // A failed connect leaves Choosed false and the dialog still visible, so the user can
            // correct the fields.
            Assert.False(c.Choosed);
            Assert.True(c.Visible);
            c.Dispose();
        }
    }
}
