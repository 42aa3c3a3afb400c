/*
 * Shows a dialog where the user either picks a database type and fills in credentials, or types a
 * .NET provider and connection string. On OK it writes these into the shared velrolor7 and
 * test-opens a connection. Only when the test succeeds does it save the settings to the registry
 * and set Choosed. Load fills the fields from the root key and lists the profile subkeys, and
 * picking a profile reloads every field from its subkey. Changing the type turns fields on or off.
 * The drop-downs fill server names from net view or tnsnames.ora, and database names from a schema
 * query run through the same velrolor7.
 */
using System;
using System.Data.Common;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Win32;
using velrolor;

namespace freeSQL
{
    /// <summary>
    /// This is the connection dialog. It configures the shared velrolor7 instance, test-opens it, and
    /// records settings under HKCU\Software\FreeSQL, with one subkey per profile.
    /// </summary>
    public class frmConnect : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label dbtype_lbl;
        private System.Windows.Forms.Label userid_lbl;
        private System.Windows.Forms.Label password_lbl;
        private System.Windows.Forms.Label server_lbl;
        private System.Windows.Forms.TextBox userid;
        private System.Windows.Forms.TextBox password;
        private System.Windows.Forms.ComboBox server;
        private System.Windows.Forms.ComboBox dbtype;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ComboBox profile;
        private System.Windows.Forms.Label profile_lbl;
        private System.Windows.Forms.Button btnRemoveProfile;
        private System.Windows.Forms.ComboBox database;
        private System.Windows.Forms.Label database_lbl;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.CheckBox StorePasswords;
        private ImageList imageList1;
        private PictureBox dbPicture;
        private TextBox port;
        /// <summary>
        /// Left at its default of false when the window is closed by any route other than a
        /// successful OK.
        /// </summary>
        public bool Choosed;
        /// <summary>
        /// OK and the database drop-down both write ProviderName or ConnectionString into this
        /// object. It also creates the test connection and runs the schema query.
        /// </summary>
        private velrolor.velrolor7 n7;
        private TextBox provider;
        private Label provider_lbl;
        private TextBox connstr;
        private Label connstr_lbl;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// These hold the discovered server names for this form instance. An empty list triggers a
        /// new scan on the next drop-down.
        /// </summary>
        ArrayList orasrv = new ArrayList();
        ArrayList sqlsrv = new ArrayList();
        public frmConnect(velrolor.velrolor7 N)
        {
            InitializeComponent();
            // n7 is assigned after InitializeComponent, and every handler that reads it runs only
            // after construction.
            n7 = N;
        }
        private void frmConnect_Load(object sender, System.EventArgs e)
        {
            // Opened read-only. A null key means nothing was ever saved, and the form keeps its
            // designer defaults, such as Save password checked.
            Microsoft.Win32.RegistryKey k = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\FreeSQL");
            if (k != null)
            {
                // Each subkey name becomes a profile entry. Values on the root key itself are the
                // last settings used, not a profile.
                string[] keys = k.GetSubKeyNames();
                for (int i = 0; i < keys.Length; i++)
                    profile.Items.Add(keys[i]);

                // Setting dbtype.Text selects the matching item and fires
                // dbtype_SelectedIndexChanged, so it has to come before the user, server and port
                // fields are filled. The root key stores the type by its display text, but
                // profiles store it by index.
                dbtype.Text = k.GetValue("dbType", "").ToString();
                // Adding items and setting these texts selects no profile, so
                // profile_SelectedIndexChanged does not run and the root values stay until a
                // profile is picked.
                userid.Text = k.GetValue("dbUser", "").ToString();
                server.Text = k.GetValue("dbServer", "").ToString();
                database.Text = k.GetValue("dbDataBase", "").ToString();
                port.Text = k.GetValue("dbPort", "").ToString();
                // This defaults to true when never saved. The stored DWord converts as nonzero =
                // true.
                StorePasswords.Checked = Convert.ToBoolean(k.GetValue("StorePasswords", true));
                provider.Text = k.GetValue("dbProvider", "").ToString();
                connstr.Text = Unprotect(k.GetValue("dbConnStr", ""));
                // ActiveTab holds a tab page's TabIndex, which is used here as a position in
                // TabPages. tabPage1 and tabPage2 must keep TabIndex 0 and 1 in that order.
                this.tabControl1.SelectedTab = tabControl1.TabPages[Convert.ToInt32(k.GetValue("ActiveTab", 0))];
                k.Close();
            }
        }
        /// <summary>
        /// Activated fires whenever the form becomes the active window, so this also runs again
        /// after a message box closes.
        /// </summary>
        private void frmConnect_Activated(object sender, System.EventArgs e)
        {
            // TabIndex 1 is the connection-string tab, which has no credential fields, so focus
            // goes to the profile box.
            if (this.tabControl1.SelectedTab.TabIndex == 1)
                profile.Focus();
            else
            {
                // When a user id is already filled from the registry or a profile, focus skips
                // straight to the password.
                if (userid.Text != "")
                    password.Focus();
                else
                    userid.Focus();
            }
        }
        private void btnOk_Click(object sender, System.EventArgs e)
        {
            // Disabling the form and pumping messages lets the wait cursor show and blocks further
            // clicks while Open blocks the UI thread.
            this.Enabled = false;
            Cursor.Current = Cursors.WaitCursor;
            Application.DoEvents();

            if (tabControl1.SelectedTab.TabIndex == 1)
            {
                // Both values go in straight from the text boxes with no checks, so mistakes
                // surface only when the connection is created or opened below.
                n7.ProviderName = provider.Text;
                n7.ConnectionString = connstr.Text;
            }
            else
            {
                n7.CreateConnectionString(GetProviderById(dbtype.SelectedIndex),
                    userid.Text, password.Text, server.Text, database.Text, port.Text);
                // This drops an empty key pair so the provider doesn't get a blank value. For
                // example, "...;Database=;Port=;" with both fields empty loses both pairs.
                if (database.Text == "") n7.ConnectionString = n7.ConnectionString.Replace("Database=;", "");
                if (port.Text == "") n7.ConnectionString = n7.ConnectionString.Replace("Port=;", "");
            }
            // The connection is opened and closed at once, only to test the settings. Any
            // exception there re-enables the form, shows the message and returns with nothing
            // saved and Choosed unchanged.
            DbConnection conn;
            try
            {
                conn = n7.CreateConnection();
                conn.Open();
                conn.Close();
            }
            catch (Exception ex)
            {
                this.Enabled = true;
                Cursor.Current = null;
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // The root key holds the last used settings and no password field. A password is only
            // written to a named profile subkey. Passwords and connection strings, which may hold
            // one, are stored encrypted for the current user.
            Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\FreeSQL");

            key.SetValue("dbType", dbtype.Text, Microsoft.Win32.RegistryValueKind.String);
            key.SetValue("dbUser", userid.Text, Microsoft.Win32.RegistryValueKind.String);
            key.SetValue("dbServer", server.Text, Microsoft.Win32.RegistryValueKind.String);
            key.SetValue("dbDataBase", database.Text, Microsoft.Win32.RegistryValueKind.String);
            key.SetValue("dbPort", port.Text, Microsoft.Win32.RegistryValueKind.String);
            key.SetValue("dbProvider", provider.Text, Microsoft.Win32.RegistryValueKind.String);
            key.SetValue("dbConnStr", Protect(connstr.Text), Microsoft.Win32.RegistryValueKind.String);
            // The bool is written as a DWord, 1 when checked and 0 otherwise, which Load reads
            // back through Convert.ToBoolean.
            key.SetValue("StorePasswords", StorePasswords.Checked, Microsoft.Win32.RegistryValueKind.DWord);
            key.SetValue("ActiveTab", tabControl1.SelectedTab.TabIndex, Microsoft.Win32.RegistryValueKind.DWord);
            key.Close();

            // bUpdate ends true for a new profile or a Yes to the prompt. An existing profile
            // whose stored values all match is left alone with no prompt.
            bool bUpdate = false;
            if (profile.Text != "")
            {
                // The key is opened writable so the update below can reuse it. A null result means
                // the profile is new and is created without asking.
                key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\FreeSQL\\" + profile.Text, true);

                if (key == null)
                    bUpdate = true;
                else
                {
                    // A profile without dbType compares as index 0. Any difference in a field,
                    // including the password, brings up the update prompt.
                    if (key.GetValue("dbType", "0").ToString() != dbtype.SelectedIndex.ToString() ||
                        key.GetValue("dbUser", "").ToString() != userid.Text ||
                        Unprotect(key.GetValue("dbPassword", "")) != password.Text ||
                        key.GetValue("dbServer", "").ToString() != server.Text ||
                        key.GetValue("dbDataBase", "").ToString() != database.Text ||
                        key.GetValue("dbPort", "").ToString() != port.Text ||
                        key.GetValue("dbProvider", "").ToString() != provider.Text ||
                        Unprotect(key.GetValue("dbConnStr", "")) != connstr.Text ||
                        Convert.ToInt32(key.GetValue("ActiveTab", 0)) != tabControl1.SelectedTab.TabIndex)
                    {
                        // Answering No keeps the profile as stored, while the root key above
                        // already holds the new values.
                        DialogResult d = MessageBox.Show("Update profile with new data?", Application.ProductName,
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        bUpdate = (d == DialogResult.Yes);
                    }
                }

                if (bUpdate)
                {
                    if (key == null)
                        key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\FreeSQL\\" + profile.Text);

                    // Written without a kind, so the int is stored as a DWord. The comparison
                    // above reads it back through ToString, so a stored 3 matches SelectedIndex 3.
                    key.SetValue("dbType", dbtype.SelectedIndex);
                    key.SetValue("dbUser", userid.Text, Microsoft.Win32.RegistryValueKind.String);
                    // With Save password unchecked, any older dbPassword is deleted. The empty
                    // catch covers the case where the value was never there, which makes
                    // DeleteValue throw.
                    if (StorePasswords.Checked)
                        key.SetValue("dbPassword", Protect(password.Text), Microsoft.Win32.RegistryValueKind.String);
                    else
                        try { key.DeleteValue("dbPassword"); }
                        catch { }
                    key.SetValue("dbServer", server.Text, Microsoft.Win32.RegistryValueKind.String);
                    key.SetValue("dbDataBase", database.Text, Microsoft.Win32.RegistryValueKind.String);
                    key.SetValue("dbPort", port.Text, Microsoft.Win32.RegistryValueKind.String);
                    key.SetValue("dbProvider", provider.Text, Microsoft.Win32.RegistryValueKind.String);
                    key.SetValue("dbConnStr", Protect(connstr.Text), Microsoft.Win32.RegistryValueKind.String);
                    key.SetValue("ActiveTab", tabControl1.SelectedTab.TabIndex, Microsoft.Win32.RegistryValueKind.DWord);
                }
                // key cannot be null here: a missing profile forces bUpdate, and the create above,
                // so both paths close a key that is open.
                key.Close();
            }
            // Callers read Choosed. It becomes true only after a successful open, and Cancel sets
            // it false.
            Choosed = true;
            // Mono does not end ShowDialog for a form closed while disabled.
            this.Enabled = true;
            this.Close();
        }
        /// <summary>
        /// Escape also lands here, because the form's CancelButton is this button.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            Choosed = false;
            this.Close();
        }
        private void btnHelp_Click(object sender, System.EventArgs e)
        {
            // A new freelib is made for each use, as in the other handlers. The form keeps no
            // instance of it.
            freelib F = new freelib();
            F.ShowHelpPage();
        }
        private void btnRemoveProfile_Click(object sender, System.EventArgs e)
        {
            // An empty profile box does nothing, so the root key that holds the last settings is
            // never targeted from here.
            if (profile.Text != "")
            {
                DialogResult d = MessageBox.Show("Do you really want to remove " + profile.Text + "?",
                    Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);

                if (d == DialogResult.No) return;
                try
                {
                    // DeleteSubKeyTree removes the profile key with any subkeys under it. It
                    // throws when the key does not exist, for example a name that was typed but
                    // never saved.
                    Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree("Software\\FreeSQL\\" + profile.Text);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                // The item is removed from the list even when the registry delete failed.
                profile.Items.Remove(profile.Text);
                profile.Text = "";
            }
        }
        private void profile_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Runs when a list item is chosen, not when a name is typed. A name with no subkey
            // leaves every field as it is.
            Microsoft.Win32.RegistryKey k = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\FreeSQL\\" + profile.Text);
            if (k != null)
            {
                try
                {
                    // This runs before the text fields are filled because setting SelectedIndex
                    // fires dbtype_SelectedIndexChanged, which blanks the fields that type
                    // disables. A missing dbType converts to 0 (Access). An index outside the item
                    // list throws, and the catch keeps the current type.
                    dbtype.SelectedIndex = Convert.ToInt32(k.GetValue("dbType"));
                }
                catch
                { }
                // Missing values become empty strings, so fields from the previously shown profile
                // are overwritten, never kept.
                userid.Text = k.GetValue("dbUser", "").ToString();
                password.Text = Unprotect(k.GetValue("dbPassword", ""));
                server.Text = k.GetValue("dbServer", "").ToString();
                database.Text = k.GetValue("dbDataBase", "").ToString();
                port.Text = k.GetValue("dbPort", "").ToString();
                provider.Text = k.GetValue("dbProvider", "").ToString();
                connstr.Text = Unprotect(k.GetValue("dbConnStr", ""));

                this.tabControl1.SelectedTab = tabControl1.TabPages[Convert.ToInt32(k.GetValue("ActiveTab", 0))];
                k.Close();
                profile.Focus();
            }
        }
        private void dbtype_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Cached names in orasrv and sqlsrv survive a type change. Only the visible list is
            // emptied, and the next drop-down refills it for the new type.
            server.Items.Clear();
            // Everything is enabled first, so only the new type's restrictions apply. Fields that
            // are disabled are also cleared, so stale values don't end up in the connection
            // string.
            userid.Enabled = server.Enabled = database.Enabled = port.Enabled = true;

            // Index 0 maps to OLEDB, 1 to SQL and 3 to Oracle. MySQL, PostgreSQL, Cubrid and
            // Unknown match no case and keep every field enabled.
            switch (GetProviderById(dbtype.SelectedIndex))
            {
                case velrolor7.ProviderTypes.OLEDB:
                    userid.Enabled = false;
                    server.Enabled = false;
                    port.Enabled = false;
                    userid.Text = "";
                    server.Text = "";
                    port.Text = "";
                    break;
                case velrolor7.ProviderTypes.Oracle:
                    database.Enabled = false;
                    port.Enabled = false;
                    database.Text = "";
                    port.Text = "";
                    break;
                case velrolor7.ProviderTypes.SQL:
                    port.Enabled = false;
                    port.Text = "";
                    break;
            }
            // The image index follows the dbtype item order.
            dbPicture.Image = imageList1.Images[dbtype.SelectedIndex];
        }
        private void server_DropDown(object sender, System.EventArgs e)
        {
            // For any other type no list is built, so the list stays as
            // dbtype_SelectedIndexChanged left it: empty.
            if (GetProviderById(dbtype.SelectedIndex) == velrolor7.ProviderTypes.SQL)
                populateServersSQL();
            else if (GetProviderById(dbtype.SelectedIndex) == velrolor7.ProviderTypes.Oracle)
                populateServerOracle();
        }
        private void database_DropDown(object sender, System.EventArgs e)
        {
            // Runs on every drop-down, so database names are queried afresh each time, unlike the
            // cached server names.
            populateDataBase();
        }

