/*
 * Drives the connection dialog frmConnect against local database servers and the current user's
 * registry. Each test builds a fresh dialog with Dialog and fills either the field tab with Fill
 * or the connection-string tab directly. It presses OK through Ui.Click, then checks the velrolor7
 * object given to the dialog, the messages in Ui.Shown and the values left under Software\FreeSQL.
 * Settings and profiles saved on OK stay in the registry, so a later dialog in the same test reads
 * them back.
 */
using System.Linq;
using System.Windows.Forms;
using freeSQL;
using Microsoft.Win32;
using velrolor;
using Xunit;

namespace FreeSQL.Tests
{
    public class ConnectTests
    {
        /// <summary>
        /// Ui.Reset runs before the dialog is built, so Ui.Shown holds only this dialog's messages.
        /// The profile text is cleared and the field tab selected before any test input; the
        /// connection-string tests switch to tab 1 themselves.
        /// </summary>
        static frmConnect Dialog(velrolor7 n7)
        {
            Ui.Reset();
            frmConnect c = new frmConnect(n7);
            c.Show();
            Ui.Get<ComboBox>(c, "profile").Text = "";
            Ui.Get<TabControl>(c, "tabControl1").SelectedIndex = 0;
            return c;
        }

        /// <summary>
        /// type is an index into the dbtype list, not a value. An empty port stays empty, and the
        /// first test checks that no Port= then appears in the connection string.
        /// </summary>
        static void Fill(frmConnect c, int type, string port, string database)
        {
            Ui.Get<ComboBox>(c, "dbtype").SelectedIndex = type;
            Ui.Get<TextBox>(c, "userid").Text = "freesql";
            Ui.Get<TextBox>(c, "password").Text = "freesql";
            Ui.Get<ComboBox>(c, "server").Text = "127.0.0.1";
            Ui.Get<TextBox>(c, "port").Text = port;
            Ui.Get<ComboBox>(c, "database").Text = database;
        }

        [Fact]
        public void MySqlEntry_ConnectsThroughOdbc_ToMariaDB()
        {
            velrolor7 n7 = new velrolor7();
            frmConnect c = Dialog(n7);
            // Entry 2 with the port left blank: OK must succeed without any message box, pick the
            // ODBC provider and leave Port= out.
            Fill(c, 2, "", "freesql");
            Ui.Click(c, "btnOk_Click");
            Assert.True(c.Choosed);
            Assert.Equal("System.Data.Odbc", n7.ProviderName);
            Assert.DoesNotContain("Port=", n7.ConnectionString);
            Assert.Empty(Ui.Shown);
        }

        [Fact]
        public void DatabaseDropDown_ListsPostgresDatabases()
        {
            frmConnect c = Dialog(new velrolor7());
            Fill(c, 4, "5432", "");
            // database_DropDown is called directly, as opening the list would call it, with port
            // 5432 given so the list fills from the server's databases.
            Ui.Call(c, "database_DropDown", c, System.EventArgs.Empty);
            Assert.Contains("freesql", Ui.Get<ComboBox>(c, "database").Items.Cast<object>().Select(o => o.ToString()));
            c.Dispose();
        }

        [Fact]
        public void ConnectionStringTab_ConnectsWithAProviderName()
        {
            velrolor7 n7 = new velrolor7();
            frmConnect c = Dialog(n7);
            // Tab 1 takes a provider name and a raw connection string instead of the fields. The
            // stored copy must not show the password, yet a new dialog shows the full string
            // again.
            Ui.Get<TabControl>(c, "tabControl1").SelectedIndex = 1;
            Ui.Get<TextBox>(c, "provider").Text = Ui.MyProvider;
            Ui.Get<TextBox>(c, "connstr").Text = Ui.MyConnStr;
            Ui.Click(c, "btnOk_Click");
            Assert.True(c.Choosed);
            Assert.Equal(velrolor7.ProviderTypes.mysql, n7.ProviderType);
            // The connection string holds the password: it is stored encrypted and read back.
            Assert.DoesNotContain("Password", (string)Registry.CurrentUser.OpenSubKey(@"Software\FreeSQL").GetValue("dbConnStr"));
            Assert.Equal(Ui.MyConnStr, Ui.Get<TextBox>(Dialog(new velrolor7()), "connstr").Text);
        }

        [Fact]
        public void EmptyFieldsOrAnUnknownProvider_ShowTheError_AndKeepTheDialog()
        {
            frmConnect c = Dialog(new velrolor7());
            Ui.Get<TabControl>(c, "tabControl1").SelectedIndex = 1;
            Ui.Get<TextBox>(c, "provider").Text = "No.Such.Provider";
            // The reply is set up before the click that raises the error box. After it, the dialog
            // must stay open and enabled with Choosed false.
            Ui.Answer(Ui.Reply(DialogResult.OK));
            Ui.Click(c, "btnOk_Click");
            Assert.False(c.Choosed);
            Assert.Single(Ui.Shown);
            Assert.True(c.Enabled);
            c.Dispose();
        }

        [Fact]
        public void AProfile_IsSavedOnOk_LoadedWhenSelected_AndDeleted()
        {
            // The profile key is deleted first, with false so that a missing key is no error, so
            // the test starts with no pgtest profile.
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\FreeSQL\pgtest", false);
            frmConnect c = Dialog(new velrolor7());
            Fill(c, 4, "5432", "freesql");
            Ui.Get<ComboBox>(c, "profile").Text = "pgtest";
            Ui.Click(c, "btnOk_Click");
            Assert.DoesNotContain("freesql", (string)Registry.CurrentUser.OpenSubKey(@"Software\FreeSQL\pgtest").GetValue("dbPassword"));

            // A second dialog is filled with other values, so choosing pgtest visibly overwrites
            // the type, the port and the password read back from its stored form.
            c = Dialog(new velrolor7());
            Fill(c, 2, "", "");
            ComboBox profile = Ui.Get<ComboBox>(c, "profile");
            profile.SelectedItem = "pgtest";
            Assert.Equal(4, Ui.Get<ComboBox>(c, "dbtype").SelectedIndex);
            Assert.Equal("5432", Ui.Get<TextBox>(c, "port").Text);
            Assert.Equal("freesql", Ui.Get<TextBox>(c, "password").Text);

            // Yes answers the removal question; both the registry key and the combo entry must go.
            Ui.Answer(Ui.Reply(DialogResult.Yes));
            Ui.Click(c, "btnRemoveProfile_Click");
            Assert.Null(Registry.CurrentUser.OpenSubKey(@"Software\FreeSQL\pgtest"));
            Assert.DoesNotContain("pgtest", profile.Items.Cast<object>());
            c.Dispose();
        }
    }
}