        private void populateServerOracle()
        {
            server.Items.Clear();
            if (orasrv.Count == 0)
            {
                // The cursor is set on the form itself, so it stays until the reset below, both on
                // the early return and at the end.
                this.Cursor = Cursors.WaitCursor;
                freelib F = new freelib();
                // freelib searches under HKLM SOFTWARE\ORACLE for ORACLE_HOME. The tnsnames.ora
                // file is then looked for in that folder's network\admin subfolder.
                string PathToOracle = F.FindRegKey(Registry.LocalMachine, @"SOFTWARE\ORACLE", "ORACLE_HOME").ToString();
                // With no ORACLE_HOME found, the cache stays empty, so the lookup is tried again
                // on the next drop-down.
                if (PathToOracle == "")
                {
                    this.Cursor = Cursors.Default;
                    return;
                }

                PathToOracle += "\\network\\admin\\tnsnames.ora";
                // A missing tnsnames.ora leaves the cache empty, so the next drop-down reads the
                // registry and looks for the file again.
                if (File.Exists(PathToOracle))
                {
                    string[] tns = File.ReadAllLines(PathToOracle);
                    for (int ii = 0; ii < tns.Length; ii++)
                    {
                        // A line is kept only when its first character is non-empty and comes back
                        // unchanged from n7.StringFilter with NumbersOnly. The name is the text
                        // n7.SubString cuts ahead of the first '=', trimmed and lowercased.
                        if ((n7.SubString(tns[ii], 0, 1) != "") &&
                            (n7.SubString(tns[ii], 0, 1) == n7.StringFilter(n7.SubString(tns[ii], 0, 1), velrolor7.StringType.NumbersOnly)))
                            orasrv.Add(n7.SubString(tns[ii], 0, tns[ii].IndexOf('=') - 1).Trim().ToLower());
                    }
                }
                this.Cursor = Cursors.Default;
            }
            // Items are copied from the cache on every drop-down, because server.Items was cleared
            // at the top.
            for (int j = 0; j < orasrv.Count; j++)
                server.Items.Add(orasrv[j].ToString());
        }
        private void populateServersSQL()
        {
            server.Items.Clear();
            if (sqlsrv.Count == 0)
            {
                this.Cursor = Cursors.WaitCursor;
                // net view lists the machines visible on the network, and every one is offered,
                // whether or not it runs SQL Server. Only standard output is captured, with no
                // console window.
                System.Diagnostics.Process _functionProcess = new System.Diagnostics.Process();
                _functionProcess.StartInfo.FileName = "net.exe";
                _functionProcess.StartInfo.Arguments = "view";
                _functionProcess.StartInfo.RedirectStandardOutput = true;
                _functionProcess.StartInfo.UseShellExecute = false;
                _functionProcess.StartInfo.CreateNoWindow = true;
                _functionProcess.Start();
                // All output is read before WaitForExit. Waiting first could stall once the
                // redirected pipe fills.
                string output = _functionProcess.StandardOutput.ReadToEnd();
                _functionProcess.WaitForExit();
                _functionProcess.Close();
                // Splitting on CR and LF separately leaves empty strings between them, and the
                // prefix test below drops those.
                string[] dbserver = output.Split('\r', '\n');
                // Only lines that start with a double backslash name machines. The backslashes and
                // anything after the first space are dropped, so "\\HOST   note" gives "HOST".
                for (int ii = 0; ii < dbserver.Length; ii++)
                    if (dbserver[ii].StartsWith(@"\\"))
                        sqlsrv.Add(dbserver[ii].Replace(@"\\", "").Trim().Split(' ')[0]);
                this.Cursor = Cursors.Default;
            }
            for (int j = 0; j < sqlsrv.Count; j++)
                server.Items.Add(sqlsrv[j].ToString());
        }
        private void populateDataBase()
        {
            database.Items.Clear();
            // Index 0 (Access) needs no credentials. Every other type returns with an empty list
            // until user, password and server are all filled.
            if ((dbtype.SelectedIndex != 0))
                if ((userid.Text == "") || (password.Text == "") || (server.Text == "")) return;

            switch (GetProviderById(dbtype.SelectedIndex))
            {
                case (velrolor7.ProviderTypes.OLEDB):
                    // Choosing this entry opens a file picker in database_SelectedIndexChanged.
                    database.Items.Add("Browse...");
                    return;
                // Oracle disables the database field in dbtype_SelectedIndexChanged, so no list is
                // built for it.
                case (velrolor7.ProviderTypes.Oracle):
                    return;
            }

            // This overwrites n7's connection string before OK is pressed. btnOk_Click builds it
            // again, so nothing depends on this value.
            n7.CreateConnectionString(GetProviderById(dbtype.SelectedIndex),
                                userid.Text, password.Text, server.Text, database.Text, port.Text);
            if (database.Text == "") n7.ConnectionString = n7.ConnectionString.Replace("Database=;", "");
            if (port.Text == "") n7.ConnectionString = n7.ConnectionString.Replace("Port=;", "");

            this.Cursor = Cursors.WaitCursor;
            try
            {
                // The query runs with the connection string built just above. The database_name
                // column of each row becomes one item.
                System.Data.DataTable dt = n7.GetSchema("databases", null);
                if (dt != null)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                        database.Items.Add(dt.Rows[i]["database_name"].ToString());
                }
                else
                {
                    // A null table signals failure, and the reason is in n7.ErrorMessage.
                    MessageBox.Show(n7.ErrorMessage, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // The cursor is reset outside the try because both failure paths are caught above.
            this.Cursor = Cursors.Default;
        }
        private void database_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Choosing a real path or typing leaves the text alone. Only the Browse... entry opens
            // the file picker.
            if (database.Text == "Browse...")
            {
                freelib F = new freelib();
                // The filter offers .mdb and .accdb files, and the returned text becomes both the
                // only item and the field text.
                string _database = F.OpenFileDialogBox("Microsoft Access Database|*.mdb;*.accdb");
                // The list is replaced with the chosen path so "Browse..." doesn't stay selected.
                // The next drop-down rebuilds it.
                database.Items.Clear();
                database.Items.Add(_database);
                database.Text = _database;
            }
        }

        /// <summary>
        /// The item order here must match the dbtype items and the imageList1 images, because all
        /// three are looked up by the same index. Index 2 ("MySQL") goes through ODBC.
        /// </summary>
        private velrolor7.ProviderTypes GetProviderById(int id)
        {
            // The switch returns Unknown for -1, when no type is selected, so the provider
            // switches in the callers match no case then.
            switch (dbtype.SelectedIndex)
            {
                case (0):
                    return velrolor7.ProviderTypes.OLEDB;
                case (1):
                    return velrolor7.ProviderTypes.SQL;
                case (2):
                    return velrolor7.ProviderTypes.ODBC;
                case (3):
                    return velrolor7.ProviderTypes.Oracle;
                case (4):
                    return velrolor7.ProviderTypes.PostgreSQL;
                case (5):
                    return velrolor7.ProviderTypes.Cubrid;
                default:
                    return velrolor7.ProviderTypes.Unknown;
            }
        }
        /// <summary>
        /// Passwords and connection strings are stored encrypted for the current user (DPAPI),
        /// as Base64 text. A value that does not decrypt, such as one saved as plain text before,
        /// is read as it stands.
        /// </summary>
        private static string Protect(string text)
        {
            // Text becomes UTF-8 bytes, which are encrypted with no extra entropy and stored as
            // Base64. Only the same Windows user can decrypt the result, so a value saved under
            // another account shows in the field as raw Base64.
            return Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(text), null, DataProtectionScope.CurrentUser));
        }
        private static string Unprotect(object stored)
        {
            try
            {
                // Both steps can throw. A plain value such as "secret1" has 7 characters, which is
                // not valid Base64, so FromBase64String throws and the catch returns it exactly as
                // stored.
                return Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(stored.ToString()), null, DataProtectionScope.CurrentUser));
            }
            catch
            {
                return stored.ToString();
            }
        }
        protected override void Dispose(bool disposing)
        {
            // imageList1 was created with components as its container, so it is released along
            // with the other components here.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConnect));
            this.dbtype_lbl = new System.Windows.Forms.Label();
            this.userid_lbl = new System.Windows.Forms.Label();
            this.password_lbl = new System.Windows.Forms.Label();
            this.server_lbl = new System.Windows.Forms.Label();
            this.userid = new System.Windows.Forms.TextBox();
            this.password = new System.Windows.Forms.TextBox();
            this.server = new System.Windows.Forms.ComboBox();
            this.dbtype = new System.Windows.Forms.ComboBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.profile = new System.Windows.Forms.ComboBox();
            this.profile_lbl = new System.Windows.Forms.Label();
            this.btnRemoveProfile = new System.Windows.Forms.Button();
            this.database = new System.Windows.Forms.ComboBox();
            this.database_lbl = new System.Windows.Forms.Label();
            this.btnHelp = new System.Windows.Forms.Button();
            this.StorePasswords = new System.Windows.Forms.CheckBox();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.dbPicture = new System.Windows.Forms.PictureBox();
            this.port = new System.Windows.Forms.TextBox();
            this.provider = new System.Windows.Forms.TextBox();
            this.provider_lbl = new System.Windows.Forms.Label();
            this.connstr = new System.Windows.Forms.TextBox();
            this.connstr_lbl = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            ((System.ComponentModel.ISupportInitialize)(this.dbPicture)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            //
            // dbtype_lbl
            //
            this.dbtype_lbl.AutoSize = true;
            this.dbtype_lbl.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dbtype_lbl.Location = new System.Drawing.Point(13, 24);
            this.dbtype_lbl.Name = "dbtype_lbl";
            this.dbtype_lbl.Size = new System.Drawing.Size(81, 15);
            this.dbtype_lbl.TabIndex = 0;
            this.dbtype_lbl.Text = "Database type";
            //
            // userid_lbl
            //
            this.userid_lbl.AutoSize = true;
            this.userid_lbl.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.userid_lbl.Location = new System.Drawing.Point(13, 56);
            this.userid_lbl.Name = "userid_lbl";
            this.userid_lbl.Size = new System.Drawing.Size(43, 15);
            this.userid_lbl.TabIndex = 1;
            this.userid_lbl.Text = "User id";
            //
            // password_lbl
            //
            this.password_lbl.AutoSize = true;
            this.password_lbl.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.password_lbl.Location = new System.Drawing.Point(13, 86);
            this.password_lbl.Name = "password_lbl";
            this.password_lbl.Size = new System.Drawing.Size(57, 15);
            this.password_lbl.TabIndex = 2;
            this.password_lbl.Text = "Password";
            //
            // server_lbl
            //
            this.server_lbl.AutoSize = true;
            this.server_lbl.BackColor = System.Drawing.Color.Transparent;
            this.server_lbl.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.server_lbl.Location = new System.Drawing.Point(13, 116);
            this.server_lbl.Name = "server_lbl";
            this.server_lbl.Size = new System.Drawing.Size(66, 15);
            this.server_lbl.TabIndex = 3;
            this.server_lbl.Text = "Server/Port";
            //
            // userid
            //
            this.userid.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.userid.Location = new System.Drawing.Point(102, 51);
            this.userid.Name = "userid";
            this.userid.Size = new System.Drawing.Size(382, 25);
            this.userid.TabIndex = 3;
            //
            // password
            //
            this.password.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.password.Location = new System.Drawing.Point(102, 81);
            this.password.Name = "password";
            this.password.PasswordChar = '*';
            this.password.Size = new System.Drawing.Size(382, 25);
            this.password.TabIndex = 4;
            //
            // server
            //
            this.server.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.server.ItemHeight = 17;
            this.server.Location = new System.Drawing.Point(102, 111);
            this.server.Name = "server";
            this.server.Size = new System.Drawing.Size(312, 25);
            this.server.TabIndex = 5;
            this.server.DropDown += new System.EventHandler(this.server_DropDown);
            //
            // dbtype
            //
            this.dbtype.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dbtype.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dbtype.FormattingEnabled = true;
            this.dbtype.Items.AddRange(new object[] {
            "Microsoft Access",
            "Microsoft SQL Server",
            "MySQL",
            "Oracle",
            "PostgreSQL",
            "Cubrid (beta testing)"});
            this.dbtype.Location = new System.Drawing.Point(127, 20);
            this.dbtype.Name = "dbtype";
            this.dbtype.Size = new System.Drawing.Size(357, 25);
            this.dbtype.TabIndex = 2;
            this.dbtype.SelectedIndexChanged += new System.EventHandler(this.dbtype_SelectedIndexChanged);
            //
            // btnOk
            //
            this.btnOk.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOk.Location = new System.Drawing.Point(355, 311);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 27);
            this.btnOk.TabIndex = 10;
            this.btnOk.Text = "&Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            //
            // btnCancel
            //
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(441, 311);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 27);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            //
            // profile
            //
            this.profile.BackColor = System.Drawing.Color.Cornsilk;
            this.profile.DropDownHeight = 380;
            this.profile.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.profile.FormattingEnabled = true;
            this.profile.IntegralHeight = false;
            this.profile.ItemHeight = 20;
            this.profile.Location = new System.Drawing.Point(96, 7);
            this.profile.Name = "profile";
            this.profile.Size = new System.Drawing.Size(335, 28);
            this.profile.TabIndex = 0;
            this.profile.SelectedIndexChanged += new System.EventHandler(this.profile_SelectedIndexChanged);
            //
            // profile_lbl
            //
            this.profile_lbl.AutoSize = true;
            this.profile_lbl.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.profile_lbl.Location = new System.Drawing.Point(7, 12);
            this.profile_lbl.Name = "profile_lbl";
            this.profile_lbl.Size = new System.Drawing.Size(74, 15);
            this.profile_lbl.TabIndex = 7;
            this.profile_lbl.Text = "Profile name";
            //
            // btnRemoveProfile
            //
            this.btnRemoveProfile.BackColor = System.Drawing.SystemColors.Control;
            this.btnRemoveProfile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRemoveProfile.FlatAppearance.BorderSize = 0;
            this.btnRemoveProfile.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnRemoveProfile.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnRemoveProfile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRemoveProfile.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRemoveProfile.Image = ((System.Drawing.Image)(resources.GetObject("btnRemoveProfile.Image")));
            this.btnRemoveProfile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRemoveProfile.Location = new System.Drawing.Point(441, 7);
            this.btnRemoveProfile.Name = "btnRemoveProfile";
            this.btnRemoveProfile.Size = new System.Drawing.Size(88, 29);
            this.btnRemoveProfile.TabIndex = 1;
            this.btnRemoveProfile.Text = "delete";
            this.btnRemoveProfile.UseVisualStyleBackColor = false;
            this.btnRemoveProfile.Click += new System.EventHandler(this.btnRemoveProfile_Click);
            //
            // database
            //
            this.database.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.database.Location = new System.Drawing.Point(102, 143);
            this.database.Name = "database";
            this.database.Size = new System.Drawing.Size(382, 25);
            this.database.TabIndex = 7;
            this.database.DropDown += new System.EventHandler(this.database_DropDown);
            this.database.SelectedIndexChanged += new System.EventHandler(this.database_SelectedIndexChanged);
            //
            // database_lbl
            //
            this.database_lbl.AutoSize = true;
            this.database_lbl.BackColor = System.Drawing.Color.Transparent;
            this.database_lbl.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.database_lbl.Location = new System.Drawing.Point(13, 148);
            this.database_lbl.Name = "database_lbl";
            this.database_lbl.Size = new System.Drawing.Size(55, 15);
            this.database_lbl.TabIndex = 11;
            this.database_lbl.Text = "Database";
            //
            // btnHelp
            //
            this.btnHelp.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHelp.Location = new System.Drawing.Point(10, 311);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(80, 27);
            this.btnHelp.TabIndex = 9;
            this.btnHelp.Text = "Help";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            //
            // StorePasswords
            //
            this.StorePasswords.AutoSize = true;
            this.StorePasswords.Checked = true;
            this.StorePasswords.CheckState = System.Windows.Forms.CheckState.Checked;
            this.StorePasswords.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.StorePasswords.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StorePasswords.Location = new System.Drawing.Point(16, 186);
            this.StorePasswords.Name = "StorePasswords";
            this.StorePasswords.Size = new System.Drawing.Size(100, 19);
            this.StorePasswords.TabIndex = 8;
            this.StorePasswords.Text = "Save password";
            this.StorePasswords.UseVisualStyleBackColor = true;
            //
            // imageList1
            //
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "MsAccess.ico");
            this.imageList1.Images.SetKeyName(1, "SqlServer.ico");
            this.imageList1.Images.SetKeyName(2, "MySQL.ico");
            this.imageList1.Images.SetKeyName(3, "Oracle.ico");
            this.imageList1.Images.SetKeyName(4, "postgre.ico");
            this.imageList1.Images.SetKeyName(5, "cubrid.jpg");
            //
            // dbPicture
            //
            this.dbPicture.BackColor = System.Drawing.SystemColors.Control;
            this.dbPicture.Location = new System.Drawing.Point(102, 24);
            this.dbPicture.Name = "dbPicture";
            this.dbPicture.Size = new System.Drawing.Size(19, 18);
            this.dbPicture.TabIndex = 14;
            this.dbPicture.TabStop = false;
            //
            // port
            //
            this.port.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.port.Location = new System.Drawing.Point(420, 112);
            this.port.Name = "port";
            this.port.Size = new System.Drawing.Size(64, 25);
            this.port.TabIndex = 6;
            //
            // provider
            //
            this.provider.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.provider.Location = new System.Drawing.Point(14, 41);
            this.provider.Name = "provider";
            this.provider.Size = new System.Drawing.Size(483, 25);
            this.provider.TabIndex = 12;
            //
            // provider_lbl
            //
            this.provider_lbl.AutoSize = true;
            this.provider_lbl.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.provider_lbl.Location = new System.Drawing.Point(11, 23);
            this.provider_lbl.Name = "provider_lbl";
            this.provider_lbl.Size = new System.Drawing.Size(76, 15);
            this.provider_lbl.TabIndex = 15;
            this.provider_lbl.Text = ".Net provider";
            //
            // connstr
            //
            this.connstr.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.connstr.Location = new System.Drawing.Point(14, 116);
            this.connstr.Name = "connstr";
            this.connstr.Size = new System.Drawing.Size(483, 22);
            this.connstr.TabIndex = 13;
            //
            // connstr_lbl
            //
            this.connstr_lbl.AutoSize = true;
            this.connstr_lbl.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.connstr_lbl.Location = new System.Drawing.Point(11, 98);
            this.connstr_lbl.Name = "connstr_lbl";
            this.connstr_lbl.Size = new System.Drawing.Size(102, 15);
            this.connstr_lbl.TabIndex = 17;
            this.connstr_lbl.Text = "Connection string";
            //
            // tabControl1
            //
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(9, 57);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(511, 239);
            this.tabControl1.TabIndex = 19;
            //
            // tabPage1
            //
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Controls.Add(this.dbtype);
            this.tabPage1.Controls.Add(this.dbtype_lbl);
            this.tabPage1.Controls.Add(this.userid_lbl);
            this.tabPage1.Controls.Add(this.password_lbl);
            this.tabPage1.Controls.Add(this.server_lbl);
            this.tabPage1.Controls.Add(this.port);
            this.tabPage1.Controls.Add(this.StorePasswords);
            this.tabPage1.Controls.Add(this.userid);
            this.tabPage1.Controls.Add(this.dbPicture);
            this.tabPage1.Controls.Add(this.password);
            this.tabPage1.Controls.Add(this.server);
            this.tabPage1.Controls.Add(this.database);
            this.tabPage1.Controls.Add(this.database_lbl);
            this.tabPage1.Location = new System.Drawing.Point(4, 24);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(503, 211);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Known databases";
            //
            // tabPage2
            //
            this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage2.Controls.Add(this.provider);
            this.tabPage2.Controls.Add(this.connstr);
            this.tabPage2.Controls.Add(this.provider_lbl);
            this.tabPage2.Controls.Add(this.connstr_lbl);
            this.tabPage2.Location = new System.Drawing.Point(4, 24);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(503, 211);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "By connection string";
            //
            // frmConnect
            //
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(532, 350);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.profile);
            this.Controls.Add(this.profile_lbl);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnRemoveProfile);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmConnect";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FreeSql - database selection";
            this.Activated += new System.EventHandler(this.frmConnect_Activated);
            this.Load += new System.EventHandler(this.frmConnect_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dbPicture)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
