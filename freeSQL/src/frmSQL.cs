/*
 * Runs the main window of a database query tool: an object tree on the left, an SQL editor, and a
 * result grid bound through bindingSource. Five panes each keep their own provider, connection
 * string, editor text, result table, file name and grid cell in arrays indexed by actualPane,
 * which SwitchToPane saves and restores. Tree nodes load their children on first expansion, and
 * their tags (T, V, S, F, I) drive browsing, statement generation, drag and drop and DDL output.
 * Database work goes through the n7 field, and its ProviderType picks the per-database SQL. Load
 * must run first: it prepares the registry key, may ask for a connection, fills every pane slot
 * and builds the tree.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Runtime.InteropServices;
using System.Diagnostics;
using Microsoft.Win32;
using System.Reflection;

namespace freeSQL
{
    public class frmSQL : Form
    {
        /// <summary>
        /// The pane on screen keeps its provider and connection string here. SwitchToPane copies
        /// them out to the pane arrays and loads the target pane's values back in, and the form's
        /// database calls all go through this field.
        /// </summary>
        private velrolor.velrolor7 n7 = new velrolor.velrolor7("", "", true);
        /// <summary>
        /// Set by Escape; checked and reset by tree loading and the script runner.
        /// </summary>
        private bool cancel = false;
        /// <summary>
        /// Set once in the constructor. When true, Load disables commit, import and script running
        /// and makes the grid read-only, execute refuses anything that is not a SELECT, and
        /// cellEdit opens its dialog read-only.
        /// </summary>
        private bool queryOnlyMode = false;
        /// <summary>
        /// Static, so shared by every instance of the form.
        /// </summary>
        private static int findPos = 0;
        /// <summary>
        /// Last search text, kept between dialogs so Find and Replace open with it filled in and
        /// Find next can reuse it without a dialog. It is static like findPos, so every instance of
        /// the form shares it.
        /// </summary>
        private static string findText = "";
        /// <summary>
        /// Ordinal when Match case is ticked, OrdinalIgnoreCase otherwise. Find next has no dialog,
        /// so it uses whatever the last Find or Replace chose.
        /// </summary>
        private static StringComparison findComparison = StringComparison.Ordinal;
        /// <summary>
        /// Collects each failing script statement with its error message, followed by a dashed
        /// line. execute and the script runner reset it when they start, and Show last error
        /// displays it read-only.
        /// </summary>
        private string lastError = "";

        /// <summary>
        /// Line width for wrapping generated SQL, and the length of the dashed lines in script
        /// reports.
        /// </summary>
        private const int MARGIN = 90;
        /// <summary>
        /// Separates a name from its type or index details in tree node text. Code that needs the
        /// bare name splits on it.
        /// </summary>
        private const char FS = '\u00a0';
        /// <summary>
        /// Per-pane state, indexed by actualPane (0 to 4). The values of the pane on screen live in
        /// the controls and n7 until SwitchToPane saves them.
        /// </summary>
        private string[] paneProvider = new string[5];
        /// <summary>
        /// SwitchToPane compares the slot of the pane being left with the target's to decide
        /// whether the tree must be rebuilt. btnConnect_Click builds the pane labels from these
        /// strings.
        /// </summary>
        private string[] paneConnStr = new string[5];
        /// <summary>
        /// Editor text of each pane, saved when the pane is left and put back into sqlText when it
        /// is entered again.
        /// </summary>
        private string[] paneSqlText = new string[5];
        /// <summary>
        /// Last query run in each pane; grid commit and the print header use it.
        /// </summary>
        private string[] lastSqlText = new string[5];
        /// <summary>
        /// Set by every key press in the editor. Opening a file, starting a new query or generating
        /// a browse query clears it. It gates the New prompt and decides whether AddToHistory
        /// writes to the history file.
        /// </summary>
        private bool[] modifiedSqlText = new bool[5];
        /// <summary>
        /// Result table of each pane, rebound to bindingSource when the pane is entered. Load
        /// starts each slot with an empty table, so the first switch to any pane has a table to
        /// bind.
        /// </summary>
        private DataTable[] paneDataTable = new DataTable[5];
        /// <summary>
        /// File the pane's text was opened from or saved to. SetStatusText shows it in the title,
        /// Save offers it as the default name, and btnPrint passes it to DataTableToHtml.
        /// </summary>
        private string[] paneFileName = new string[5];
        /// <summary>
        /// Row and column of the current grid cell of each pane, saved on leaving and restored on
        /// entering. Both start at 0, the first cell.
        /// </summary>
        private int[] gridRow = new int[5];
        private int[] gridCol = new int[5];
        /// <summary>
        /// Index 0 to 4 of the pane on screen. It picks the slot in every pane array, and
        /// SetCaption shows it as Pane 1 to Pane 5.
        /// </summary>
        private int actualPane = 0;

        /// <summary>
        /// Auto-size mode passed to gridSizing. It is not read from the registry, so it starts at
        /// the enum's zero value and the first Resize click moves it to DisplayedCellsExceptHeader
        /// through the switch's default case.
        /// </summary>
        private DataGridViewAutoSizeColumnsMode optGridSize;
        /// <summary>
        /// Read from the ShowAllObj setting. When true, the tree lists objects of all schemas as
        /// schema.name, and the column, index and DDL queries split node text on that dot to get
        /// owner and table.
        /// </summary>
        private bool optShowAllObj = false;
        /// <summary>
        /// Read from the TableAlias setting. When it is not empty, queryBuild puts it before every
        /// column and after the table name.
        /// </summary>
        private string optTableAlias;
        /// <summary>
        /// Row limit text from the MaxRecords setting, 100 when missing. queryBuild uses it when no
        /// limit is passed, and the text 0 means no limit clause at all.
        /// </summary>
        private string qLimit;

        /// <summary>
        /// Any mode other than -plus (case ignored) starts in query-only mode: only SELECTs run and
        /// the grid cannot be edited.
        /// </summary>
        public frmSQL(string ProviderName, string ConnectionString, string mode)
        {
            // The mode is lowered first, so -PLUS and -Plus also unlock full mode. A null mode
            // throws here, since ToLower is called on it.
            if (mode.ToLower() == "-plus")
                queryOnlyMode = false;
            else
                queryOnlyMode = true;
            // Both values may be empty, for example when the form is started without arguments.
            // Load then opens the connection dialog before anything else.
            n7.ProviderName = ProviderName;
            n7.ConnectionString = ConnectionString;
            InitializeComponent();
        }

        /// <summary>
        /// If the provider or connection string is missing, the connection dialog is shown, and
        /// cancelling it closes the form. All five panes start on the same connection.
        /// </summary>
        private void frmSQL_Load(object sender, EventArgs e)
        {
            // Initialize Registry
            RegistryKey rkey = Registry.CurrentUser.OpenSubKey(@"Software\FreeSQL", true);
            // On first run the key does not exist and is created, so GetSettings can open it later
            // with OpenSubKey.
            if (rkey == null)
                rkey = Registry.CurrentUser.CreateSubKey(@"Software\FreeSQL");
            // if current version key not found -> previous installed version -> delete all keys
            if (rkey.GetValue("InstalledVersion") == null)
            {
                // Clearing all values makes GetSettings fall back to its defaults.
                string[] setNames = rkey.GetValueNames();
                for (int ixk = 0; ixk < setNames.Length; ixk++)
                    rkey.DeleteValue(setNames[ixk]);
            }
            // update registry installed version
            rkey.SetValue("InstalledVersion", Assembly.GetExecutingAssembly().GetName().Version.ToString());

            // An empty provider or connection string sends the user to the connection dialog. The
            // pane arrays are not filled yet, so ChooseDB's write to pane 0 is repeated below with
            // the same values.
            if (n7.ProviderName == "" || n7.ConnectionString == "")
                if (!ChooseDB())
                {
                    // Closing from Load ends the form, and the return skips the rest of the setup,
                    // so none of the pane slots are filled.
                    this.Close();
                    return;
                }

            // The caption and status labels now show the user, server and database of the
            // connection in use.
            SetCaption();

            // Query-only mode shuts every editing path: commit, import and script running are
            // disabled, the grid cannot be edited or lose rows, and the add, duplicate and delete
            // buttons are hidden.
            if (queryOnlyMode)
            {
                btnCommitMenu.Enabled = false;
                btnImport.Enabled = false;
                btnExecuteScript.Enabled = false;

                sqlGrid.ReadOnly = true;
                sqlGrid.AllowUserToDeleteRows = false;

                bindingNavigatorAddNewItem.Visible = false;
                bindingNavigatorDupRecItem.Visible = false;
                bindingNavigatorDeleteItem.Visible = false;
            }

            // The handler moves the progress bar while DataTableToHtml builds the print output, so
            // the window keeps updating during a long print.
            n7.DataTableToHtmlElapsed += new EventHandler(n7_DataTableToHtmlElapsed);

            // Every pane starts on the connection chosen at startup, with empty text, an empty
            // result table, no file name and the first grid cell, so SwitchToPane always finds a
            // DataTable to bind.
            for (int ix = 0; ix < 5; ix++)
            {
                paneProvider[ix] = n7.ProviderName;
                paneConnStr[ix] = n7.ConnectionString;
                paneSqlText[ix] = "";
                lastSqlText[ix] = "";
                modifiedSqlText[ix] = false;
                paneDataTable[ix] = new DataTable();
                paneFileName[ix] = "";
                gridRow[ix] = 0;
                gridCol[ix] = 0;
            }
            // Pane 1 is checked to match actualPane 0. GetSettings then applies fonts and options
            // and builds the tree's three groups.
            btnPane1.Checked = true;
            // GetSettings also rebuilds the tree.
            GetSettings();
            WindowState = FormWindowState.Maximized;
        }

        void n7_DataTableToHtmlElapsed(object o, EventArgs e)
        {
            // DataTableToHtml kind of Application.DoEvents(), show that it is not crashed
            ToolStripProgressBar pb = (ToolStripProgressBar)statusBar.Items["pBar"];
            // Each call moves the bar on by one. btnPrint sets its maximum to the row count and
            // shows it before calling DataTableToHtml.
            pb.Value += 1;
            Cursor = Cursors.AppStarting;
            Application.DoEvents();
        }


        /// <summary>
        /// Focus goes back to the editor each time the window is activated, so typing can start at
        /// once after a dialog or after switching windows.
        /// </summary>
        private void frmSQL_Activated(object sender, EventArgs e)
        {
            sqlText.Focus();
        }

        /// <summary>
        /// Asks only when the editor holds text.
        /// </summary>
        private void frmSQL_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (sqlText.Text != "")
                if (MessageBox.Show("Do you really want to quit?", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    e.Cancel = true;
        }

        /// <summary>
        /// Escape first stops a running fetch by disabling btnStop. When no fetch is running, it
        /// sets the cancel flags read by tree loading and the script runner.
        /// </summary>
        private void frmSQL_KeyUp(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so these shortcuts fire whichever control has focus. Each test
            // compares the whole KeyData, so pressing an extra modifier such as Shift gives no
            // match.
            if (e.KeyData == (Keys.Escape))
            {
                if (btnStop.Enabled)
                    btnStop.Enabled = false;
                else
                {
                    cancel = true;
                    n7.Cancel = true;
                }
            }
            else if (e.KeyData == (Keys.Control | Keys.K))
                btnConnect_ButtonClick(sender, e);
            else if (e.KeyData == (Keys.Control | Keys.F12))
                EasterEgg1();
            else if (e.KeyData == (Keys.Control | Keys.A))
            {
                // Ctrl+A selects all of the editor text, even when the grid or the tree has focus,
                // and moves focus to the editor.
                sqlText.SelectionStart = 0;
                sqlText.SelectionLength = sqlText.Text.Length;
                sqlText.Focus();
            }
            else if (e.KeyData == (Keys.Alt | Keys.F2))
                btnEdit_Click(sender, e);
            else if (e.KeyData == (Keys.F5))
                btnRefresh_Click(sender, e);
            else if (e.KeyData == (Keys.Control | Keys.U))
                btnLowerCase_Click(sender, e);
            else if (e.KeyData == (Keys.Control | Keys.Alt | Keys.U))
                btnUpperCase_Click(sender, e);
            else if (e.KeyData == (Keys.F4))
                btnHistory_Click(sender, e);
        }

        // -----------------------------------------------------
        private void EasterEgg1()
        {
            // Shows a schema collection of the connection in the grid. The editor text is the
            // collection name, then optional comma-separated restrictions, where an empty one
            // becomes null. Columns,,,ORDERS gives collection Columns with restrictions null,
            // null, ORDERS. Empty text lists the available collections.
            DbConnection cnt = n7.CreateConnection();

            // The open comes before the try, so only GetSchema errors get the warning box, and the
            // finally closes the connection once the try has been entered.
            DataTable dt = new DataTable();
            cnt.Open();
            string collName = sqlText.Text;
            string[] collParam = null;
            // pos > 0 treats only a comma after at least one character as the start of the
            // restrictions; text such as ,X has pos 0 and is passed whole as the collection name.
            int pos = collName.IndexOf(',');
            if (pos > 0)
            {
                string[] par = collName.Substring(pos + 1).Split(',');
                for (int ix = 0; ix < par.Length; ix++)
                    if (par[ix] == "")
                        par[ix] = null;
                collParam = par;
                collName = collName.Substring(0, pos);
            }
            try
            {
                if (collParam != null)
                    dt = cnt.GetSchema(collName, collParam);
                else if (collName != "")
                    dt = cnt.GetSchema(collName);
                else
                    dt = cnt.GetSchema();
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                cnt.Close();
            }
            // On failure dt is still the empty table created above, so the grid is cleared. The
            // grid is bound straight to the table here, not through bindingSource.
            sqlGrid.DataSource = dt;
        }

        // -----------------------------------------------------
        private void btnImport_Click(object sender, EventArgs e)
        {
            // Expanding and collapsing the Tables node loads its children, whose names go to the
            // import dialog. The tree is rebuilt afterwards to show new tables.
            TreeNode tn = sqlTree.Nodes[0];
            sqlTree.BeginUpdate();
            tn.Expand(); tn.Collapse();
            sqlTree.EndUpdate();
            // The names are the Tables group's children; when all objects are shown they carry a
            // schema prefix such as HR.EMP.
            string[] dbObjNames = new string[tn.Nodes.Count];
            for (int ix = 0; ix < tn.Nodes.Count; ix++)
                dbObjNames[ix] = tn.Nodes[ix].Text;

            frmImport f = new frmImport(dbObjNames, n7);
            f.ShowDialog(this);
            ResetTree();
        }

        // -----------------------------------------------------
        private void btnExport_Click(object sender, EventArgs e)
        {
            // Saves the bound table in the format chosen by the extension. .xml includes the
            // schema. .sql writes one INSERT per row. .csv uses ; separators and quoted fields.
            // .txt is tab-separated with a header line. .dat runs values together with no header.
            if (sqlGrid.Rows.Count == 0)
            {
                // An empty grid exports nothing. The grid's new-row line counts as a row, so an
                // editable grid with no data still passes this check.
                MessageBox.Show("Nothing to export", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The bound table's name becomes the INSERT target. A table filled by execute is
            // created without a name, so query results use the file-name fallback below.
            string tableInsert = ((DataTable)bindingSource.DataSource).TableName;
            string filter = "XML format|*.xml|Excel compatible format|*.csv|Text file delimited by tab|*.txt|Text file without delimiter|*.dat|Insert statements|*.sql";
            string title = "About to export...";

            freelib fl = new freelib();
            // The selected tree node's text is offered as the file name, or nothing when no node
            // is selected.
            string fn = fl.SaveFileDialogBox(filter, (sqlTree.SelectedNode != null ? sqlTree.SelectedNode.Text : ""), title);
            if (fn == "")
                return;

            if (tableInsert == "")
            {
                // Without a table name, the file name becomes the INSERT target, e.g. my-data
                // 2.sql gives my_data_2.
                tableInsert = Path.GetFileNameWithoutExtension(fn).Replace('-', '_').Replace(' ', '_');
                tableInsert = n7.StringFilter(tableInsert, velrolor.velrolor7.StringType.Identifier, "_");
            }

            SetStatusText("Exporting data...");
            // The extension is lowered, so .XML and .xml take the same branch. Any extension other
            // than .xml and .sql falls to the text branch, where only .csv and .txt write a header
            // line.
            string fnext = Path.GetExtension(fn).ToLower();
            if (fnext == ".xml")
            {
                DataTable dtx = (DataTable) bindingSource.DataSource;
                if (dtx.TableName == "") 
                { 
                    // The derived name is set on the bound table itself, so the table keeps it
                    // after the export.
                    dtx.TableName = tableInsert; 
                }
                dtx.WriteXml(fn, XmlWriteMode.WriteSchema);
            }
            else if (fnext == ".sql")
            {
                StreamWriter sw = new StreamWriter(fn);
                DataTable dt = (DataTable)bindingSource.DataSource;
                // The INSERT head, with the table's column names as they are and no quoting, is
                // built once and reused for every row.
                string sqlInsert = "INSERT INTO ";
                sqlInsert += tableInsert;
                sqlInsert += " (";
                for (int ixc = 0; ixc < dt.Columns.Count; ixc++)
                {
                    if (ixc > 0)
                        sqlInsert += ", ";
                    sqlInsert += dt.Columns[ixc].ColumnName;
                }
                sqlInsert += ") VALUES (";
                // Rows are read from the table, not the grid, so grid sorting and column order do
                // not affect the INSERT statements.
                for (int ixr = 0; ixr < dt.Rows.Count; ixr++)
                {
                    string sqlValues = "";
                    for (int ixc = 0; ixc < dt.Columns.Count; ixc++)
                    {
                        if (ixc > 0)
                            sqlValues += ", ";
                        // Null becomes null, and strings are quoted with ' doubled. Dates use each
                        // provider's literal syntax, else a quoted ISO text, and decimals always use a dot. Values whose
                        // text starts with System, such as byte arrays, become null.
                        if (dt.Rows[ixr][ixc] == DBNull.Value)
                            sqlValues += "null";
                        else if (dt.Columns[ixc].DataType == System.Type.GetType("System.String"))
                            sqlValues += "'" + dt.Rows[ixr][ixc].ToString().Replace("'", "''") + "'";
                        else if (dt.Columns[ixc].DataType == System.Type.GetType("System.DateTime"))
                        {
                            // odpNet gets a to_date call with an explicit pattern, SQL a Convert
                            // with style 120, OLEDB a value between # signs, and every other
                            // provider a plain quoted text.
                            if (n7.ProviderType == velrolor.velrolor7.ProviderTypes.odpNet)
                                sqlValues += "to_date('" + Convert.ToDateTime(dt.Rows[ixr][ixc]).ToString(@"yyyy-MM-dd HH\:mm\:ss") + "','yyyy-mm-dd hh24:mi:ss')";
                            else if (n7.ProviderType == velrolor.velrolor7.ProviderTypes.SQL)
                                sqlValues += "Convert(DateTime,'" + Convert.ToDateTime(dt.Rows[ixr][ixc]).ToString(@"yyyy-MM-dd HH\:mm\:ss") + "',120)";
                            else if (n7.ProviderType == velrolor.velrolor7.ProviderTypes.OLEDB)
                                sqlValues += "#" + Convert.ToDateTime(dt.Rows[ixr][ixc]).ToString(@"dd/MM/yyyy HH:mm:ss") + "#";
                            else
                                sqlValues += "'" + Convert.ToDateTime(dt.Rows[ixr][ixc]).ToString(@"yyyy-MM-dd HH\:mm\:ss") + "'";
                        }
                        else if (dt.Columns[ixc].DataType == System.Type.GetType("System.Decimal"))
                            sqlValues += dt.Rows[ixr][ixc].ToString().Replace(",", ".");
                        else if (dt.Rows[ixr][ixc].ToString().StartsWith("System"))
                            sqlValues += "null";
                        else
                            sqlValues += dt.Rows[ixr][ixc].ToString();
                    }
                    // Each row closes its VALUES list and ends with a semicolon, giving lines like
                    // INSERT INTO T (A, B) VALUES (1, 'x');
                    sqlValues += ")";
                    sw.WriteLine(sqlInsert + sqlValues + ";");
                }
                sw.Close();
            }
            else
            {
                string line = ""; // colum title and row content
                StreamWriter sw = new StreamWriter(fn);
                // Header line: .csv quotes each header and separates them with ;, .txt ends every
                // header with a tab, the last included, and any other extension leaves the line
                // empty so no header is written.
                for (int ixc = 0; ixc < sqlGrid.ColumnCount; ixc++)
                {
                    if (fnext == ".csv")
                    {
                        line += "\"" + sqlGrid.Columns[ixc].HeaderText + "\"";
                        if (ixc < sqlGrid.ColumnCount - 1)
                            line += ";";
                    }
                    else if (fnext == ".txt")
                        line += sqlGrid.Columns[ixc].HeaderText + Convert.ToChar(9).ToString();
                    else
                        line = "";
                }
                if (line != "")
                    sw.WriteLine(line);

                // Text formats read the grid, not the table, so rows follow the grid's current
                // sort order and columns its current order.
                for (int ixr = 0; ixr < sqlGrid.Rows.Count; ixr++)
                {
                    // The grid's empty line for a new row is no data.
                    if (sqlGrid.Rows[ixr].IsNewRow)
                        continue;
                    line = "";
                    for (int ixc = 0; ixc < sqlGrid.Rows[ixr].Cells.Count; ixc++)
                    {
                        string cellText = n7.nvl(sqlGrid.Rows[ixr].Cells[ixc].Value);

                        if (fnext == ".csv")
                        {
                            // Embedded quotes are doubled, e.g. 12" pipe is written as "12""
                            // pipe".
                            line += "\"" + cellText.Replace("\"", "\"\"") + "\"";
                            if (ixc < sqlGrid.Rows[ixr].Cells.Count - 1)
                                line += ";";
                        }
                        else if (fnext == ".txt")
                            line += cellText + Convert.ToChar(9).ToString();
                        else if (fnext == ".dat")
                            line += cellText;
                    }
                    // Each row becomes one line: .csv fields are quoted and separated by ;, .txt
                    // lines end with a trailing tab, and .dat values are run together with no
                    // separator.
                    sw.WriteLine(line);
                }
                sw.Close();
            }
            SetStatusText("");
            MessageBox.Show("Export completed", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Mono's grid leaves out BLOB (byte[]) columns, which are added by hand when it is bound
        /// to the pane's table. Unbinding drops only the columns the grid made itself, so those
        /// added by hand are removed then.
        /// </summary>
        private void sqlGrid_DataSourceChanged(object sender, EventArgs e)
        {
            if (sqlGrid.DataSource == null)
                sqlGrid.Columns.Clear();
            else if (sqlGrid.DataSource == bindingSource && bindingSource.DataSource is DataTable)
                foreach (DataColumn dc in ((DataTable)bindingSource.DataSource).Columns)
                    if (dc.DataType == typeof(byte[]) && !sqlGrid.Columns.Contains(dc.ColumnName))
                    {
                        // The added column takes the table column's name and binding, and it is
                        // inserted at the table column's ordinal so it appears where the query
                        // returned it.
                        DataGridViewTextBoxColumn blob = new DataGridViewTextBoxColumn { Name = dc.ColumnName, DataPropertyName = dc.ColumnName };
                        blob.CellTemplate.ValueType = dc.DataType;
                        sqlGrid.Columns.Insert(dc.Ordinal, blob);
                    }
        }

        // -----------------------------------------------------
        private void btnConnect_ButtonClick(object sender, EventArgs e)
        {
            // A cancelled dialog leaves the tree and grid untouched. On success the tree is
            // rebuilt and the grid unbound; only the current pane takes the new connection, as
            // ChooseDB stores it for that pane alone.
            if (ChooseDB())
            {
                SetStatusText("Connecting...");
                ResetTree();
                sqlGrid.DataSource = null;
                bindingSource.DataSource = null;
                SetStatusText("");
            }
        }

        private void btnConnect_Click(object sender, System.EventArgs e)
        {
            // Labels each pane as user@data source, or user@server when there is no data source.
            if (paneConnStr[0] != null)
            {
                // Checking pane 0 stands for all five, because Load fills every slot in one loop.
                // Each label is rebuilt from its pane's stored connection string.
                btnPane1.Text = n7.GetConnectionProperty(paneConnStr[0], "user id") + "@" + n7.nvl(n7.GetConnectionProperty(paneConnStr[0], "data source"), n7.GetConnectionProperty(paneConnStr[0], "server"));
                btnPane2.Text = n7.GetConnectionProperty(paneConnStr[1], "user id") + "@" + n7.nvl(n7.GetConnectionProperty(paneConnStr[1], "data source"), n7.GetConnectionProperty(paneConnStr[1], "server"));
                btnPane3.Text = n7.GetConnectionProperty(paneConnStr[2], "user id") + "@" + n7.nvl(n7.GetConnectionProperty(paneConnStr[2], "data source"), n7.GetConnectionProperty(paneConnStr[2], "server"));
                btnPane4.Text = n7.GetConnectionProperty(paneConnStr[3], "user id") + "@" + n7.nvl(n7.GetConnectionProperty(paneConnStr[3], "data source"), n7.GetConnectionProperty(paneConnStr[3], "server"));
                btnPane5.Text = n7.GetConnectionProperty(paneConnStr[4], "user id") + "@" + n7.nvl(n7.GetConnectionProperty(paneConnStr[4], "data source"), n7.GetConnectionProperty(paneConnStr[4], "server"));
            }
        }

        /// <summary>
        /// The five pane handlers are alike: each checks its own item, unchecks the other four by
        /// hand, and switches to its index.
        /// </summary>
        private void btnPane1_Click(object sender, EventArgs e)
        {
            btnPane1.Checked = true; btnPane2.Checked = false; btnPane3.Checked = false; btnPane4.Checked = false; btnPane5.Checked = false;
            SwitchToPane(0);
        }

        private void btnPane2_Click(object sender, EventArgs e)
        {
            btnPane1.Checked = false; btnPane2.Checked = true; btnPane3.Checked = false; btnPane4.Checked = false; btnPane5.Checked = false;
            SwitchToPane(1);
        }

        private void btnPane3_Click(object sender, EventArgs e)
        {
            btnPane1.Checked = false; btnPane2.Checked = false; btnPane3.Checked = true; btnPane4.Checked = false; btnPane5.Checked = false;
            SwitchToPane(2);
        }

        private void btnPane4_Click(object sender, EventArgs e)
        {
            btnPane1.Checked = false; btnPane2.Checked = false; btnPane3.Checked = false; btnPane4.Checked = true; btnPane5.Checked = false;
            SwitchToPane(3);
        }

        private void btnPane5_Click(object sender, EventArgs e)
        {
            btnPane1.Checked = false; btnPane2.Checked = false; btnPane3.Checked = false; btnPane4.Checked = false; btnPane5.Checked = true;
            SwitchToPane(4);
        }

        /// <summary>
        /// On success, the new provider and connection string are stored for the current pane only.
        /// An exception from the dialog counts as a cancel.
        /// </summary>
        private bool ChooseDB()
        {
            // The dialog is given n7, and the provider and connection string read after it are
            // taken from n7, so a successful choice shows up there.
            frmConnect f = new frmConnect(n7);
            try
            {
                f.ShowDialog();
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                f.Choosed = false;
            }
            if (f.Choosed)
            {
                SetCaption();
                paneProvider[actualPane] = n7.ProviderName;
                paneConnStr[actualPane] = n7.ConnectionString;
            }
            return f.Choosed;
        }

        /// <summary>
        /// Saves the current pane's editor text, result table, provider, connection string and grid
        /// cell, then loads those of the target pane. Saving must come before actualPane changes,
        /// since every pane array is indexed by it. The tree is rebuilt only when the two
        /// connection strings differ.
        /// </summary>
        private void SwitchToPane(int pane)
        {
            // The current values are saved first, because ChooseDB or Connect may have changed n7
            // while this pane was on screen.
            paneProvider[actualPane] = n7.ProviderName;
            paneConnStr[actualPane] = n7.ConnectionString;
            // Equal connection strings keep the tree as it is, expanded nodes included; a
            // different string rebuilds it with unloaded groups.
            if (paneConnStr[actualPane] != paneConnStr[pane])
                ResetTree();

            paneSqlText[actualPane] = sqlText.Text;
            // The table object itself is kept, and grid edits live in it, so uncommitted changes
            // travel with the pane and can still be committed after switching back.
            paneDataTable[actualPane] = (DataTable)bindingSource.DataSource;

            // CurrentCell is null when the grid is empty or unbound, and the pane then keeps the
            // cell saved earlier.
            if (sqlGrid.CurrentCell != null)
            {
                gridRow[actualPane] = sqlGrid.CurrentCell.RowIndex;
                gridCol[actualPane] = sqlGrid.CurrentCell.ColumnIndex;
            }

            actualPane = pane;
            n7.ProviderName = paneProvider[actualPane];
            n7.ConnectionString = paneConnStr[actualPane];
            sqlText.Text = paneSqlText[actualPane];
            // Unbinding before swapping the table follows the pattern execute uses;
            // sqlGrid_DataSourceChanged clears the columns on null and adds byte-array columns
            // when the grid is bound again.
            sqlGrid.DataSource = null;
            bindingSource.DataSource = paneDataTable[actualPane];
            sqlGrid.DataSource = bindingNavigator.BindingSource;
            try
            {
                // The saved cell may not exist in the restored table, for example when it is
                // empty. The exception is then ignored.
                sqlGrid.CurrentCell = sqlGrid.Rows[gridRow[actualPane]].Cells[gridCol[actualPane]];
            }
            catch
            {
                // nothing
            }

            SetCaption();
            SetStatusText("");
        }

        // ----------------------------------------------------
        private void btnNewQuery_Click(object sender, EventArgs e)
        {
            // Asks only when the pane's text was typed into since it was loaded or cleared.
            if (modifiedSqlText[actualPane] == true)
                if (MessageBox.Show("Command has been modified, do you want to continue?", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    return;

            // The editor is emptied and the pane forgets its file name, so the next Save asks for
            // a new file.
            sqlText.Text = "";
            paneFileName[actualPane] = "";
            modifiedSqlText[actualPane] = false;
            // With bindingSource emptied, leaving this pane stores null as its table, and
            // returning to it binds nothing.
            sqlGrid.DataSource = null;
            bindingSource.DataSource = null;
            SetStatusText("");
        }

        private void btnOpenQuery_Click(object sender, EventArgs e)
        {
            freelib fl = new freelib();
            string fn = fl.OpenFileDialogBox("Sql script|*.sql|Text files|*.txt|All files|*");
            if (fn == "")
                return;

            try
            {
                StreamReader rea = new StreamReader(fn);
                sqlText.Text = rea.ReadToEnd();
                rea.Close();

                // Loaded text counts as unmodified, so running it unchanged writes nothing to the
                // history file and New asks no question.
                modifiedSqlText[actualPane] = false;
                paneFileName[actualPane] = fn;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            SetStatusText("");
        }

        private void btnSaveQuery_Click(object sender, EventArgs e)
        {
            if (sqlText.Text != "")
            {
                freelib fl = new freelib();
                // The pane's file name is offered as the default, so a second save proposes the
                // same file. A cancelled dialog keeps the old name.
                string fn = fl.SaveFileDialogBox("Sql script|*.sql|Text files|*.txt", paneFileName[actualPane], "");
                if (fn == "")
                    return;

                n7.FileWrite(fn, sqlText.Text, false);
                paneFileName[actualPane] = fn;
            }
            SetStatusText("");
        }

        /// <summary>
        /// Browses the selected table, view or synonym, or for a column node only that column of
        /// its parent table. Clearing the modified flag keeps the generated query out of the
        /// history file, since AddToHistory writes only edited text.
        /// </summary>
        private void browse(string Limit)
        {
            // Table, view and synonym nodes select all their columns. Limit goes to queryBuild,
            // where an empty value means the MaxRecords setting.
            if (GetNodeTag(sqlTree.SelectedNode) == "T" || GetNodeTag(sqlTree.SelectedNode) == "V" || GetNodeTag(sqlTree.SelectedNode) == "S")
            {
                modifiedSqlText[actualPane] = false;
                sqlText.Text = queryBuild(sqlTree.SelectedNode.Text, "*", Limit);
                execute();
                return;
            }
            if (GetNodeTag(sqlTree.SelectedNode) == "F")
            {
                modifiedSqlText[actualPane] = false;
                // For a column node the parent's text is the table and the part before FS is the
                // column, so ID FS int under ORDERS selects only ID from ORDERS.
                sqlText.Text = queryBuild(sqlTree.SelectedNode.Parent.Text, sqlTree.SelectedNode.Text.Split(new char[1] { FS })[0], Limit);
                execute();
                return;
            }
            MessageBox.Show("Please select a table or field", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        private void btnBrowseData_Click(object sender, EventArgs e)
        {
            browse("");
        }

        private void btnHistory_Click(object sender, EventArgs e)
        {
            // An empty ReturnValue leaves the editor unchanged; any other value replaces the whole
            // text.
            frmRecall rec = new frmRecall();
            rec.ShowDialog();
            if (rec.ReturnValue != "")
                sqlText.Text = rec.ReturnValue;
            SetStatusText("");
        }

        private void btnCreateSelect_Click(object sender, EventArgs e)
        {
            // The ? field makes queryBuild list every column and add a WHERE on the key columns
            // with parameter markers. The editor text is replaced, and nothing is run.
            if (n7.IsIn(GetNodeTag(sqlTree.SelectedNode), "T,V,S"))
                sqlText.Text = queryBuild(sqlTree.SelectedNode.Text, "?", "");
        }

        /// <summary>
        /// Builds an INSERT listing every column with one parameter marker each, e.g. INSERT INTO T
        /// (A, B) VALUES (:A, :B) when the marker is a colon. A line longer than MARGIN characters
        /// is wrapped at the next space.
        /// </summary>
        private void btnCreateInsert_Click(object sender, EventArgs e)
        {
            if (n7.IsIn(GetNodeTag(sqlTree.SelectedNode), "T,V,S"))
            {
                DataTable dt = new DataTable();
                // The where 1=2 query returns no rows but still gives the full column list in
                // table order.
                n7.DataTableFill(dt, "select * from " + n7.Quote(sqlTree.SelectedNode.Text) + " where 1=2");
                string strInsert = "INSERT INTO " + n7.Quote(sqlTree.SelectedNode.Text) + " (";
                for (int ix = 0; ix < dt.Columns.Count; ix++)
                    strInsert += n7.Quote(dt.Columns[ix].ColumnName) + ", ";
                // The 2 matches the ", " left after the last column, which is cut before the
                // closing bracket.
                strInsert = n7.RTrunc(strInsert, 2) + ")\r\nVALUES (";
                for (int ix = 0; ix < dt.Columns.Count; ix++)
                    strInsert += n7.ParamMarker + n7.StringFilter(dt.Columns[ix].ColumnName, velrolor.velrolor7.StringType.Minimal, "_") + ", ";
                strInsert = n7.RTrunc(strInsert, 2) + ")";
                // len counts characters since the last line start. The CRLF after the column list
                // resets it, so the VALUES line is measured on its own.
                int len = 0;
                sqlText.Text = "";
                bool quoted = false;
                for (int ixc = 0; ixc < strInsert.Length; ixc++)
                {
                    if (ixc < strInsert.Length - 1 && strInsert.Substring(ixc, 2) == "\r\n")
                        len = 0;
                    if (strInsert.Substring(ixc, 1) == "'" && !quoted)
                        quoted = true;
                    if (strInsert.Substring(ixc, 1) == "'" && quoted)
                        quoted = false;

                    if (len > MARGIN && !quoted && strInsert.Substring(ixc, 1) == " ")
                    {
                        sqlText.Text += "\r\n";
                        len = 0;
                    }
                    // The editor text is rebuilt one character at a time, so the wrapped statement
                    // replaces whatever was in the editor.
                    sqlText.Text += strInsert.Substring(ixc, 1);
                    len++;
                }
            }
        }

        /// <summary>
        /// Builds an UPDATE that sets every column from a new_ parameter, plus a WHERE on the
        /// primary key columns when the table has a key.
        /// </summary>
        private void btnCreateUpdate_Click(object sender, EventArgs e)
        {
            if (n7.IsIn(GetNodeTag(sqlTree.SelectedNode), "T,V,S"))
            {
                DataTable dt = new DataTable();
                // The null and true arguments are the form used wherever PrimaryKey is read
                // afterwards, here to build the WHERE.
                n7.DataTableFill(dt, "select * from " + n7.Quote(sqlTree.SelectedNode.Text) + " where 1=2", null, true);
                string strInsert = "UPDATE " + n7.Quote(sqlTree.SelectedNode.Text) + "\r\n   SET ";
                for (int ix = 0; ix < dt.Columns.Count; ix++)
                {
                    if (ix > 0)
                        strInsert += "       ";
                    // Each SET item ends with ", " and a line break. Later items start with 7
                    // spaces, the length of "   SET ", so the column names line up under the first
                    // one.
                    strInsert += n7.Quote(dt.Columns[ix].ColumnName) + " = " + n7.ParamMarker + "new_" + n7.StringFilter(dt.Columns[ix].ColumnName, velrolor.velrolor7.StringType.Minimal, "_") + ", " + "\r\n";
                }
                // 4 is the length of the ", \r\n" after the last SET item.
                strInsert = n7.RTrunc(strInsert, 4);
                // A table with no primary key gets no WHERE clause, so the generated UPDATE has no
                // row condition.
                if (dt.PrimaryKey.Length > 0)
                {
                    strInsert += "\r\n WHERE ";
                    for (int ix = 0; ix < dt.PrimaryKey.Length; ix++)
                    {
                        // Key conditions stand on their own lines joined by AND, e.g. WHERE ID =
                        // :ID then AND LINE = :LINE when the marker is a colon.
                        strInsert += n7.Quote(dt.PrimaryKey[ix].ColumnName) + " = " + n7.ParamMarker + n7.StringFilter(dt.PrimaryKey[ix].ColumnName, velrolor.velrolor7.StringType.Minimal, "_") + "\r\n";
                        if (ix < dt.PrimaryKey.Length - 1)
                            strInsert += "   AND ";
                    }
                }
                sqlText.Text = strInsert;
            }
        }

        /// <summary>
        /// Uses the same key-based WHERE as the generated UPDATE.
        /// </summary>
        private void btnCreateDelete_Click(object sender, EventArgs e)
        {

            if (n7.IsIn(GetNodeTag(sqlTree.SelectedNode), "T,V,S"))
            {
                DataTable dt = new DataTable();
                n7.DataTableFill(dt, "select * from " + n7.Quote(sqlTree.SelectedNode.Text) + " where 1=2", null, true);
                // As with the generated UPDATE, a table without a primary key gets no WHERE
                // clause.
                string strDelete = "DELETE " + n7.Quote(sqlTree.SelectedNode.Text);
                if (dt.PrimaryKey.Length > 0)
                {
                    strDelete += "\r\n WHERE ";
                    for (int ix = 0; ix < dt.PrimaryKey.Length; ix++)
                    {
                        strDelete += n7.Quote(dt.PrimaryKey[ix].ColumnName) + " = " + n7.ParamMarker + n7.StringFilter(dt.PrimaryKey[ix].ColumnName, velrolor.velrolor7.StringType.Minimal, "_") + "\r\n";
                        if (ix < dt.PrimaryKey.Length - 1)
                            strDelete += "   AND ";
                    }
                }
                sqlText.Text = strDelete;
            }
        }

        /// <summary>
        /// Builds DDL text for the selected table: DROP, CREATE with its columns, the primary key,
        /// then its other indexes. Each statement is followed by a "/" line, so execute and the
        /// script runner can split them. The text is appended to the editor.
        /// </summary>
        private void btnCreateTable_Click(object sender, EventArgs e)
        {
            TreeNode tn = sqlTree.SelectedNode;
            // Only table nodes qualify; views, synonyms, columns and groups return at once.
            if (GetNodeTag(tn) != "T")
                return;
            sqlTree.BeginUpdate();
            // Expanding loads the column nodes and the Indexes node with its children through
            // BeforeExpand. BeginUpdate keeps this from showing.
            tn.ExpandAll(); tn.Collapse();
            sqlTree.EndUpdate();

            DataTable ddl = new DataTable();
            string strQuery;
            // The table name is used as it appears in the tree, without quoting, in the DROP,
            // CREATE, ALTER and CREATE INDEX statements.
            string strCreate = "DROP TABLE " + tn.Text + "\r\n/\r\n";
            strCreate += "CREATE TABLE " + tn.Text + "\r\n(\r\n";

            // Column details come from syscolumns for SQL, from the tab-column views for odpNet,
            // and from the connection's Columns schema for every other provider.
            if (n7.ProviderType == velrolor.velrolor7.ProviderTypes.SQL)
            {
                string tableName = tn.Text;
                // The sysobjects lookup matches the bare table name, so a schema prefix is
                // dropped.
                if (tableName.IndexOf('.') > 0)
                    tableName = tableName.Split('.')[1];
                // The query matches the one used for the tree's column nodes: lower-case type
                // names from systypes, length, precision, scale and NOT NULL for columns that
                // allow no nulls.
                strQuery = "SELECT name column_name, (select top 1 lower(name) from systypes where xtype=syscolumns.xtype) data_type, length data_length, xprec data_precision, xscale data_scale, (case isnullable when 0 then 'NOT NULL' end) nullable " +
                           "  FROM syscolumns " +
                           "  WHERE id = (select id from sysobjects where name='" + tableName.Replace("'", "''") + "') " +
                           "  ORDER BY colorder";
                n7.DataTableFill(ddl, strQuery);
                for (int ix = 0; ix < ddl.Rows.Count; ix++)
                {
                    if (ix > 0) strCreate += ", \r\n";
                    // char, varchar and nvarchar get their length in brackets, with -1 written as
                    // max. numeric gets precision and scale when precision is set. Other types are
                    // written bare, each followed by the nullability text.
                    if (ddl.Rows[ix]["data_type"].ToString() == "char" ||
                        ddl.Rows[ix]["data_type"].ToString() == "varchar" ||
                        ddl.Rows[ix]["data_type"].ToString() == "nvarchar")
                        strCreate += n7.Quote(ddl.Rows[ix]["column_name"].ToString()) + " " + ddl.Rows[ix]["data_type"].ToString() + "(" + (ddl.Rows[ix]["data_length"].ToString() == "-1" ? "max" : ddl.Rows[ix]["data_length"].ToString()) + ") " + n7.nvl(ddl.Rows[ix]["nullable"]);
                    else if (ddl.Rows[ix]["data_type"].ToString() == "numeric" && n7.nvl(ddl.Rows[ix]["data_precision"]) != "")
                        strCreate += n7.Quote(ddl.Rows[ix]["column_name"].ToString()) + " " + ddl.Rows[ix]["data_type"].ToString() + "(" + n7.nvl(ddl.Rows[ix]["data_precision"]) + "," + n7.nvl(ddl.Rows[ix]["data_scale"]) + ") " + n7.nvl(ddl.Rows[ix]["nullable"]);
                    else
                        strCreate += n7.Quote(ddl.Rows[ix]["column_name"].ToString()) + " " + ddl.Rows[ix]["data_type"].ToString() + " " + n7.nvl(ddl.Rows[ix]["nullable"]);
                }
                strCreate += "\r\n)\r\n/\r\n";
            }
            else if (n7.ProviderType == velrolor.velrolor7.ProviderTypes.odpNet)
            {
                // With all objects shown, the node text is owner.table and is split on its dot;
                // otherwise the name is looked up among the user's own tables.
                if (optShowAllObj)
                    strQuery = "SELECT column_name, lower(data_type) data_type, data_length, data_precision, data_scale, decode(nullable,'N','not null',null) nullable " +
                               "  FROM all_tab_columns " +
                               "  WHERE owner = '" + tn.Text.Split('.')[0].Replace("'", "''") + "'" +
                               "    AND table_name = '" + tn.Text.Split('.')[1].Replace("'", "''") + "' ORDER BY column_id";
                else
                    strQuery = "SELECT column_name, lower(data_type) data_type, data_length, data_precision, data_scale, decode(nullable,'N','not null',null) nullable " +
                               "  FROM user_tab_columns " +
                               "  WHERE table_name = '" + tn.Text.Replace("'", "''") + "'  ORDER BY column_id";
                n7.DataTableFill(ddl, strQuery);
                for (int ix = 0; ix < ddl.Rows.Count; ix++)
                {
                    if (ix > 0) strCreate += ", \r\n";
                    // Here varchar2 joins char and varchar as a length type, and number takes the
                    // place of numeric.
                    if (ddl.Rows[ix]["data_type"].ToString() == "char" ||
                        ddl.Rows[ix]["data_type"].ToString() == "varchar" ||
                        ddl.Rows[ix]["data_type"].ToString() == "varchar2")
                        strCreate += n7.Quote(ddl.Rows[ix]["column_name"].ToString()) + " " + ddl.Rows[ix]["data_type"].ToString() + "(" + ddl.Rows[ix]["data_length"].ToString() + ") " + n7.nvl(ddl.Rows[ix]["nullable"]);
                    else if (ddl.Rows[ix]["data_type"].ToString() == "number" && n7.nvl(ddl.Rows[ix]["data_precision"]) != "")
                        strCreate += n7.Quote(ddl.Rows[ix]["column_name"].ToString()) + " " + ddl.Rows[ix]["data_type"].ToString() + "(" + n7.nvl(ddl.Rows[ix]["data_precision"]) + "," + n7.nvl(ddl.Rows[ix]["data_scale"]) + ") " + n7.nvl(ddl.Rows[ix]["nullable"]);
                    else
                        strCreate += n7.Quote(ddl.Rows[ix]["column_name"].ToString()) + " " + ddl.Rows[ix]["data_type"].ToString() + " " + n7.nvl(ddl.Rows[ix]["nullable"]);
                }
                strCreate += "\r\n)\r\n/\r\n";
            }
            else
            {
                // other providers through the connection schema
                string[] restrictions;
                // The restrictions are catalog, schema and table. A name without a dot leaves the
                // schema open.
                restrictions = new string[3] { null, null, null };
                if (tn.Text.IndexOf('.') > 0)
                {
                    restrictions[1] = tn.Text.Split('.')[0];
                    restrictions[2] = tn.Text.Split('.')[1];
                }
                else
                {
                    restrictions[1] = null;
                    restrictions[2] = tn.Text;
                }

                // A separate connection is opened for GetSchema and closed right after, before the
                // rows are read.
                DbConnection cnt = n7.CreateConnection();
                cnt.Open();
                ddl = cnt.GetSchema("Columns", restrictions);
                cnt.Close();
                for (int ix = 0; ix < ddl.Rows.Count; ix++)
                {
                    if (ix > 0) strCreate += ", \r\n";
                    // Only the column name and column_type are written for these providers, with
                    // no nullability.
                    strCreate += n7.Quote(ddl.Rows[ix]["column_name"].ToString()) + " " + ddl.Rows[ix]["column_type"].ToString();
                }
                strCreate += "\r\n)\r\n/\r\n";
            }

            // Primary Key
            string strKey = "";
            // The primary key is read from a query that returns no rows, filled with key
            // information.
            ddl.Clear();
            // The table name goes in unquoted, as in the DROP and CREATE lines.
            n7.DataTableFill(ddl, "select * from " + tn.Text + " where 1=2", null, true);
            if (ddl.PrimaryKey.Length > 0)
            {
                // The key columns are quoted and joined with plain commas. strKey keeps them
                // unquoted and joined with ", " for comparing with the index node texts below.
                strCreate += "ALTER TABLE " + tn.Text + " ADD PRIMARY KEY (";
                for (int ix = 0; ix < ddl.PrimaryKey.Length; ix++)
                {
                    if (ix > 0)
                    {
                        strCreate += ",";
                    }
                    strCreate += n7.Quote(ddl.PrimaryKey[ix].ColumnName);
                    strKey += ddl.PrimaryKey[ix].ColumnName + ", ";
                }
                strCreate += ")\r\n/\r\n";
            }

            // Indexes
            if (strKey != "")
                strKey = "(" + n7.RTrunc(strKey, 2) + ")";
            // strKey holds the key columns in parentheses, e.g. (ID, LINE). An index whose column list
            // text is the same is taken as the key's own index and is not written again.
            if (GetNodeTag(tn.LastNode) == "I")
                foreach (TreeNode tni in tn.LastNode.Nodes)
                {
                    // Split() with no argument splits on white space, which includes FS. Word 0 is
                    // the index name, and word 1 is unique only when the node carries that word.
                    if (strKey != tni.Text.Substring(tni.Text.IndexOf('(')))
                        strCreate += "CREATE" + (tni.Text.Split()[1] == "unique" ? " UNIQUE" : "") +
                            " INDEX " + tni.Text.Split()[0] + " ON " + tn.Text + " " + tni.Text.Substring(tni.Text.IndexOf('(')) + "\r\n/\r\n";
                }

            // Done!!!
            if (sqlText.Text != "")
                sqlText.Text += "\r\n/\r\n";
            // A blank line follows the DDL, and the caret moves to the end of the text so the new
            // statements are in view.
            sqlText.Text += strCreate + "\r\n";
            sqlText.SelectionStart = sqlText.Text.Length;
            sqlText.ScrollToCaret();
        }

        /// <summary>
        /// Copies the text to the clipboard as a C# string concatenation, one quoted line per
        /// non-empty line. Splitting on \r and \n separately leaves empty pieces between them,
        /// which are skipped.
        /// </summary>
        private void btnConvertForCSharp_Click(object sender, EventArgs e)
        {
            // Splitting on both characters leaves an empty piece between each \r and \n, which the
            // loop skips.
            char[] EOL = new char[] { '\r', '\n' };
            string query = "";
            if (sqlText.Text != "")
            {
                string[] lineList = sqlText.Text.Split(EOL);
                for (int ix = 0; ix < lineList.Length; ix++)
                {
                    if (lineList[ix] != "")
                    {
                        if (ix == 0)
                            query = "query = \"" + lineList[ix] + "\"\r\n";
                        else
                            query += "  + \"" + lineList[ix] + "\"\r\n";
                    }
                }
                // The 2 is the last line break, which the closing semicolon replaces.
                query = n7.RTrunc(query, 2) + ";";
            }
            if (query != "")
                Clipboard.SetText(query, TextDataFormat.Text);

            SetStatusText("Query text copied into the clipboard for use with C#");
        }

        // -----------------------------------------------------
        private void btnBeautify_Click(object sender, EventArgs e)
        {
            // Formats the selection, the block around the caret between "/" separator lines, or
            // the whole text. A selection that spans a separator is left alone. Only SELECT,
            // INSERT, UPDATE and DELETE are reformatted; other statements are only cleaned up.
            try
            {
                string query;
                int pos;
                int len;
                if (sqlText.SelectedText != "")
                {
                    query = sqlText.SelectedText;

                    if (query.IndexOf("\r\n/") >= 0)
                        return;

                    pos = sqlText.SelectionStart;
                    len = sqlText.SelectionLength;
                }
                else if (sqlText.Text.IndexOf("\r\n/") > 0)
                {
                    int cursorPos = sqlText.SelectionStart;

                    // +"\r\n/" split dont understand consecutive /
                    pos = sqlText.Text.LastIndexOf("\r\n/", cursorPos);
                    // When a separator lies before the caret, the block starts after it and its
                    // line end; "\r\n/\r\n" is 5 characters.
                    if (pos < 0)
                        pos = 0;
                    else
                        pos += +"\r\n/\r\n".Length;

                    // The block ends at the next separator after the caret, or at the end of the
                    // text when none follows.
                    int endingPos = sqlText.Text.IndexOf("\r\n/", cursorPos);
                    if (endingPos < 0)
                        endingPos = sqlText.Text.Length;
                    query = sqlText.Text.Substring(pos, ((endingPos) - pos));
                    len = query.Length;
                    // Separator pieces left inside the block are removed before cleanup, so they
                    // do not reach the formatter.
                    query = query.Replace("\r\n/\r\n", "");
                    query = query.Replace("\r\n/", "");
                    query = query.Replace("/\r\n", "");
                }
                else
                {
                    // no script separator found, use all sqlText
                    query = sqlText.Text;
                    pos = 0;
                    len = query.Length;
                }

                // delete comment lines and extra spaces
                query = queryCleanUp(query, true);

                // Each of the four keyword tests calls queryBeautify with no extra indent. Other
                // statements keep only the cleanup, which removes comment lines and joins all
                // lines with spaces.
                if (query.StartsWith("SELECT", StringComparison.OrdinalIgnoreCase))
                    query = queryBeautify(query, 0);
                else if (query.StartsWith("INSERT", StringComparison.OrdinalIgnoreCase))
                    query = queryBeautify(query, 0);
                else if (query.StartsWith("UPDATE", StringComparison.OrdinalIgnoreCase))
                    query = queryBeautify(query, 0);
                else if (query.StartsWith("DELETE", StringComparison.OrdinalIgnoreCase))
                    query = queryBeautify(query, 0);

                // len was measured before the separators were stripped from query, so the whole
                // original block is replaced.
                sqlText.Text = sqlText.Text.Remove(pos, len);
                sqlText.Text = sqlText.Text.Insert(pos, query);

                // The caret goes to the start of the formatted block with nothing selected.
                sqlText.SelectionStart = pos;
                sqlText.SelectionLength = 0;
            }
            catch
            {
                MessageBox.Show("SQL statement contains error", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            // The dialog is reused in Find mode with its replace box disabled. An empty search
            // text after it closes counts as a cancel and changes nothing.
            frmFind f = new frmFind();
            f.Text = "Find";
            f.txtFind.Text = findText;
            f.txtReplace.Enabled = false;
            f.ShowDialog(this);
            if (f.txtFind.Text != "")
            {
                findText = f.txtFind.Text;
                if (f.checkMatch.Checked)
                    findComparison = StringComparison.Ordinal;
                else
                    findComparison = StringComparison.OrdinalIgnoreCase;
                // SQL
                int pos = sqlText.Text.IndexOf(findText, 0, findComparison);
                // Find searches from the start of the text, and the match position seeds Find
                // next.
                if (pos < 0)
                {
                    findPos = 0;
                    MessageBox.Show("No match found", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {
                    sqlText.Select(pos, findText.Length);
                    sqlText.ScrollToCaret();
                    findPos = pos;
                }
            }
        }

        /// <summary>
        /// Searches from one past the last match. findPos is shared with Find, and a miss resets it
        /// to 0.
        /// </summary>
        private void btnFindNext_Click(object sender, EventArgs e)
        {
            // An empty editor returns at once, with no message.
            if (sqlText.Text == "")
                return;

            //SQL
            int pos = sqlText.Text.IndexOf(findText, findPos + 1, findComparison);
            if (pos < 0)
            {
                findPos = 0;
                MessageBox.Show("No match found", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                sqlText.Select(pos, findText.Length);
                sqlText.ScrollToCaret();
                findPos = pos;
            }
        }

        private void btnReplace_Click(object sender, EventArgs e)
        {
            frmFind f = new frmFind();
            f.Text = "Replace";
            f.txtFind.Text = findText;
            f.txtReplace.Enabled = true;
            f.ShowDialog(this);
            if (f.txtFind.Text != "")
            {
                findText = f.txtFind.Text;
                if (f.checkMatch.Checked)
                    findComparison = StringComparison.Ordinal;
                else
                    findComparison = StringComparison.OrdinalIgnoreCase;
                // Every match is replaced in one pass with no confirmation, and the case rule
                // follows Match case.
                int pos = 0;
                while (pos >= 0)
                {
                    // SQL
                    pos = sqlText.Text.IndexOf(findText, pos, findComparison);
                    if (pos >= 0)
                    {
                        sqlText.Text =
                                sqlText.Text.Substring(0, pos) +
                                f.txtReplace.Text +
                                sqlText.Text.Substring(pos + f.txtFind.Text.Length);
                        // The search continues after the inserted text, so a replacement that
                        // contains the search text is not replaced again. Replacing a with aa in
                        // aa gives aaaa.
                        pos += f.txtReplace.Text.Length;
                    }
                }
            }
        }

        // -----------------------------------------------------
        private void execute() { execute(""); }
        /// <summary>
        /// Runs one statement from the editor: the selection, else the block around the caret
        /// between "/" separator lines, else all the text. A SELECT fills the grid. With DiskFile,
        /// it instead writes tab-separated rows to that file and leaves the grid unbound. Other
        /// statements run only outside query-only mode, and DML runs inside a transaction the user
        /// commits or rolls back.
        /// </summary>
        private void execute(string DiskFile)
        {
            // Writer for disk mode; it stays null when rows go to the grid.
            TextWriter tw = null;
            // Mono's grid fails when the list it shows changes under it, so it is unbound first.
            sqlGrid.DataSource = null;
            bindingSource.DataSource = null;
            lastError = "";

            string query;
            if (sqlText.SelectedText != "")
                query = sqlText.SelectedText;
            else
                if (sqlText.Text.IndexOf("\r\n/") > 0)
                {
                    int cursorPos = sqlText.SelectionStart;
                    // The block starts after the last "/\r\n" before the caret and ends at the
                    // next "\r\n/". If either is missing, it runs from the start or to the end of
                    // the text.
                    int startingPos = sqlText.Text.LastIndexOf("/\r\n", cursorPos);
                    if (startingPos < 0)
                        startingPos = 0;
                    else
                        startingPos += "/\r\n".Length;
                    int endingPos = sqlText.Text.IndexOf("\r\n/", cursorPos);
                    if (endingPos < 0)
                        endingPos = sqlText.Text.Length;
                    // With text A, a line break, / and a line break, then B, and the caret in B,
                    // the block is B. The separator before the caret ends at index 6, where B
                    // starts.
                    query = sqlText.Text.Substring(startingPos, endingPos - startingPos);
                }
                else
                    query = sqlText.Text;

            // Stays null unless the parameter dialog returns values.
            DbParameter[] queryParams = null;

            query = query.Trim();
            // A trailing / or ; is stripped so a statement copied from a script can be sent as it
            // stands. TrimEnd removes every repeat, so "x;;" becomes "x".
            if (query.EndsWith("/"))
                query = query.TrimEnd('/');
            if (query.EndsWith(";"))
                query = query.TrimEnd(';');
            // Text that is empty after trimming does nothing, and the grid stays unbound from
            // above.
            if (query == "")
                return;

            QueryType qType = GetQueryType(query);
            // Only SELECT and DML are scanned for parameter markers. When markers are found, the
            // user fills them in, and a null result from the dialog cancels the run.
            if (qType == QueryType.Select || qType == QueryType.DML)
            {
                // A null list is taken as no markers, and the statement runs without the dialog.
                string[] paramNames = n7.CreateParameterList(query);
                if (paramNames != null)
                {
                    frmParams f = new frmParams();
                    f.prm_in = paramNames;
                    f.ShowDialog();
                    queryParams = f.prm_out;
                    if (queryParams == null)
                        return;
                }
            }

            if (qType == QueryType.Select)
            {
                int rowCountGridOnly = 0;
                // dt is created even in disk mode, where it stays empty, because the row counter
                // and the finally block read it.
                DataTable dt = new DataTable();
                DbCommand cmd = null;
                DbDataReader rea = null;

                SetStatusText("Executing query...");
                try
                {
                    // The file is created before the command runs, so a failing query leaves an
                    // empty file behind.
                    if (DiskFile != "")
                        tw = new StreamWriter(DiskFile);
                    // cloning parameter because later will be thrown-out by DbCommand()
                    DbParameter[] queryParamsClone = null;
                    if (queryParams != null)
                    {
                        queryParamsClone = new DbParameter[queryParams.Length];
                        for (int ixParam = 0; ixParam < queryParams.Length; ixParam++)
                        {
                            queryParamsClone[ixParam] = n7.CreateParameter();
                            queryParamsClone[ixParam].ParameterName = queryParams[ixParam].ParameterName;
                            queryParamsClone[ixParam].Value = queryParams[ixParam].Value;
                        }
                    }
                    // In disk mode the grid is not bound and no columns are built. Rows go
                    // straight to the file.
                    if (DiskFile == "")
                    {
                        bindingSource.DataSource = dt; // need to catch SQL error e.g with Informix
                        sqlGrid.DataSource = bindingNavigator.BindingSource; //BindingSource is here to provide BindingNavigator with position counters
                    }
                    // CreateCommand and CreateDataReader return null on failure; their
                    // ErrorMessage is thrown and shown by the catch below.
                    cmd = n7.CreateCommand(query, queryParams);
                    if (cmd == null)
                        throw new Exception(n7.ErrorMessage);

                    rea = n7.CreateDataReader(cmd);
                    if (rea == null)
                        throw new Exception(n7.ErrorMessage);
                    if (DiskFile == "")
                    {
                        for (int ix = 0; ix < rea.FieldCount; ix++)
                        {
                            string colName = rea.GetName(ix);
                            Type colType = rea.GetFieldType(ix);
                            // DataTable column names must be unique, so a repeated name gets its
                            // ordinal appended. Two ID columns at positions 0 and 3 become ID and
                            // ID3.
                            for (int ixc = 0; ixc < dt.Columns.Count; ixc++)
                            {
                                if (colName == dt.Columns[ixc].ColumnName)
                                {
                                    colName += ix.ToString();
                                    break;
                                }
                            }
                            // Columns take the reader's .NET field types, so the grid gets typed
                            // columns and sqlGrid_DataSourceChanged can find the byte[] ones.
                            dt.Columns.Add(colName, colType);
                        }
                    }

                    // Stop is enabled only while rows are being fetched; the finally block
                    // disables it again whatever the outcome.
                    btnStop.Enabled = true;
                    // Stop and Escape end the fetch by disabling btnStop. SetStatusText pumps
                    // messages, which is when those clicks and keys are seen.
                    while (rea.Read() && btnStop.Enabled)
                    {
                        if (DiskFile == "")
                        {
                            // Values are copied field by field by position, so a renamed duplicate
                            // column still gets its own value.
                            DataRow row = dt.NewRow();
                            for (int ix = 0; ix < rea.FieldCount; ix++)
                                row[ix] = rea[ix];
                            dt.Rows.Add(row);
                        }
                        else
                        {
                            // Every field, the last included, is followed by a tab.
                            string line = "";
                            for (int ix = 0; ix < rea.FieldCount; ix++)
                                line += n7.nvl(rea[ix].ToString()) + Convert.ToChar(9).ToString();
                            tw.WriteLine(line);
                        }

                        Cursor.Current = Cursors.AppStarting;
                        // True when the row count is a multiple of 15 (0, 15, 30, ...), so the
                        // status text and the file flush run every 15 rows.
                        if (dt.Rows.Count / 15 == Convert.ToDouble(dt.Rows.Count) / 15)
                        {
                            SetStatusText(dt.Rows.Count.ToString() + " record(s) retrieved");
                            if (tw != null)
                                tw.Flush();
                        }
                    }

                    if (tw != null)
                    {
                        tw.Flush();
                        tw.Close();
                    }
                    rowCountGridOnly = dt.Rows.Count;
                    // History is written only after a run that threw nothing, and a fetch stopped
                    // early still counts as a success.
                    AddToHistory(query);
                    gridSizing();
                }
                catch (Exception Ex)
                {
                    MessageBox.Show(Ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    rowCountGridOnly = -1;
                }
                finally
                {
                    if (tw != null)
                        tw.Close();
                    if (rea != null)
                        if (!rea.IsClosed)
                        {
                            try
                            {
                                // Cancelling before closing lets a reader stopped early close
                                // without reading through the rows left unread.
                                cmd.Cancel();
                                cmd.Dispose();
                                rea.Close();
                            }
                            catch
                            {
                                // nothing
                            }
                        }

                    // deal with "dt.BeginLoadData resuming"
                    dt.AcceptChanges();
                    // Rows loaded above were in Added state until AcceptChanges just before. Now
                    // they count as unchanged, so committing grid edits later does not send them
                    // back as inserts.
                    dt.BeginLoadData();
                    // Mono's grid shows the columns and rows only when it is bound again.
                    if (DiskFile == "")
                    {
                        sqlGrid.DataSource = null;
                        sqlGrid.DataSource = bindingNavigator.BindingSource;
                    }
                    btnStop.Enabled = false;
                }

                // -1 marks a failed run; the status then falls back to Ready.
                if (rowCountGridOnly >= 0)
                    SetStatusText(rowCountGridOnly.ToString() + " record(s)");
                else
                    SetStatusText("");
                Cursor.Current = null;
            }
            else
            {
                // Query-only mode blocks everything that is not a SELECT, including statements
                // GetQueryType classes as Other.
                if (queryOnlyMode)
                {
                    MessageBox.Show("FreeSQL is running in query-only mode. " +
                                    "This statement is not allowed.",
                                    Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                } 
                else
                {
                    string txtMessage = "";

                    SetStatusText("Working...");
                    // Each non-query opens its own connection, so its DML transaction lives only
                    // there and is ended before the connection closes.
                    DbConnection cnt = n7.CreateConnection();
                    cnt.Open();
                    DbTransaction tn = null;
                    // Only DML gets a transaction. If the provider cannot begin one, the statement
                    // runs without it and no commit prompt appears.
                    if (qType == QueryType.DML) { try { tn = cnt.BeginTransaction(); } catch { tn = null; } }
                    // DML is sent with its CRLF line ends; DDL and other statements are sent with
                    // LF only.
                    int rc = n7.ExecNonQuery(cnt, tn, (qType == QueryType.DML ? query : query.Replace("\r\n", "\n")), queryParams);
                    // The error text is taken right after the call. rc < 0 means the statement
                    // failed.
                    txtMessage = n7.ErrorMessage;
                    if (rc < 0)
                    {
                        MessageBox.Show(txtMessage, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        if (tn != null)
                            tn.Rollback();
                    }
                    else
                    {
                        AddToHistory(query);
                        if (qType == QueryType.DML)
                            txtMessage = rc.ToString() + " record(s) affected";
                        else
                            txtMessage = "Command completed successfully";
                        // DML
                        if (tn != null)
                            if (MessageBox.Show(txtMessage + "\r\nDo you want to commit?", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                tn.Commit();
                            else
                            {
                                // After a rollback the message is cleared, so the status bar shows
                                // Ready instead of the affected count.
                                tn.Rollback();
                                txtMessage = "";
                            }

                    }
                    // The connection is closed only after the user has answered, so the
                    // transaction stays open while the prompt is shown.
                    cnt.Close();
                    SetStatusText(txtMessage);
                }

            }
        }

        /// <summary>
        /// The split button's face and the Execute query menu item both run a single statement from
        /// the editor.
        /// </summary>
        private void btnExecuteMenu_ButtonClick(object sender, EventArgs e)
        {
            execute();
        }

        private void btnExecuteQuery_Click(object sender, EventArgs e)
        {
            execute();
        }

        /// <summary>
        /// Runs the query with its rows written to the chosen file instead of the grid.
        /// </summary>
        private void btnExportQuery_Click(object sender, EventArgs e)
        {
            // Only .csv and .txt are offered, but execute writes tab-separated text whatever the
            // extension.
            string filter = "Excel compatible format|*.csv|Text file delimited by tab|*.txt";
            string title = "About to export...";

            freelib fl = new freelib();
            string fn = fl.SaveFileDialogBox(filter, "", title);
            if (fn == "")
                return;

            // execute writes the rows to fn and leaves the grid unbound.
            execute(fn);
        }

        // -----------------------------------------------------
        private void btnExecuteScript_Click(object sender, EventArgs e)
        {
            // Runs every statement of the selection or the whole text on one connection and, where
            // the provider allows, one transaction. Statements are split on "\r\n/" lines if there
            // are any, else on ";" at line end. A failing statement does not stop the script; its
            // text and error are added to lastError. All results and messages go into one report
            // shown read-only, then the user commits or rolls back everything.
            sqlGrid.DataSource = null;
            bindingSource.DataSource = null;
            // The pane's last query is cleared, so the print header no longer shows an earlier
            // statement and the next single run is compared against empty text in AddToHistory.
            lastSqlText[actualPane] = "";
            lastError = "";

            string[] statements;
            string[] sep = new string[1];
            string report = "";
            string query;
            if (sqlText.SelectedText != "")
                query = sqlText.SelectedText;
            else
                query = sqlText.Text;
            // The added line end lets a final ";" with nothing after it still match the ";\r\n"
            // separator.
            query += "\r\n";

            // The / form is chosen when both kinds of separator appear, and the ; form is tried
            // only when no "\r\n/" is found.
            if (query.IndexOf("\r\n/") > 0)
            {
                sep[0] = "\r\n/";
                // RemoveEmptyEntries drops only empty pieces. With "\r\n/" as separator each later
                // piece starts with the line end after the slash, which the Trim below removes.
                statements = query.Split(sep, StringSplitOptions.RemoveEmptyEntries);
            }
            else if (query.IndexOf(";\r\n") > 0)
            {
                sep[0] = ";\r\n";
                statements = query.Split(sep, StringSplitOptions.RemoveEmptyEntries);
            }
            else
            {
                MessageBox.Show("No script found!\r\nPlease check the end of each statement.\r\nTry help to see how to.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            Cursor.Current = Cursors.WaitCursor;
            SetStatusText("Working (ESC to abort)");

            // One connection serves the whole script, so session settings made by one statement
            // apply to the next.
            DbConnection cnt = n7.CreateConnection();
            cnt.Open();
            DbTransaction tn;
            try
            {
                // If the provider cannot begin a transaction, tn stays null and no commit prompt
                // follows the report.
                tn = cnt.BeginTransaction();
            }
            catch
            {
                tn = null;
            }

            ToolStripProgressBar pb = (ToolStripProgressBar)statusBar.Items["pBar"];
            // Pieces that are only blank still count toward the maximum, so the bar may stop short
            // of full.
            pb.Value = 0; pb.Maximum = statements.Length; pb.Visible = true;
            // The form is disabled during the run. DoEvents after each statement keeps the window
            // painted.
            this.Enabled = false;
            for (int ix = 0; ix < statements.Length; ix++)
            {
                // Pieces that are only white space, such as the line end left after the last
                // separator, are skipped.
                if (statements[ix].Trim() != "")
                    {
                        statements[ix] = statements[ix].Trim();
                        // Each statement appears in the report as its cleaned text cut to MARGIN
                        // characters.
                        report += n7.SubString(queryCleanUp(statements[ix], true), 0, MARGIN) + " ...\r\n";
                        QueryType qType = GetQueryType(statements[ix]);
                        if (qType == QueryType.Select)
                        {
                            DataTable dt = new DataTable();
                            // SELECT rows are read on the script's connection and transaction,
                            // after the statements before them in the script.
                            n7.DataTableFill(cnt, tn, dt, statements[ix], null, false);
                            // ErrorMessage is read right after the fill; any text there marks the
                            // statement as failed.
                            if (n7.ErrorMessage != "")
                            {
                                report += n7.ErrorMessage + "\r\n";
                                lastError += (statements[ix] + "\r\n\r\n");
                                lastError += (n7.ErrorMessage + "\r\n");
                                lastError += ("-".PadRight(MARGIN, '-') + "\r\n");
                            }
                            else
                            {
                                // determine max column length to be print
                                int[] printWidth = new int[dt.Columns.Count];
                                // A column's print width is the longer of its name and its
                                // first-row value, and later values are cut to that width. Name
                                // NAME with first value ab gives 4, so a later abcdef prints as
                                // abcd.
                                for (int ixc = 0; ixc < dt.Columns.Count; ixc++)
                                {
                                    printWidth[ixc] = 0;    // in case 0 record
                                    if (dt.Rows.Count > 0)
                                        printWidth[ixc] = dt.Rows[0][ixc].ToString().Length;
                                    if (dt.Columns[ixc].ColumnName.Length > printWidth[ixc])
                                        printWidth[ixc] = dt.Columns[ixc].ColumnName.Length;
                                }

                                // creating column title and row contents
                                for (int ixc = 0; ixc < dt.Columns.Count; ixc++)
                                    report += dt.Columns[ixc].ColumnName.PadRight(printWidth[ixc], ' ') + " ";
                                // The header line is followed by a line of underscores, as many as
                                // each column's width, with a space between columns.
                                report += "\r\n";
                                for (int ixc = 0; ixc < dt.Columns.Count; ixc++)
                                    report += Space(printWidth[ixc]).Replace(' ', '_') + " ";
                                report += "\r\n";
                                for (int ixr = 0; ixr < dt.Rows.Count; ixr++)
                                {
                                    for (int ixc = 0; ixc < dt.Columns.Count; ixc++)
                                        report += n7.SubString(dt.Rows[ixr][ixc].ToString(), 0, printWidth[ixc]).PadRight(printWidth[ixc], ' ') + " ";
                                    report += "\r\n";
                                }
                                report += "\r\n" + dt.Rows.Count.ToString() + " record(s)\r\n";
                            }
                        }
                        else
                        {
                            // Non-queries are sent with LF line ends. execute does that only for
                            // DDL and other statements, while here DML is converted too.
                            int rc = n7.ExecNonQuery(cnt, tn, statements[ix].Replace("\r\n", "\n"), null);
                            if (rc < 0)
                            {
                                report += n7.ErrorMessage + "\r\n";
                                lastError += (statements[ix] + "\r\n\r\n");
                                lastError += (n7.ErrorMessage + "\r\n");
                                lastError += ("-".PadRight(MARGIN, '-') + "\r\n");
                            }
                            else
                                if (qType == QueryType.DML)
                                    report += rc.ToString() + " record(s) affected\r\n";
                                else
                                    report += "Command completed succesfully\r\n";
                        }

                        // Each statement's section in the report ends with a line of MARGIN
                        // dashes.
                        report += "-".PadRight(MARGIN, '-');
                        report += "\r\n";

                        pb.Value += 1;
                        Application.DoEvents();
                        Cursor.Current = Cursors.WaitCursor;

                        // The cancel flag is checked only between statements. Statements already
                        // run stay in the transaction and are still offered for commit.
                        if (cancel)
                        {
                            cancel = false;
                            break;
                        }
                    }
            }
            // The form is enabled again before the report opens, whether the loop finished or was
            // cancelled.
            pb.Visible = false; this.Enabled = true;

            frmEdit f = new frmEdit();
            f.textValue = report; f.readOnly = true;
            f.ShowDialog();

            // The commit prompt comes only after the report is closed, so the user decides with
            // the results in view.
            if (tn != null)
                if (MessageBox.Show("Do you want to commit?", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    tn.Commit();
                else
                    tn.Rollback();
            cnt.Close();
            Cursor.Current = null;
            SetStatusText("");
        }

        // -----------------------------------------------------
        private void btnShowLastError_Click(object sender, EventArgs e)
        {
            // Shows the collected statement errors read-only; the box is empty after a run that
            // added none.
            frmEdit f = new frmEdit();
            f.textValue = lastError; f.readOnly = true;
            f.ShowDialog();
        }

        /// <summary>
        /// Disabling the button is the whole stop signal, since execute's fetch loop and
        /// frmSQL_KeyUp both test btnStop.Enabled.
        /// </summary>
        private void btnStop_Click(object sender, EventArgs e)
        {
            btnStop.Enabled = false;
        }

        private void btnCommitMenu_ButtonClick(object sender, EventArgs e)
        {
            btnCommit_Click(sender, e);
        }

        private void btnCommit_Click(object sender, EventArgs e)
        {
            if (queryOnlyMode)
            { 
                // query-only mode not support editing
            }
            else if (sqlGrid.Rows.Count == 0)
            {
                // no record -> nothing to commit
            }
            else
            {
                if (MessageBox.Show("Are you sure you want to save all pending changes?", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                    return;

                this.Validate();                // Forces to parse uncommitted cell
                sqlGrid.EndEdit();              // Commit edit by click commit button
                bindingSource.EndEdit();        // Mono has no Validate: the row being edited or added reaches the table here
                // execute accepted the loaded rows, so the table holds only the edits made since
                // then as changes.
                DataTable dt = (DataTable)bindingSource.DataSource;
                // Changes are written using the pane's last run query.
                if (n7.DataTableUpdate(dt, lastSqlText[actualPane]) == false)
                    MessageBox.Show("There are rows with error that cannot be saved.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Refresh repaints the grid, so RowError markers set on failed rows can show.
                sqlGrid.Refresh();
            }
        }

        /// <summary>
        /// Shows the current row's RowError, falling back to n7's last error message.
        /// </summary>
        private void btnShowError_Click(object sender, EventArgs e)
        {
            if (sqlGrid.CurrentRow == null)
                return; // no current row

            string message = "";
            try
            {
                // An unbound grid or an index outside the table ends in the catch, leaving an
                // empty message.
                message = ((System.Data.DataTable)bindingSource.DataSource).Rows[sqlGrid.CurrentRow.Index].RowError;
            }
            catch
            {
                message = "";
            }
            if (message == "")
                message = n7.ErrorMessage;
            if (message != "")
                MessageBox.Show(message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// F5 also calls this. The tree goes back to its three unloaded groups.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            ResetTree();
        }

        private void btnOptions_Click(object sender, EventArgs e)
        {
            // Settings are read again after the dialog closes, which also rebuilds the tree.
            frmOptions f = new frmOptions();
            f.ShowDialog(this);
            f.Dispose();
            GetSettings();
        }


        private void btnHelpWWW_Click(object sender, EventArgs e)
        {
            freelib fl = new freelib();
            fl.OpenWebSite();
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            freelib fl = new freelib();
            fl.ShowHelpPage();
        }

        private void btnHelpCheckUpdate_Click(object sender, EventArgs e)
        {
            freelib fl = new freelib();
            // The sign of the result decides the message shown below.
            int rc = fl.CheckForUpdates();
            // Negative means the check failed, 0 means up to date, and positive means a newer
            // version exists.
            if (rc < 0)
            {
                MessageBox.Show("Unable to connect to the server to check for updates. Please retry later.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else if (rc == 0)
            {
                MessageBox.Show("You have already installed the latest version of " + Application.ProductName, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            else
                MessageBox.Show("A new version of " + Application.ProductName + " is available.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnHelpAbout_Click(object sender, EventArgs e)
        {
            frmAbout a = new frmAbout();
            a.ShowDialog(this);
        }

        /// <summary>
        /// Sets a temporary primary key on the bound table from the columns of the selected cells,
        /// so grid changes can be written back to a table without one.
        /// </summary>
        private void bindingNavigatorKeyItem_Click(object sender, EventArgs e)
        {
            if (sqlGrid.Rows.Count == 0) return;

            string keyList = "";
            // Each selected cell adds its column name, so two cells in one column repeat that name
            // in the list.
            for (int ixc = sqlGrid.SelectedCells.Count - 1; ixc >= 0; ixc--)
            {
                keyList += sqlGrid.Columns[sqlGrid.SelectedCells[ixc].ColumnIndex].Name + ",";
            }
            // The trailing comma is cut, giving for example ID,LINE.
            keyList = n7.RTrunc(keyList, 1);
            n7.DataTableSetPKey((System.Data.DataTable)bindingSource.DataSource, keyList);
            MessageBox.Show("Temporary primary key is now " + keyList, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Inserts a new row just below the current one, copies every value into it, then starts
        /// editing its first cell.
        /// </summary>
        private void bindingNavigatorDupRecItem_Click(object sender, EventArgs e)
        {
            if (sqlGrid.Rows.Count == 0) return;

            // CurrentRow must exist here; the count check above also counts the grid's new-row
            // line.
            int iCurRow = sqlGrid.CurrentRow.Index;
            System.Data.DataTable dt = (System.Data.DataTable)bindingSource.DataSource;
            DataRow dr = dt.NewRow();
            // The new row goes into the table just after the current index, and the loop copies
            // each value from the row above it.
            dt.Rows.InsertAt(dr, iCurRow + 1);
            for (int ixc = 0; ixc < dt.Columns.Count; ixc++)
                dt.Rows[iCurRow + 1][ixc] = dt.Rows[iCurRow][ixc];
            sqlGrid.CurrentCell = sqlGrid.Rows[iCurRow + 1].Cells[0];
            sqlGrid.BeginEdit(true);
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            // Byte-array cells are skipped, since cellEdit shows the value as text.
            if (sqlGrid.CurrentCell != null && sqlGrid.CurrentCell.ValueType.FullName != "System.Byte[]")
                cellEdit(sqlGrid.CurrentCell.RowIndex, sqlGrid.CurrentCell.ColumnIndex);
        }

        private void btnEditMode_Click(object sender, EventArgs e)
        {
            // EditOnEnter starts editing as soon as a cell is entered; otherwise a key press or F2
            // is needed.
            if (btnEditMode.Checked)
                sqlGrid.EditMode = DataGridViewEditMode.EditOnEnter;
            else
                sqlGrid.EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;

        }

        private void btnUpperCase_Click(object sender, EventArgs e)
        {
            try
            {
                // A missing current cell or a null value throws and is ignored. A DBNull value
                // becomes empty text, because its ToString is empty.
                sqlGrid.CurrentCell.Value = sqlGrid.CurrentCell.Value.ToString().ToUpper();
            }
            catch
            {
                // nothing...null reference
            }
        }

        private void btnLowerCase_Click(object sender, EventArgs e)
        {
            try
            {
                sqlGrid.CurrentCell.Value = sqlGrid.CurrentCell.Value.ToString().ToLower();
            }
            catch
            {
                // nothing...null reference
            }
        }

        private void btnSize_Click(object sender, EventArgs e)
        {
            // Cycles DisplayedCellsExceptHeader, ColumnHeader, DisplayedCells, then back; any
            // other mode restarts the cycle.
            switch (optGridSize)
            {
                case DataGridViewAutoSizeColumnsMode.DisplayedCellsExceptHeader:
                    optGridSize = DataGridViewAutoSizeColumnsMode.ColumnHeader;
                    break;
                case DataGridViewAutoSizeColumnsMode.ColumnHeader:
                    optGridSize = DataGridViewAutoSizeColumnsMode.DisplayedCells;
                    break;
                case DataGridViewAutoSizeColumnsMode.DisplayedCells:
                    optGridSize = DataGridViewAutoSizeColumnsMode.DisplayedCellsExceptHeader;
                    break;
                default:
                    optGridSize = DataGridViewAutoSizeColumnsMode.DisplayedCellsExceptHeader;
                    break;
            }
            gridSizing();
        }

        /// <summary>
        /// Column widths are shares of cWidth, which is a tenth of the total grid width capped at
        /// 100. Columns of 300, 200 and 500 pixels give cWidth 100 and widths 30, 20 and 50. A
        /// width below 1 is raised to 1. Date columns narrower than 10 get a dd/MM/yyyy format, and
        /// decimal columns a * prefix.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (sqlGrid.Rows.Count == 0) return;

            SetStatusText("Working... (press ESC to abort)");
            int totalWidth = 0;
            for (int ix = 0; ix < sqlGrid.ColumnCount; ix++)
                totalWidth += sqlGrid.Columns[ix].Width;
            // cWidth is a tenth of the total width; 1300 pixels give 130, which the cap brings
            // down to 100.
            int cWidth = totalWidth / 10;
            if (cWidth > 100)
                cWidth = 100; // seems good with 1300 pixels and not to small with 100 pixels

            string cHeader = "";
            string cWidth2 = "";

            for (int ix = 0; ix < sqlGrid.ColumnCount; ix++)
            {
                cHeader += sqlGrid.Columns[ix].HeaderText + ";";
                int fWidth = sqlGrid.Columns[ix].Width * cWidth / totalWidth;
                if (fWidth <= 0)
                    fWidth = 1;
                if (sqlGrid.Columns[ix].ValueType == System.Type.GetType("System.DateTime") && fWidth < 10)
                    cWidth2 += fWidth.ToString() + "{0:dd/MM/yyyy}";
                else if (sqlGrid.Columns[ix].ValueType == System.Type.GetType("System.Decimal"))
                    cWidth2 += "*" + fWidth.ToString();
                else
                    cWidth2 += fWidth.ToString();
                cWidth2 += ";";
            }
            // The widths end up as text such as 30;*20;5{0:dd/MM/yyyy}, one entry per column, for
            // frmPrint.
            cWidth2 = n7.RTrunc(cWidth2, 1);

            DataTable dt = (DataTable)bindingSource.DataSource;

            ToolStripProgressBar pb = (ToolStripProgressBar)statusBar.Items["pBar"];
            pb.Value = 0; pb.Maximum = dt.Rows.Count; pb.Visible = true;
            Application.DoEvents();

            // The pane's last run query goes into the page header, with its line breaks turned
            // into HTML line breaks.
            string pageHeader = "</h2>\n<p align=center>\n<table><tr><td width=25%> </td><td width=50%>" + lastSqlText[actualPane].Replace("\r\n", "<br>") + "</td><td width=25%> </td></tr></table>\n</p>\n<h2>";
            frmPrint f = new frmPrint();
            f.pHeader = pageHeader;
            string pGroup = "";
            // Every column header is offered as both the grouping list and the sum list; the
            // dialog may change them before they reach DataTableToHtml.
            for (int ix = 0; ix < sqlGrid.Columns.Count; ix++)
                pGroup += sqlGrid.Columns[ix].HeaderText + ";";
            f.pWidth = cWidth2;
            f.pGroup = pGroup;
            f.pSum = pGroup;
            f.ShowDialog();
            // Nothing is printed unless the dialog sets its Print flag.
            if (f.Print)
                n7.DataTableToHtml(dt, paneFileName[actualPane], f.pHeader, cHeader, f.pWidth, f.pGroup, f.pSum, false, true);

            pb.Visible = false;
            SetStatusText("");
            this.Cursor = null;
        }

        /// <summary>
        /// A right-click on a column drags ..header, which the editor's drop handler reads as a
        /// column name with no table.
        /// </summary>
        private void sqlGrid_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                var hitTest = sqlGrid.HitTest(e.X, e.Y);
                // Only a hit inside a column, header or cell, starts the drag; row headers and
                // empty space give index -1.
                if (hitTest.ColumnIndex >= 0)
                    sqlGrid.DoDragDrop(".." + sqlGrid.Columns[hitTest.ColumnIndex].HeaderText, DragDropEffects.Copy);
            }
        }

        /// <summary>
        /// The blob menu appears only when the current cell holds a byte array.
        /// </summary>
        private void sqlGrid_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                if (sqlGrid.CurrentCell.ValueType.FullName == "System.Byte[]")
                    blobMenu.Show(Cursor.Position);
        }

        /// <summary>
        /// Loads children on demand. Every unloaded node has one child with text "." as a
        /// placeholder; it is removed on first expansion, so later expansions return at once. Group
        /// nodes (no tag) get tables, views or synonyms. Table and view nodes (T, V) get columns,
        /// and on two providers tables also get an Indexes node (I), which is loaded the same way.
        /// </summary>
        private void sqlTree_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            // Clearing cancel here means an Escape pressed before this expansion does not stop it.
            cancel = false;
            TreeNode node = e.Node;

            // not first expansion
            if (node.FirstNode == null || node.FirstNode.Text != ".")
                return;

            // first expansion, load child on demand
            node.FirstNode.Remove();  // delete dummy node

            // Without a provider the placeholder is still removed, so the node stays empty and is
            // not loaded on later expansions.
            if (n7.ProviderName == "")
                return;

            sqlTree.Cursor = Cursors.AppStarting;
            SetStatusText("Working...");
            string[] restrictions = null;
            string strQuery;
            if (GetNodeTag(node) == "") // "Tables", "Views" and "Synonyms"
            {
                DataTable dt = new DataTable();
                // The group name without its last letter, in upper case: Tables gives TABLE, Views
                // gives VIEW, Synonyms gives SYNONYM.
                string sqlWhat = n7.RTrunc(node.Text, 1).ToUpper();
                string sqlWhere;
                bool loadNodes = true;

                if (n7.ProviderType == velrolor.velrolor7.ProviderTypes.SQL)
                {
                    sqlWhere = n7.Decode(sqlWhat, "TABLE", "U", "VIEW", "V", "SYNONYM", "SN");
                    // Synonyms are read from sysobjects; tables and views come from the provider's
                    // Tables schema.
                    if (sqlWhat == "SYNONYM")
                        n7.DataTableFill(dt, "select null as table_catalog, '' as table_schema, name as table_name, '" + sqlWhat + "' as table_type from sysobjects where xtype='" + sqlWhere + "' order by 3");
                    else
                    {
                        // The fourth restriction filters on table type, BASE TABLE for tables and
                        // VIEW for views.
                        restrictions = new string[4] { null, null, null, n7.Decode(sqlWhat, "TABLE", "BASE TABLE", "VIEW", "VIEW") };
                        dt = n7.GetSchema("Tables", restrictions);
                        // A null schema result skips loading and leaves the group empty.
                        loadNodes = (dt != null);
                    }
                }
                else if (n7.ProviderType == velrolor.velrolor7.ProviderTypes.odpNet)
                {
                    // With all objects, names come from all_objects, leaving out owners starting
                    // with SYS and showing PUBLIC as no schema. Otherwise only the user's own
                    // objects are listed, reported under the connection's user id.
                    if (optShowAllObj)
                        n7.DataTableFill(dt, "select null as table_catalog, decode(owner,'PUBLIC','',owner) as table_schema, object_name as table_name, '" + sqlWhat + "' as table_type from all_objects where object_type='" + sqlWhat + "' and owner not like 'SYS%' and instr(object_name,'/')=0  order by 2,3");
                    else
                        n7.DataTableFill(dt, "select null as table_catalog, '" + n7.nvl(n7.GetConnectionProperty("user id")).Replace("'", "''") + "' as table_schema, object_name as table_name, '" + sqlWhat + "' as table_type from user_objects where object_type='" + sqlWhat + "' order by 3");
                }
                else if (n7.ProviderType == velrolor.velrolor7.ProviderTypes.mysql)
                {
                    // Unless all objects are shown, the schema restriction is the connection's
                    // database, so only that database's objects are listed.
                    restrictions = new string[4] { null, (optShowAllObj ? null : n7.GetConnectionProperty("database")), null, n7.Decode(sqlWhat, "TABLE", "BASE TABLE", "VIEW", "VIEW") };
                    // MySql.Data lists views in a collection of their own and has no synonyms.
                    dt = n7.GetSchema(n7.Decode(sqlWhat, "TABLE", "Tables", "VIEW", "Views", "SYNONYM", "Synonyms"), restrictions);
                    loadNodes = (dt != null);
                }
                else if (n7.ProviderType == velrolor.velrolor7.ProviderTypes.sqlite)
                {
                    // The third restriction is the connection's user id, or null when all objects
                    // are shown.
                    restrictions = new string[3] { null, null, (optShowAllObj ? null : n7.GetConnectionProperty("user id")) };
                    dt = n7.GetSchema(node.Text, restrictions);
                    if (dt == null)
                        loadNodes = false;
                    else
                    {
                        // Renamed to the names the shared loading loop below reads.
                        dt.Columns["schema"].ColumnName = "TABLE_SCHEMA";
                        dt.Columns["name"].ColumnName = "TABLE_NAME";
                    }
                }
                else if (n7.ProviderType == velrolor.velrolor7.ProviderTypes.OLEDB)
                {
                    // OLEDB takes the upper-case group word, TABLE, VIEW or SYNONYM, as its type
                    // restriction.
                    restrictions = new string[4] { null, null, null, sqlWhat };
                    dt = n7.GetSchema("Tables", restrictions);
                }
                else if (n7.ProviderType == velrolor.velrolor7.ProviderTypes.btrieve)
                {
                    restrictions = new string[1] { "%" };
                    dt = n7.GetSchema("Tables", restrictions);
                }
                else
                    loadNodes = false;

                if (loadNodes)
                {
                    SetStatusText("Loading " + node.Text.ToLower() + " (ESC abort)");
                    ToolStripProgressBar pb = (ToolStripProgressBar)statusBar.Items["pBar"];
                    pb.Value = 0; pb.Maximum = dt.Rows.Count; pb.Visible = true;

                    // The view's sort orders the nodes by name, or by schema then name; the table
                    // itself is not reordered.
                    DataView dv = dt.DefaultView;
                    if (optShowAllObj)
                        dv.Sort = "TABLE_SCHEMA, TABLE_NAME";
                    else
                        dv.Sort = "TABLE_NAME";
                    // The tree is hidden while nodes are added. DoEvents per node keeps Escape
                    // working, and a cancel keeps the nodes added so far.
                    sqlTree.Visible = false;
                    for (int ix = 0; ix < dv.Count; ix++)
                    {
                        TreeNode child;
                        // With all objects shown, a name with a schema becomes schema.name. Other
                        // code splits node text on the first dot to get schema and table.
                        if (optShowAllObj && dv[ix]["TABLE_SCHEMA"].ToString() != "")
                            child = node.Nodes.Add(dv[ix]["TABLE_SCHEMA"].ToString() + "." + dv[ix]["TABLE_NAME"].ToString());
                        else
                            child = node.Nodes.Add(dv[ix]["TABLE_NAME"].ToString());
                        // The tag is the group's first letter (T, V or S), which other handlers
                        // test to tell tables, views and synonyms apart. The "." child makes the
                        // node expandable for its columns.
                        child.Nodes.Add("."); child.Tag = node.Text.Substring(0, 1);
                        pb.Value += 1;
                        sqlTree.Cursor = Cursors.AppStarting;
                        Application.DoEvents();
                        if (cancel)
                        {
                            cancel = false;
                            break;
                        }
                    }
                    pb.Visible = false;
                    // The tree is shown again after a cancel too, since the break only leaves the
                    // loop.
                    sqlTree.Visible = true;
                }
            }
            else // this is table's columns or indexes
            {
                DataTable dt = new DataTable();
                TreeNode child;
                // Each provider branch fills column nodes from its own source. Views take the same
                // branch as tables but never get an Indexes node.
                if ((GetNodeTag(node) == "T" || GetNodeTag(node) == "V") && n7.ProviderType == velrolor.velrolor7.ProviderTypes.SQL)	//columns
                {
                    string tableName = node.Text;
                    if (tableName.IndexOf('.') > 0)
                        tableName = tableName.Split('.')[1];
                    strQuery = "SELECT name column_name, (select top 1 lower(name) from systypes where xtype=syscolumns.xtype) data_type, length data_length, xprec data_precision, xscale data_scale, (case isnullable when 0 then 'NOT NULL' end) nullable " +
                               "  FROM syscolumns " +
                               "  WHERE id = (select id from sysobjects where name='" + tableName.Replace("'", "''") + "') " +
                               "  ORDER BY colorder";
                    n7.DataTableFill(dt, strQuery);
                    // Column node text is the name, FS, then the type with length or precision and
                    // NOT NULL, e.g. PRICE FS numeric(10,2) NOT NULL. A length of -1 is shown as
                    // max. Code that needs the bare name splits on FS.
                    for (int ix = 0; ix < dt.Rows.Count; ix++)
                    {
                        string nodeText;
                        if (dt.Rows[ix]["data_type"].ToString() == "char" ||
                            dt.Rows[ix]["data_type"].ToString() == "varchar" ||
                            dt.Rows[ix]["data_type"].ToString() == "nvarchar")
                            nodeText = dt.Rows[ix]["column_name"].ToString() + FS + dt.Rows[ix]["data_type"].ToString() + "(" + (dt.Rows[ix]["data_length"].ToString() == "-1" ? "max" : dt.Rows[ix]["data_length"].ToString()) + ") " + n7.nvl(dt.Rows[ix]["nullable"]);
                        else if (dt.Rows[ix]["data_type"].ToString() == "numeric" && n7.nvl(dt.Rows[ix]["data_precision"]) != "")
                            nodeText = dt.Rows[ix]["column_name"].ToString() + FS + dt.Rows[ix]["data_type"].ToString() + "(" + n7.nvl(dt.Rows[ix]["data_precision"]) + "," + n7.nvl(dt.Rows[ix]["data_scale"]) + ") " + n7.nvl(dt.Rows[ix]["nullable"]);
                        else
                            nodeText = dt.Rows[ix]["column_name"].ToString() + FS + dt.Rows[ix]["data_type"].ToString() + " " + n7.nvl(dt.Rows[ix]["nullable"]);
                        child = node.Nodes.Add(nodeText);
                        // Image 1 marks columns and image 2 index entries; groups and objects use
                        // the tree's default image 0.
                        child.ImageIndex = 1; child.SelectedImageIndex = 1;
                        child.Tag = "F";
                    }
                    // The Indexes node is added after all columns, so it is the table's last
                    // child. btnCreateTable reads it through tn.LastNode.
                    if (GetNodeTag(node) == "T")	// Indexes
                    {
                        child = node.Nodes.Add("Indexes");
                        child.Tag = "I";
                        child.Nodes.Add(".");
                    }
                }
                else if ((GetNodeTag(node) == "T" || GetNodeTag(node) == "V") && n7.ProviderType == velrolor.velrolor7.ProviderTypes.odpNet)	//columns
                {
                    if (optShowAllObj)
                        strQuery = "SELECT column_name, lower(data_type) data_type, data_length, data_precision, data_scale, decode(nullable,'N','not null',null) nullable " +
                                   "  FROM all_tab_columns " +
                                   "  WHERE owner = '" + node.Text.Split('.')[0].Replace("'", "''") + "'" +
                                   "    AND table_name = '" + node.Text.Split('.')[1].Replace("'", "''") + "' ORDER BY column_id";
                    else
                        strQuery = "SELECT column_name, lower(data_type) data_type, data_length, data_precision, data_scale, decode(nullable,'N','not null',null) nullable " +
                                   "  FROM user_tab_columns " +
                                   "  WHERE table_name = '" + node.Text.Replace("'", "''") + "'  ORDER BY column_id";
                    n7.DataTableFill(dt, strQuery);
                    for (int ix = 0; ix < dt.Rows.Count; ix++)
                    {
                        string nodeText;
                        if (dt.Rows[ix]["data_type"].ToString() == "char" ||
                            dt.Rows[ix]["data_type"].ToString() == "varchar" ||
                            dt.Rows[ix]["data_type"].ToString() == "varchar2")
                            nodeText = dt.Rows[ix]["column_name"].ToString() + FS + dt.Rows[ix]["data_type"].ToString() + "(" + dt.Rows[ix]["data_length"].ToString() + ") " + n7.nvl(dt.Rows[ix]["nullable"]);
                        else if (dt.Rows[ix]["data_type"].ToString() == "number" && n7.nvl(dt.Rows[ix]["data_precision"]) != "")
                            nodeText = dt.Rows[ix]["column_name"].ToString() + FS + dt.Rows[ix]["data_type"].ToString() + "(" + n7.nvl(dt.Rows[ix]["data_precision"]) + "," + n7.nvl(dt.Rows[ix]["data_scale"]) + ") " + n7.nvl(dt.Rows[ix]["nullable"]);
                        else
                            nodeText = dt.Rows[ix]["column_name"].ToString() + FS + dt.Rows[ix]["data_type"].ToString() + " " + n7.nvl(dt.Rows[ix]["nullable"]);
                        child = node.Nodes.Add(nodeText);
                        child.ImageIndex = 1; child.SelectedImageIndex = 1;
                        child.Tag = "F";
                    }
                    if (GetNodeTag(node) == "T")	// Indexes
                    {
                        child = node.Nodes.Add("Indexes");
                        child.Tag = "I";
                        child.Nodes.Add(".");
                    }
                }
                else if ((GetNodeTag(node) == "T" || GetNodeTag(node) == "V") && n7.ProviderType == velrolor.velrolor7.ProviderTypes.mysql)	//columns
                {
                    // Schema and table go to restrictions 1 and 2, and a name without a dot leaves
                    // the schema open.
                    restrictions = new string[3] { null, null, null };
                    if (node.Text.IndexOf('.') > 0)
                    {
                        restrictions[1] = node.Text.Split('.')[0];
                        restrictions[2] = node.Text.Split('.')[1];
                    }
                    else
                    {
                        restrictions[1] = null;
                        restrictions[2] = node.Text;
                    }
                    dt = n7.GetSchema("Columns", restrictions);
                    for (int ix = 0; ix < dt.Rows.Count; ix++)
                    {
                        child = node.Nodes.Add(dt.Rows[ix]["column_name"].ToString() + FS + dt.Rows[ix]["column_type"].ToString());
                        child.ImageIndex = 1; child.SelectedImageIndex = 1;
                        child.Tag = "F";
                    }
                }
                else if ((GetNodeTag(node) == "T" || GetNodeTag(node) == "V") && n7.ProviderType == velrolor.velrolor7.ProviderTypes.sqlite)	//columns
                {
                    // For sqlite the two name parts go to restrictions 0 and 1 instead.
                    restrictions = new string[3] { null, null, null };
                    if (node.Text.IndexOf('.') > 0)
                    {
                        restrictions[0] = node.Text.Split('.')[0];
                        restrictions[1] = node.Text.Split('.')[1];
                    }
                    else
                    {
                        restrictions[0] = null;
                        restrictions[1] = node.Text;
                    }
                    dt = n7.GetSchema("Columns", restrictions);
                    for (int ix = 0; ix < dt.Rows.Count; ix++)
                    {
                        // Only varchar columns show a size, taken from the precision field.
                        if (dt.Rows[ix]["typename"].ToString() == "varchar")
                            child = node.Nodes.Add(dt.Rows[ix]["name"].ToString() + FS + dt.Rows[ix]["typename"].ToString() + "(" + dt.Rows[ix]["precision"].ToString() + ")");
                        else
                            child = node.Nodes.Add(dt.Rows[ix]["name"].ToString() + FS + dt.Rows[ix]["typename"].ToString());

                        child.ImageIndex = 1; child.SelectedImageIndex = 1;
                        child.Tag = "F";
                    }
                }
                else if ((GetNodeTag(node) == "T" || GetNodeTag(node) == "V") && n7.ProviderType == velrolor.velrolor7.ProviderTypes.btrieve)     //columns
                {
                    // A single restriction holds the table name as shown in the tree.
                    restrictions = new string[1] { node.Text };
                    dt = n7.GetSchema("Columns", restrictions);
                    for (int ix = 0; ix < dt.Rows.Count; ix++)
                    {
                        child = node.Nodes.Add(dt.Rows[ix]["COLUMN_NAME"].ToString() + FS +
                                          dt.Rows[ix]["DATA_TYPE"].ToString());
                        // A precision of 0 adds nothing; any other value is shown in brackets
                        // after the type.
                        if (dt.Rows[ix]["NUMERIC_PRECISION"].ToString() != "0")
                            child.Text = child.Text + "(" + dt.Rows[ix]["NUMERIC_PRECISION"].ToString() + ")";
                        child.ImageIndex = 1; child.SelectedImageIndex = 1;
                        child.Tag = "F";
                    }
                }
                else if (GetNodeTag(node) == "I" && n7.ProviderType == velrolor.velrolor7.ProviderTypes.SQL)
                {
                    // IndexColumns is read on a fresh connection with only the table restriction
                    // set.
                    DbConnection cnt = n7.CreateConnection();
                    cnt.Open();
                    dt.Clear();
                    restrictions = new string[3];
                    restrictions[2] = node.Parent.Text;
                    dt = cnt.GetSchema("IndexColumns", restrictions);
                    cnt.Close();
                    if (dt.Rows.Count > 0)
                    {
                        string indexesDef = "";
                        string lastIndexName = "";
                        // Index columns are ordered by index name and position. Consecutive rows
                        // of one index are joined. When the name changes, the previous definition
                        // is closed and added, and the last one is added after the loop. Rows
                        // (IX_A,c1), (IX_A,c2), (IX_B,c3) give IX_A FS (c1, c2) and IX_B FS (c3).
                        DataRow[] indexRows = dt.Select("table_name='" + node.Parent.Text.Replace("'", "''") + "'", "index_name,ordinal_position");
                        for (int ix = 0; ix < indexRows.Length; ix++)
                        {
                            if (lastIndexName == indexRows[ix]["index_name"].ToString())
                                indexesDef += ", " + indexRows[ix]["column_name"].ToString();
                            else
                            {
                                if (ix > 0)
                                {
                                    indexesDef += ")";
                                    child = node.Nodes.Add(indexesDef);
                                    child.ImageIndex = 2; child.SelectedImageIndex = 2;
                                }
                                // The name is followed by FS and a space, so splitting on white
                                // space gives an empty second word, and btnCreateTable writes no
                                // UNIQUE for these indexes.
                                indexesDef = indexRows[ix]["index_name"].ToString() + FS + " (" + indexRows[ix]["column_name"].ToString();
                                lastIndexName = indexRows[ix]["index_name"].ToString();
                            }
                        }
                        indexesDef += ")";
                        TreeNode lastChild = node.Nodes.Add(indexesDef);
                        lastChild.ImageIndex = 2; lastChild.SelectedImageIndex = 2;
                    }
                }
                else if (GetNodeTag(node) == "I" && n7.ProviderType == velrolor.velrolor7.ProviderTypes.odpNet)
                {
                    if (optShowAllObj)
                        strQuery = "SELECT a.index_name, a.uniqueness, b.column_name " +
                                   "  FROM all_indexes a, all_ind_columns b " +
                                   "  WHERE a.owner = b.index_owner " +
                                   "   AND a.index_name=b.index_name " +
                                   "   AND a.owner = '" + node.Parent.Text.Split('.')[0].Replace("'", "''") + "'" +
                                   "   AND a.table_name='" + node.Parent.Text.Split('.')[1].Replace("'", "''") + "' ORDER BY a.index_name, b.column_position";
                    else
                        strQuery = "SELECT a.index_name, a.uniqueness, b.column_name " +
                                   "  FROM user_indexes a, user_ind_columns b " +
                                   "  WHERE a.index_name=b.index_name " +
                                   "   AND a.table_name='" + node.Parent.Text.Replace("'", "''") + "' ORDER BY a.index_name, b.column_position";
                    dt.Clear();
                    n7.DataTableFill(dt, strQuery);
                    if (dt.Rows.Count > 0)
                    {
                        string indexesDef = "";
                        string lastIndexName = "";
                        for (int ix = 0; ix < dt.Rows.Count; ix++)
                        {
                            if (lastIndexName == dt.Rows[ix]["index_name"].ToString())
                                indexesDef += ", " + dt.Rows[ix]["column_name"].ToString();
                            else
                            {
                                if (ix > 0)
                                {
                                    indexesDef += ")";
                                    child = node.Nodes.Add(indexesDef);
                                    child.ImageIndex = 2; child.SelectedImageIndex = 2;
                                }
                                // Here the lower-case uniqueness word follows FS, e.g. IX_A FS
                                // unique (c1); TrimEnd drops trailing blanks when that word is
                                // empty. btnCreateTable reads this second word.
                                indexesDef = (dt.Rows[ix]["index_name"].ToString() + FS + dt.Rows[ix]["uniqueness"].ToString().ToLower()).TrimEnd() + " (" + dt.Rows[ix]["column_name"].ToString();
                                lastIndexName = dt.Rows[ix]["index_name"].ToString();
                            }
                        }
                        indexesDef += ")";
                        TreeNode lastChild = node.Nodes.Add(indexesDef);
                        lastChild.ImageIndex = 2; lastChild.SelectedImageIndex = 2;
                    }
                }
                else
                {
                    // For other providers, a query that returns no rows still supplies column
                    // names, .NET types and nullability.
                    strQuery = "SELECT * FROM " + node.Text + " WHERE 1=2";
                    // The table name goes in unquoted, as it appears in the tree.
                    n7.DataTableFill(dt, strQuery);
                    for (int ix = 0; ix < dt.Columns.Count; ix++)
                    {
                        // Type text is the .NET type name, e.g. ID FS Int32 NOT NULL.
                        string nodeText = dt.Columns[ix].ColumnName + FS + dt.Columns[ix].DataType.Name + " " + (dt.Columns[ix].AllowDBNull ? "" : "NOT NULL");
                        child = node.Nodes.Add(nodeText);
                        child.ImageIndex = 1; child.SelectedImageIndex = 1;
                        child.Tag = "F";
                    }
                }
            }

            sqlTree.Cursor = null;
            SetStatusText("");
        }

        /// <summary>
        /// Drag text always holds two dots so the drop handler can split it into three parts. A
        /// table or view gives schema.table. or .table.; another node gives its parent in the same
        /// form followed by its own text. Table ORDERS gives .ORDERS., and its column node gives
        /// .ORDERS.ID FS int.
        /// </summary>
        private void sqlTree_ItemDrag(object sender, ItemDragEventArgs e)
        {
            TreeNode n = (TreeNode)e.Item;
            string dragText = "";
            if (n7.IsIn(GetNodeTag(n), "T,V,S"))
            {
                dragText = n.Text;
                if (dragText.IndexOf('.') < 0)
                    dragText = "." + dragText;
                dragText += ".";
            }
            else if (n.Parent != null)
            {
                dragText = n.Parent.Text;
                if (dragText.IndexOf('.') < 0)
                    dragText = "." + dragText;
                dragText = dragText + "." + n.Text;
            }
            // A group node has neither a parent nor a T, V or S tag, so it drags empty text, which
            // sqlText_DragEnter refuses.
            this.DoDragDrop(dragText, DragDropEffects.Copy);
        }

        /// <summary>
        /// Ctrl+C copies the quoted name without the type text after FS.
        /// </summary>
        private void sqlTree_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData == (Keys.Control | Keys.C))
                try
                {
                    // With no selected node the call throws and is ignored.
                    Clipboard.SetText(n7.Quote(sqlTree.SelectedNode.Text.Split(FS)[0]));
                }
                catch
                {
                    // nothing; maybe empty node
                }
        }

        /// <summary>
        /// Inserts the column's quoted name and ", " at the caret and moves the caret after it.
        /// </summary>
        private void sqlTree_DoubleClick(object sender, EventArgs e)
        {
            TreeNode t = sqlTree.SelectedNode;
            if (GetNodeTag(t) == "F")
            {
                int sSelPos = sqlText.SelectionStart;
                string s1 = sqlText.Text.Substring(0, sSelPos);
                string s2;
                if (sSelPos >= sqlText.TextLength)
                    s2 = "";
                else
                    s2 = sqlText.Text.Substring(sSelPos, sqlText.TextLength - sSelPos);
                string s3 = n7.Quote(t.Text.Split(FS)[0]) + ", ";
                sqlText.Text = s1 + s3 + s2;
                // The caret lands right after the inserted name and comma, ready for the next
                // column.
                sqlText.SelectionStart = sSelPos + s3.Length;
                sqlText.Focus();
            }
        }

        /// <summary>
        /// Only text in the drag form of the tree and grid, with at least two dots, is taken: the
        /// drop handler splits it into three parts.
        /// </summary>
        private void sqlText_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.Text) && e.Data.GetData(DataFormats.Text).ToString().Split('.').Length >= 3)
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// An empty third part means a table or view was dropped: its name is inserted, or with
        /// Shift (KeyState 4) a SELECT built for it. Otherwise the third part is a column, inserted
        /// bare, or with Shift as table.column. Grid header drags arrive as ..header, so the header
        /// is the third part. Anything from FS on is cut off.
        /// </summary>
        private void sqlText_DragDrop(object sender, DragEventArgs e)
        {

            string t = e.Data.GetData(DataFormats.Text).ToString();
            string[] namePart = t.Split(new char[] { '.' });

            string n = "";
            if (namePart[2] == "")
            {
                // For .ORDERS. the parts are empty, ORDERS and empty, so n becomes .ORDERS and
                // then ORDERS.
                n = namePart[0] + "." + namePart[1];
                if (n.StartsWith(".")) n = n.Substring(1);
                if (e.KeyState == 4) //==4, shift key active
                    n = queryBuild(n, "?", "");
            }
            else if (e.KeyState == 4) // shift key active
                n = namePart[1] + "." + namePart[2];
            else
                n = namePart[2];
            if (n.IndexOf(FS) >= 0)
                n = n.Split(FS)[0];

            Point ptPerClient = sqlText.PointToClient(new Point(e.X, e.Y));
            // The insert position comes from the drop point in editor coordinates, not from the
            // caret.
            int charPos = CharFromPos(sqlText, ptPerClient);
            // A generated SELECT is inserted as is; a name is quoted.
            sqlText.Text = sqlText.Text.Substring(0, charPos) +
                           (n.ToUpper().StartsWith("SELECT ") ? n : n7.Quote(n)) +
                           sqlText.Text.Substring(charPos);
            sqlText.Focus(); // Focus the SqlText
            sqlText.SelectionStart = charPos + n7.Quote(n).Length;
            sqlText.SelectionLength = 0;
            sqlText.ScrollToCaret();    // scroll the cursor into screen view
        }

        private void sqlText_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Any key press, even one that changes nothing, marks the pane as modified.
            modifiedSqlText[actualPane] = true;
            // Mono's TextBox stores a typed Enter as "\n" alone; scripts and blocks split on "\r\n".
            if (e.KeyChar == '\r')
            {
                sqlText.SelectedText = "\r\n";
                e.Handled = true;
            }
        }
        #region "TextBox.CharFromPos function"
        /// <summary>
        /// SendMessage from user32, declared with int parameters for the two edit-control messages
        /// sent below.
        /// </summary>
        [DllImport("user32", EntryPoint = "SendMessage", CharSet = CharSet.Auto)]
        private static extern int SendMessageInt(IntPtr handle, int msg, int wParam, int lParam);

        /// <summary>
        /// Converts a point in the editor's client area to a character position by sending
        /// EM_CHARFROMPOS and then EM_LINEINDEX to the text box window.
        /// </summary>
        public static int CharFromPos(TextBox txt, Point pt)
        {
            // Pack the mouse position into the message parameter
            int pos = (pt.X & 0xFFFF) + ((pt.Y & 0xFFFF) << 16);
            // EM_CHARFROMPOS: character index in the low word
            int retVal = SendMessageInt(txt.Handle, 0xD7, 0, pos);
            int charIndex = (retVal & 0xFFFF) >> 16;
            int lineIndex = retVal & 0xFFFF;
            // EM_LINEINDEX
            int fInx = SendMessageInt(txt.Handle, 0xBB, charIndex, 0);
            return fInx + lineIndex;
        }
        #endregion
        /// <summary>
        /// A right-click selects the node under the mouse so the context menu acts on it.
        /// </summary>
        private void sqlTree_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                sqlTree.SelectedNode = sqlTree.GetNodeAt(e.X, e.Y);
        }

        /// <summary>
        /// Select fills the grid. DML runs in a transaction with a commit prompt. DDL and Other run
        /// without one.
        /// </summary>
        private enum QueryType
        {
            Select = 1,
            DML = 2,
            DDL = 3,
            Other = 4
        }

        /// <summary>
        /// Only the first word decides. Anything else, such as a statement starting with a comment,
        /// is Other and runs as a non-query.
        /// </summary>
        private QueryType GetQueryType(string sql)
        {
            // A prefix test with no word boundary, so text starting with SELECTX also counts as
            // Select. Leading blanks must be trimmed first, as execute and the script runner do.
            if (sql.StartsWith("SELECT", StringComparison.OrdinalIgnoreCase))
                return QueryType.Select;
            else if (sql.StartsWith("INSERT", StringComparison.OrdinalIgnoreCase) || sql.StartsWith("UPDATE", StringComparison.OrdinalIgnoreCase) || sql.StartsWith("DELETE", StringComparison.OrdinalIgnoreCase))
                return QueryType.DML;
            else if (sql.StartsWith("CREATE", StringComparison.OrdinalIgnoreCase) || sql.StartsWith("ALTER", StringComparison.OrdinalIgnoreCase) || sql.StartsWith("DROP", StringComparison.OrdinalIgnoreCase))
                return QueryType.DDL;
            else
                return QueryType.Other;
        }

        private void blobMenuClear_Click(object sender, EventArgs e)
        {
            // DBNull empties the cell; the database sees it only after a commit.
            sqlGrid.CurrentCell.Value = System.DBNull.Value;
        }

        private void blobMenuLoad_Click(object sender, EventArgs e)
        {
            OpenFileDialog f = new OpenFileDialog();
            f.ShowDialog(this);
            // Cancelling leaves FileName empty and the cell unchanged.
            if (f.FileName == "") return;
            FileStream fs = new FileStream(f.FileName, FileMode.Open, FileAccess.Read);
            Byte[] bBLOB = new Byte[fs.Length];
            fs.Read(bBLOB, 0, (int)fs.Length);
            fs.Close();
            sqlGrid.CurrentCell.Value = bBLOB;
        }

        private void blobMenuSave_Click(object sender, EventArgs e)
        {
            // An empty cell has nothing to save.
            if (sqlGrid.CurrentCell.Value == System.DBNull.Value) return;
            SaveFileDialog f = new SaveFileDialog();
            f.ShowDialog(this);
            if (f.FileName == "") return;
            Byte[] bBLOB = (Byte[])sqlGrid.CurrentCell.Value;
            // FileMode.Create overwrites an existing file of that name.
            FileStream fs = new FileStream(f.FileName, FileMode.Create, FileAccess.Write);
            fs.Write(bBLOB, 0, bBLOB.Length);
            fs.Close();
        }

        private void blobMenuViewImage_Click(object sender, EventArgs e)
        {
            if (sqlGrid.CurrentCell.Value == System.DBNull.Value) return;
            Byte[] bBLOB = (Byte[])sqlGrid.CurrentCell.Value;
            // The stream wraps the cell bytes; Image.FromStream throws on data it cannot decode,
            // which leads to the message below.
            MemoryStream ms = new MemoryStream(bBLOB, 0, bBLOB.Length);
            try
            {
                frmImage i = new frmImage();
                i.pictureBox1.Image = System.Drawing.Image.FromStream(ms);
                i.ShowDialog(this);
            }
            catch
            {
                MessageBox.Show("Not a valid image", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Always writes the same freesql.pdf in TEMP, replacing the previous one, and opens it
        /// with the program associated with the extension.
        /// </summary>
        private void blobMenuViewPDF_Click(object sender, EventArgs e)
        {
            if (sqlGrid.CurrentCell.Value == System.DBNull.Value) return;
            string fn = Environment.GetEnvironmentVariable("TEMP") + @"\freesql.pdf";
            Byte[] bBLOB = (Byte[])sqlGrid.CurrentCell.Value;
            FileStream fs = new FileStream(fn, FileMode.Create, FileAccess.Write);
            fs.Write(bBLOB, 0, bBLOB.Length);
            fs.Close();
            Process p = new Process();
            p.StartInfo.FileName = fn;
            p.StartInfo.UseShellExecute = true;
            // Mono on Linux no longer opens documents through the shell, so xdg-open does there.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                p.StartInfo = new ProcessStartInfo("xdg-open", "\"" + fn.Replace('\\', '/') + "\"");
            p.Start();
        }

        private void ctxSelect1000_Click(object sender, EventArgs e)
        {
            // An explicit limit of 1000 takes the place of the MaxRecords setting.
            browse("1000");
        }

        private void ctxBrowse_Click(object sender, EventArgs e)
        {
            browse("");
        }

        private void ctxDrop_Click(object sender, EventArgs e)
        {
            // A DROP for the node's kind is appended with a separator line, so it runs as its own
            // block. Column and group nodes add nothing.
            if (GetNodeTag(sqlTree.SelectedNode) == "T")
                sqlText.Text += "DROP TABLE " + sqlTree.SelectedNode.Text + "\r\n/\r\n";
            if (GetNodeTag(sqlTree.SelectedNode) == "V")
                sqlText.Text += "DROP VIEW " + sqlTree.SelectedNode.Text + "\r\n/\r\n";
            if (GetNodeTag(sqlTree.SelectedNode) == "S")
                sqlText.Text += "DROP SYNONYM " + sqlTree.SelectedNode.Text + "\r\n/\r\n";
        }

        // =======================================================================
        // ============================================================== TOOLBOX
        // =======================================================================
        private string queryBeautify(string sql, int spaces)
        {
            // Formats one statement. Clause keywords start new lines, right-aligned to end at
            // column 6, so the text after them starts at column 7. Long lines wrap at MARGIN
            // outside parentheses. Sub-selects are cut out and formatted recursively; spaces is
            // the indent added to every new line of the result and is used only for those
            // sub-selects. An unterminated quote or bracket makes Substring throw, which
            // btnBeautify reports as an SQL error.
            int i;
            // Parenthesis depth outside sub-selects; line wrapping happens only at depth 0.
            int indent = 0;
            // Sub-select texts in order of their placeholder numbers.
            System.Collections.ArrayList SubSel = new System.Collections.ArrayList();
            // Output built so far.
            string b = "";
            bool betw = false;
            bool andIndent = false;
            // Count of sub-selects cut out, which gives the next placeholder number.
            int b1 = 0;
            int topMargin = 7;            // "  FROM".Length
            int cMargin = 0;                // current line width

            // Escaped quotes ('') become {apex} so the literal scans below stop only at a real
            // closing quote. " AS " and " as " become {as}, which has no space, so a line wrap can
            // never fall between an expression and its alias. Both are restored at the end, the
            // alias always as upper-case " AS ".
            sql = sql.Replace("''", "{apex}");
            sql = sql.Replace(" AS ", "{as}");
            sql = sql.Replace(" as ", "{as}");

            // The main loop copies sql into b one character at a time; quoted runs and keyword
            // rules can move i ahead.
            for (i = 0; i < sql.Length; i++)
            {
                // single quote - keep indent to upper level
                if (sql.Substring(i, 1) == "'")
                {
                    // Quoted text is copied as is, so keywords, parentheses and spaces inside it
                    // trigger no rule. cMargin still counts its width.
                    b += "'"; i++;
                    while (sql.Substring(i, 1) != "'") { b += sql.Substring(i, 1); i++; cMargin++; }
                    b += "'"; i++;
                }
                if (i >= sql.Length)
                    break; // from while

                // double quote - keep indent to upper level
                if (sql.Substring(i, 1) == "\"")
                {
                    b += "\""; i++;
                    while (sql.Substring(i, 1) != "\"") { b += sql.Substring(i, 1); i++; cMargin++; }
                    b += "\""; i++;
                }
                if (i >= sql.Length)
                    break; // from while

                // backtick quote - keep indent to upper level
                if (sql.Substring(i, 1) == "`")
                {
                    b += "`"; i++;
                    while (sql.Substring(i, 1) != "`") { b += sql.Substring(i, 1); i++; cMargin++; }
                    b += "`"; i++;
                }
                if (i >= sql.Length)
                    break; // from while

                // SQLServer quote -  keep indent to upper level
                if (sql.Substring(i, 1) == "[")
                {
                    b += "["; i++;
                    while (sql.Substring(i, 1) != "]") { b += sql.Substring(i, 1); i++; cMargin++; }
                    b += "]"; i++;
                }
                if (i >= sql.Length)
                    break; // from while

                // Access date quote - keep indent to upper level
                if (n7.ProviderType == velrolor.velrolor7.ProviderTypes.OLEDB && sql.Substring(i, 1) == "#")
                {
                    b += "#"; i++;
                    while (sql.Substring(i, 1) != "#") { b += sql.Substring(i, 1); i++; cMargin++; }
                    b += "#"; i++;
                }
                if (i >= sql.Length)
                    break; // from while

                // A parenthesised sub-select, nested parentheses included, is moved to SubSel and
                // replaced by a numbered placeholder. The first becomes ($$001$$), the second
                // ($$002$$). This keeps its FROM, WHERE and AND from breaking the outer layout.
                if (sql.Substring(i, 1) == "(" && sql.Substring(i + 1).Trim().StartsWith("SELECT", StringComparison.OrdinalIgnoreCase))
                {
                    // subselect -  keep indent to upper level

                    int lev = 0;
                    i++;
                    string ss = "";  //SS: for step out from parantheses grouping
                    // In (SELECT max(x) FROM t), lev rises to 1 at max( and falls to 0 at its ),
                    // so only the final ) ends the sub-select.
                    while (sql.Substring(i, 1) != ")" || lev != 0)
                    {
                        if (sql.Substring(i, 1) == "'")         // a quoted string is copied up to its closing quote, so its parentheses do not count
                        {
                            ss += "'"; i++;
                            while (sql.Substring(i, 1) != "'")
                                ss += sql.Substring(i++, 1);
                        }
                        if (sql.Substring(i, 1) == "(")
                            lev++;
                        else if (sql.Substring(i, 1) == ")")
                            lev--;
                        ss += sql.Substring(i, 1); i++;
                    }
                    SubSel.Add(ss);                             // join subselect-> SubSel
                    // The brackets around the placeholder stay in b, so the formatted sub-select
                    // later lands between them.
                    b += "($$" + (++b1).ToString().PadLeft(3, '0') + "$$)"; // join replace string -> b
                    // Skips the closing parenthesis, which the placeholder already supplied.
                    i++;
                }
                else if (sql.Substring(i, 1) == "(")
                    indent++;
                else if (sql.Substring(i, 1) == ")")
                    indent--;

                // checkpoint line splitting
                if (sql.Substring(i).StartsWith(" SET ", StringComparison.OrdinalIgnoreCase))
                {
                    // Each keyword rule appends a line break and the keyword, then moves i onto
                    // the space after it, which is appended below. " SET " is 5 characters, so i
                    // += 4 lands on the trailing space.
                    b += "\r\n   SET"; i += 4; cMargin = 0; topMargin = 7;
                }
                else if (sql.Substring(i).StartsWith(" DECODE ", StringComparison.OrdinalIgnoreCase))
                {
                    // DECODE starts a new line indented by 7, under the text that follows the
                    // clause keywords.
                    b += "\r\n       DECODE"; i += 7; cMargin = 0;
                }
                else if (sql.Substring(i).StartsWith(" VALUES ", StringComparison.OrdinalIgnoreCase))
                {
                    // VALUES has six letters, so it starts at column 0 and still ends at column 6
                    // like the other keywords.
                    b += "\r\nVALUES"; i += 7; cMargin = 0;
                }
                else if (sql.Substring(i).StartsWith(" FROM ", StringComparison.OrdinalIgnoreCase))
                {
                    b += "\r\n  FROM"; i += 5; cMargin = 0; topMargin = 7;
                }
                else if (sql.Substring(i).StartsWith(" LEFT JOIN ", StringComparison.OrdinalIgnoreCase) ||
                         sql.Substring(i).StartsWith(" LEFT OUTER JOIN ", StringComparison.OrdinalIgnoreCase) ||
                         sql.Substring(i).StartsWith(" RIGHT JOIN ", StringComparison.OrdinalIgnoreCase) ||
                         sql.Substring(i).StartsWith(" RIGHT OUTER JOIN ", StringComparison.OrdinalIgnoreCase) ||
                         sql.Substring(i).StartsWith(" INNER JOIN ", StringComparison.OrdinalIgnoreCase) ||
                         sql.Substring(i).StartsWith(" JOIN ", StringComparison.OrdinalIgnoreCase))
                {
                    string joinKey = "";
                    if (sql.Substring(i).StartsWith(" LEFT JOIN ", StringComparison.OrdinalIgnoreCase))
                        joinKey = "LEFT JOIN";
                    else if (sql.Substring(i).StartsWith(" LEFT OUTER JOIN ", StringComparison.OrdinalIgnoreCase))
                        joinKey = "LEFT OUTER JOIN";
                    else if (sql.Substring(i).StartsWith(" RIGHT JOIN ", StringComparison.OrdinalIgnoreCase))
                        joinKey = "RIGHT JOIN";
                    else if (sql.Substring(i).StartsWith(" RIGHT OUTER JOIN ", StringComparison.OrdinalIgnoreCase))
                        joinKey = "RIGHT OUTER JOIN";
                    else if (sql.Substring(i).StartsWith(" INNER JOIN ", StringComparison.OrdinalIgnoreCase))
                        joinKey = "INNER JOIN";
                    else if (sql.Substring(i).StartsWith(" JOIN ", StringComparison.OrdinalIgnoreCase))
                        joinKey = "JOIN";
                    // Join keywords are right-aligned on the word JOIN: a new key starts so its
                    // last four letters sit under the previous JOIN. If the previous JOIN starts
                    // at column 12, LEFT JOIN (9 characters) starts at column 12 - 9 + 4 = 7. With
                    // no earlier JOIN the position is negative, so the first join stays on its
                    // line.
                    int posLJ = b.LastIndexOf("JOIN", StringComparison.OrdinalIgnoreCase) - joinKey.Length + 4;
                    if (posLJ >= 0)
                    {
                        // posLast is where the line holding the earlier JOIN begins; the indent is
                        // the distance from there, less the 2 of the line break.
                        int posLast = b.LastIndexOf("\r\n", posLJ);
                        topMargin = (posLJ - posLast - 2);	// remember current indent
                        b += "\r\n" + Space(topMargin) + joinKey.ToUpper();
                        i += joinKey.Length + 1; cMargin = 0;
                    }
                }
                else if (sql.Substring(i).StartsWith(" ON ", StringComparison.OrdinalIgnoreCase))
                {
                    // ON does not break the line. It records the current line width, and andIndent
                    // makes the AND and OR of the join condition line up under it.
                    topMargin = b.Substring(b.LastIndexOf("\r\n")).Length - 2;     // get indent
                    andIndent = true;
                }
                else if (sql.Substring(i).StartsWith(" WHERE ", StringComparison.OrdinalIgnoreCase))
                {
                    // WHERE ends any join condition, so later AND and OR go back to the fixed
                    // indent of 7.
                    b += "\r\n WHERE"; i += 6; cMargin = 0; topMargin = 7; andIndent = false;
                }
                else if (sql.Substring(i).StartsWith(" BETWEEN ", StringComparison.OrdinalIgnoreCase))
                {
                    // BETWEEN sets betw so that the next AND, which belongs to it, stays on the
                    // line.
                    b += " BETWEEN"; i += 8;
                    // if last writing in last line is "AND" then while waiting for "BETWEEN" newLine occur 
                    topMargin = b.Substring(b.LastIndexOf("\r\n")).Length;
                    betw = true;
                }
                else if (sql.Substring(i).StartsWith(" AND ", StringComparison.OrdinalIgnoreCase) && betw != false)
                {
                    // This AND is BETWEEN's own. It is not split, and clearing the flag lets later
                    // ANDs split again.
                    topMargin = 7; betw = false;
                }
                else if (sql.Substring(i).StartsWith(" AND ", StringComparison.OrdinalIgnoreCase) && andIndent != false)
                {
                    // Join-condition ANDs use the indent recorded at ON, so they line up with the
                    // ON's line.
                    b += "\r\n" + Space(topMargin) + "AND"; i += 4; cMargin = 0;
                }
                else if (sql.Substring(i).StartsWith(" AND ", StringComparison.OrdinalIgnoreCase))
                {
                    // Three leading spaces right-align AND to column 6, like FROM and WHERE.
                    b += "\r\n   AND"; i += 4; cMargin = 0; topMargin = 7;
                }
                else if (sql.Substring(i).StartsWith(" OR ", StringComparison.OrdinalIgnoreCase) && andIndent != false)
                {
                    b += "\r\n" + Space(topMargin) + " OR"; i += 3; cMargin = 0;
                }
                else if (sql.Substring(i).StartsWith(" OR ", StringComparison.OrdinalIgnoreCase))
                {
                    // Four leading spaces bring OR to the same column 6.
                    b += "\r\n    OR"; i += 3; cMargin = 0; topMargin = 7;
                }
                else if (sql.Substring(i).StartsWith(" GROUP BY ", StringComparison.OrdinalIgnoreCase))
                {
                    // GROUP BY and ORDER BY start with one space, so they run past column 6 to
                    // column 9.
                    b += "\r\n GROUP BY"; i += 9; cMargin = 0; topMargin = 7;
                }
                else if (sql.Substring(i).StartsWith(" HAVING ", StringComparison.OrdinalIgnoreCase))
                {
                    b += "\r\nHAVING"; i += 7; cMargin = 0; topMargin = 7;
                }
                else if (sql.Substring(i).StartsWith(" ORDER BY ", StringComparison.OrdinalIgnoreCase))
                {
                    b += "\r\n ORDER BY"; i += 9; cMargin = 0; topMargin = 7;
                }
                else if (sql.Substring(i).StartsWith(" UNION ", StringComparison.OrdinalIgnoreCase))
                {
                    // UNION stands on its own line, and the next SELECT starts on the line after
                    // it.
                    b += "\r\n UNION\r\n"; i += 6; cMargin = 0; topMargin = 7;
                }
                // A keyword rule can move i past the last character, which ends the loop.
                if (i >= sql.Length)
                    break;

                b += sql.Substring(i, 1);
                cMargin++;

                // line split
                if (cMargin > MARGIN)
                    if (sql.Substring(i, 1) == " " || sql.Substring(i, 1) == ",")
                        if (indent == 0)
                        {
                            // After MARGIN (90) characters at depth 0, the line breaks at a space
                            // or comma and continues at topMargin. cMargin counts only the
                            // characters since the last break. Running past the end stops the
                            // formatting.
                            b += "\r\n" + Space(topMargin); cMargin = 0;
                            try
                            {
                                while (sql.Substring(i, 1) != " ") i++;
                            }
                            catch
                            {
                                break;
                            }
                        }

            }

            // decrypt the temporary placeholder
            for (int ix = 0; ix < SubSel.Count; ix++)
            {
                // Each placeholder is replaced by its sub-select, formatted with an indent equal
                // to the placeholder's column, so the sub-select's later lines stay under it. A
                // placeholder at column 12 indents them by 12 spaces. The 2 is the length of the
                // \r\n found before it.
                int cPos = b.IndexOf("$$" + (ix + 1).ToString().PadLeft(3, '0') + "$$");
                int lPos = b.LastIndexOf("\r\n", cPos);
                string z = queryBeautify(SubSel[ix].ToString(), (cPos - lPos - 2));
                b = b.Replace("$$" + (ix + 1).ToString().PadLeft(3, '0') + "$$", z);
            }
            b = b.Replace("{apex}", "''");
            b = b.Replace("{as}", " AS ");
            // Only the recursive calls pass spaces > 0. The first line is not indented because the
            // caller already placed it.
            if (spaces > 0)
                b = b.Replace("\r\n", "\r\n" + Space(spaces));
           return b;
        }

        /// <summary>
        /// Builds a SELECT for a table. field "*" lists every column. "?" lists every column and
        /// adds a WHERE on the primary key with parameter markers. Any other value selects just
        /// that column. Limit "" uses the MaxRecords setting and "0" means no limit. Providers not
        /// named below get no limit clause. The result goes through queryBeautify.
        /// </summary>
        private string queryBuild(string table, string field, string Limit)
        {
            if (table == "")
                return "";

            // schema.table is quoted part by part.
            if (table.IndexOf('.') > 0)
                table = n7.Quote(table.Split('.')[0]) + "." + n7.Quote(table.Split('.')[1]);
            else
                table = n7.Quote(table);

            string[] fld;
            DataTable dt = new DataTable();
            if (field == "*" || field == "?")
            {
                if (field == "*")
                    n7.DataTableFill(dt, "select * from " + table + " where 1=2");
                else
                    n7.DataTableFill(dt, "select * from " + table + " where 1=2", null, true);
                fld = new string[dt.Columns.Count];
                for (int ix = 0; ix < dt.Columns.Count; ix++)
                    fld[ix] = dt.Columns[ix].ColumnName;
            }
            else
            {
                fld = new string[1];
                fld[0] = field;
            }

            string tQuery = "SELECT ";
            for (int ix = 0; ix < fld.Length; ix++)
            {
                if (optTableAlias != "")
                    tQuery += optTableAlias + ".";
                tQuery += n7.Quote(fld[ix]);
                if (ix < fld.Length - 1)
                    tQuery += ", ";
            }

            tQuery += " FROM " + table;
            if (optTableAlias != "")
                tQuery += " " + optTableAlias;

            // The key WHERE uses the raw column names with the marker, e.g. ID = :ID  AND LINE =
            // :LINE, with no alias prefix.
            if (field == "?" && dt.PrimaryKey.Length > 0)
            {
                tQuery += " WHERE ";
                for (int ix = 0; ix < dt.PrimaryKey.Length; ix++)
                {
                    tQuery += dt.PrimaryKey[ix].ColumnName + " = " + n7.ParamMarker + dt.PrimaryKey[ix].ColumnName;
                    if (ix < dt.PrimaryKey.Length - 1)
                        tQuery += "  AND ";
                }
            }

            if (Limit == "")
                Limit = qLimit;
            if (Limit != "0")
            {
                // Substring(7) drops the seven characters of "SELECT ", so TOP goes right after
                // SELECT, e.g. SELECT TOP 100 A, B FROM T.
                if (n7.ProviderType == velrolor.velrolor7.ProviderTypes.SQL)
                    tQuery = "SELECT TOP " + Limit + " " + tQuery.Substring(7);
                else if (n7.ProviderType == velrolor.velrolor7.ProviderTypes.odpNet)
                    tQuery = n7.AddWhere(tQuery, "ROWNUM <= " + Limit);
                else if (n7.ProviderType == velrolor.velrolor7.ProviderTypes.mysql || n7.ProviderType == velrolor.velrolor7.ProviderTypes.sqlite)
                    tQuery += "\r\n LIMIT " + Limit;
            }
            // The statement is built on one line; queryBeautify then lays it out.
            return queryBeautify(tQuery, 0);
        }

        private string queryCleanUp(string sql, bool removeCRLF)
        {
            // Normalises a statement. Tabs become spaces, empty lines and lines starting with --
            // are dropped, and lines are joined with a space (removeCRLF) or CRLF. Runs of spaces
            // outside single-quoted literals shrink to one. "SELECT  a,\t b", "-- note", "FROM t"
            // with removeCRLF gives "SELECT a, b FROM t". A -- comment after code on the same line
            // is kept.
            sql = sql.Replace("\t", " ");
            // Splitting on \r and \n separately leaves empty pieces between them, which the
            // blank-line test drops.
            string[] lin = sql.Split('\r', '\n');
            sql = "";
            for (int ix = 0; ix < lin.Length; ix++)
                if (lin[ix].Trim() != "" && !(lin[ix].Trim().StartsWith("--")))
                {
                    sql += lin[ix];
                    if (removeCRLF)
                        sql += " ";
                    else
                        sql += "\r\n";
                }

            sql = sql.Trim();
            // Doubled quotes are hidden so the literal scan below does not end inside a literal.
            sql = sql.Replace("''", "{apex}");
            // The scan stops one before the end, since the blank test also looks at the next
            // character.
            for (int ix = 0; ix < sql.Length - 1; ix++)
            {
                // step next if next string enclosed in quote
                if (n7.SubString(sql, ix, 1) == "'")
                {
                    ix++;
                    while (n7.SubString(sql, ix, 1) != "'")
                    {
                        ix++;
                        if (ix > sql.Length)
                            break;
                    }
                    ix++;
                }
                if (ix >= sql.Length) break; // from for statement
                // delete blank
                if (ix < sql.Length)
                    if (sql.Substring(ix, 1) == " " && sql.Substring(ix + 1, 1) == " ")
                    {
                        // ix-- re-examines the same position, so a run of any length shrinks to
                        // one space.
                        sql = sql.Remove(ix, 1); ix--;
                    }
            }
            sql = sql.Replace("{apex}", "''");
            return sql;
        }

        private void gridSizing()
        {
            try
            {
                sqlGrid.AutoResizeColumns(optGridSize);
            }
            catch
            {
                // if unhandled "not visible"
            }
        }

        private void cellEdit(int rowIndex, int columnIndex)
        {
            if (rowIndex < 0) return; // because click on the top header will contribute rowIndex -1
            frmEdit f = new frmEdit();
            // DBNull shows as empty text in the dialog.
            f.textValue = sqlGrid.Rows[rowIndex].Cells[columnIndex].Value.ToString();
            f.readOnly = queryOnlyMode;
            f.ShowDialog();
            // The dialog's text is written back whether it changed or not, as a string.
            if (!queryOnlyMode) // in queryOnlyMode, Alt-F2 allowed for viewing only
                sqlGrid.Rows[rowIndex].Cells[columnIndex].Value = f.textValue;
        }

        private void AddToHistory(string queryToAdd)
        {
            if (modifiedSqlText[actualPane] && lastSqlText[actualPane] != queryToAdd)
                n7.FileWrite(Environment.GetEnvironmentVariable("APPDATA") + @"\FreeSql\freeSQL.hst",
                    queryToAdd.Replace("\r\n", "\u0001") + "\r\n", true);
            // lastSqlText is updated on every successful run, recorded or not, and grid commit and
            // the print header read it.
            lastSqlText[actualPane] = queryToAdd;
        }

        private void GetSettings()
        {
            // Load creates the key before GetSettings is first called, so OpenSubKey finds it.
            RegistryKey rkey = Registry.CurrentUser.OpenSubKey(@"Software\FreeSQL", true);
            qLimit = rkey.GetValue("MaxRecords", "100").ToString();
            optShowAllObj = Convert.ToBoolean(rkey.GetValue("ShowAllObj", false));
            optTableAlias = rkey.GetValue("TableAlias", "").ToString();

            // Fonts are stored as FontConverter strings; an empty value keeps the font set in the
            // designer.
            FontConverter fontConverter = new FontConverter();
            string fontExplorer = rkey.GetValue("FontExplorer", "").ToString();
            string fontSql = rkey.GetValue("FontSql", "").ToString();
            string fontGrid = rkey.GetValue("FontGrid", "").ToString();
            if (fontExplorer != "")
                sqlTree.Font = (Font)fontConverter.ConvertFromString(fontExplorer);
            if (fontSql != "")
                sqlText.Font = (Font)fontConverter.ConvertFromString(fontSql);
            if (fontGrid != "")
                sqlGrid.Font = (Font)fontConverter.ConvertFromString(fontGrid);

            ResetTree();
        }

        /// <summary>
        /// Returns "" for a null node or an untagged one. Group nodes carry no tag, so "" is how
        /// they are recognised.
        /// </summary>
        private string GetNodeTag(TreeNode tn)
        {
            try { return tn.Tag.ToString(); }
            catch { return ""; }
        }

        /// <summary>
        /// The "." child makes a node expandable and tells BeforeExpand that it is not loaded yet.
        /// </summary>
        private void ResetTree()
        {
            // Clearing drops every loaded node, so each group loads again on its next expansion.
            sqlTree.Nodes.Clear();
            TreeNode tn = sqlTree.Nodes.Add("Tables");
            tn.Nodes.Add(".");
            tn = sqlTree.Nodes.Add("Views");
            tn.Nodes.Add(".");
            tn = sqlTree.Nodes.Add("Synonyms");
            tn.Nodes.Add(".");
        }

        /// <summary>
        /// Zero or negative lengths give "", so a computed indent that comes out negative adds
        /// nothing.
        /// </summary>
        private string Space(int length)
        {
            if (length > 0)
                return new string(' ', length);
            else
                return "";
        }

        /// <summary>
        /// Also pumps window messages; long loops call it to repaint and to let Stop and Escape
        /// through.
        /// </summary>
        private void SetStatusText(string infoMessage)
        {
            if (infoMessage == "")
                infoMessage = "Ready";
            statusBar.Items["statusLabel"].Text = infoMessage;
            // The title is rebuilt from the pane's file name, so it replaces the text SetCaption
            // wrote, the query-only note included.
            if (paneFileName[actualPane] != "")
                this.Text = "FreeSQL - " + paneFileName[actualPane];
            else
                this.Text = "FreeSQL";
            Application.DoEvents();
        }

        private void SetCaption()
        {
            ssPane.Text = "Pane " + (actualPane + 1).ToString();

            this.Text = Application.ProductName;
            if (queryOnlyMode)
                this.Text += " (query-only mode)";

            // The status labels show the user, the server and the database, each looked up by key
            // name in the connection string.
            ssUser.Text = n7.GetConnectionProperty("user id");
            string s = n7.GetConnectionProperty("data source");
            // Data source comes first and server is the fallback, as in the pane labels.
            if (s == "")
                s = n7.GetConnectionProperty("server");
            // For this provider only the file name part of the data source is shown.
            if (n7.ProviderType == velrolor.velrolor7.ProviderTypes.OLEDB)
                s = Path.GetFileName(s);
            ssSRV.Text = s;
            s = n7.GetConnectionProperty("database");
            if (s == "")
                s = n7.GetConnectionProperty("initial catalog");

            ssDB.Text = s;
            ssDB.Visible = (s != ""); // synch with reserved space
        }

        /// <summary>
        /// An empty handler keeps the grid from showing its default error dialog for cell values it
        /// cannot format or parse.
        /// </summary>
        private void sqlGrid_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout: the tree sits left in splitContainer1, and the right side holds the
        /// toolbar and editor above the navigator, grid and status bar. It wires the event handlers
        /// used above and sets KeyPreview, so frmSQL_KeyUp sees keys before the focused control.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSQL));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.sqlTree = new System.Windows.Forms.TreeView();
            this.ctxMenuTree = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctxBrowse = new System.Windows.Forms.ToolStripMenuItem();
            this.ctxSelect1000 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.ctxDrop = new System.Windows.Forms.ToolStripMenuItem();
            this.imageListTreeView = new System.Windows.Forms.ImageList(this.components);
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.toolStripMain = new System.Windows.Forms.ToolStrip();
            this.btnConnect = new System.Windows.Forms.ToolStripSplitButton();
            this.btnPane1 = new System.Windows.Forms.ToolStripMenuItem();
            this.btnPane2 = new System.Windows.Forms.ToolStripMenuItem();
            this.btnPane3 = new System.Windows.Forms.ToolStripMenuItem();
            this.btnPane4 = new System.Windows.Forms.ToolStripMenuItem();
            this.btnPane5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnNewQuery = new System.Windows.Forms.ToolStripButton();
            this.btnOpenQuery = new System.Windows.Forms.ToolStripButton();
            this.btnSaveQuery = new System.Windows.Forms.ToolStripButton();
            this.btnHistory = new System.Windows.Forms.ToolStripButton();
            this.toolStripDropDownButton2 = new System.Windows.Forms.ToolStripDropDownButton();
            this.btnConvertForCSharp = new System.Windows.Forms.ToolStripMenuItem();
            this.btnBeautify = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.btnFind = new System.Windows.Forms.ToolStripMenuItem();
            this.btnFindNext = new System.Windows.Forms.ToolStripMenuItem();
            this.btnReplace = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnExecuteMenu = new System.Windows.Forms.ToolStripSplitButton();
            this.btnExecuteSingleQuery = new System.Windows.Forms.ToolStripMenuItem();
            this.btnExportQuery = new System.Windows.Forms.ToolStripMenuItem();
            this.btnExecuteScript = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.btnBrowseData = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.btnShowLastError = new System.Windows.Forms.ToolStripMenuItem();
            this.btnStop = new System.Windows.Forms.ToolStripButton();
            this.btnCommitMenu = new System.Windows.Forms.ToolStripSplitButton();
            this.btnCommit = new System.Windows.Forms.ToolStripMenuItem();
            this.btnShowError = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.btnScriptMenu = new System.Windows.Forms.ToolStripDropDownButton();
            this.btnCreateSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.btnCreateInsert = new System.Windows.Forms.ToolStripMenuItem();
            this.btnCreateUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.btnCreateDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.btnCreateTable = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.btnRefresh = new System.Windows.Forms.ToolStripButton();
            this.btnOptions = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.btnHelpMenu = new System.Windows.Forms.ToolStripDropDownButton();
            this.btnHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.btnHelpWWW = new System.Windows.Forms.ToolStripMenuItem();
            this.btnHelpCheckUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.btnHelpAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.sqlText = new System.Windows.Forms.TextBox();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.bindingNavigator = new System.Windows.Forms.BindingNavigator(this.components);
            this.bindingNavigatorAddNewItem = new System.Windows.Forms.ToolStripButton();
            this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.bindingNavigatorCountItem = new System.Windows.Forms.ToolStripLabel();
            this.bindingNavigatorDeleteItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveFirstItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMovePreviousItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorPositionItem = new System.Windows.Forms.ToolStripTextBox();
            this.bindingNavigatorMoveNextItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveLastItem = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorKeyItem = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorDupRecItem = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.btnEdit = new System.Windows.Forms.ToolStripButton();
            this.btnUpperCase = new System.Windows.Forms.ToolStripButton();
            this.btnLowerCase = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.btnEditMode = new System.Windows.Forms.ToolStripButton();
            this.btnSize = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.btnImport = new System.Windows.Forms.ToolStripButton();
            this.btnExport = new System.Windows.Forms.ToolStripButton();
            this.btnPrint = new System.Windows.Forms.ToolStripButton();
            this.sqlGrid = new System.Windows.Forms.DataGridView();
            this.statusBar = new System.Windows.Forms.StatusStrip();
            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.pBar = new System.Windows.Forms.ToolStripProgressBar();
            this.ssPane = new System.Windows.Forms.ToolStripStatusLabel();
            this.ssUser = new System.Windows.Forms.ToolStripStatusLabel();
            this.ssSRV = new System.Windows.Forms.ToolStripStatusLabel();
            this.ssDB = new System.Windows.Forms.ToolStripStatusLabel();
            this.blobMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.blobMenuClear = new System.Windows.Forms.ToolStripMenuItem();
            this.blobMenuLoad = new System.Windows.Forms.ToolStripMenuItem();
            this.blobMenuSave = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.blobMenuViewImage = new System.Windows.Forms.ToolStripMenuItem();
            this.blobMenuViewPDF = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.ctxMenuTree.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.toolStripMain.SuspendLayout();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingNavigator)).BeginInit();
            this.bindingNavigator.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sqlGrid)).BeginInit();
            this.statusBar.SuspendLayout();
            this.blobMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.sqlTree);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(1051, 562);
            this.splitContainer1.SplitterDistance = 210;
            this.splitContainer1.TabIndex = 0;
            // 
            // sqlTree
            // 
            this.sqlTree.ContextMenuStrip = this.ctxMenuTree;
            this.sqlTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sqlTree.HideSelection = false;
            this.sqlTree.ImageIndex = 0;
            this.sqlTree.ImageList = this.imageListTreeView;
            this.sqlTree.Location = new System.Drawing.Point(0, 0);
            this.sqlTree.Name = "sqlTree";
            this.sqlTree.SelectedImageIndex = 0;
            this.sqlTree.Size = new System.Drawing.Size(210, 562);
            this.sqlTree.TabIndex = 0;
            this.sqlTree.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.sqlTree_BeforeExpand);
            this.sqlTree.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.sqlTree_ItemDrag);
            this.sqlTree.DoubleClick += new System.EventHandler(this.sqlTree_DoubleClick);
            this.sqlTree.KeyUp += new System.Windows.Forms.KeyEventHandler(this.sqlTree_KeyUp);
            this.sqlTree.MouseDown += new System.Windows.Forms.MouseEventHandler(this.sqlTree_MouseDown);
            // 
            // ctxMenuTree
            // 
            this.ctxMenuTree.DropShadowEnabled = false;
            this.ctxMenuTree.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctxBrowse,
            this.ctxSelect1000,
            this.toolStripSeparator14,
            this.ctxDrop});
            this.ctxMenuTree.Name = "contextMenuStrip1";
            this.ctxMenuTree.Size = new System.Drawing.Size(161, 76);
            // 
            // ctxBrowse
            // 
            this.ctxBrowse.Image = ((System.Drawing.Image)(resources.GetObject("ctxBrowse.Image")));
            this.ctxBrowse.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ctxBrowse.Name = "ctxBrowse";
            this.ctxBrowse.Size = new System.Drawing.Size(160, 22);
            this.ctxBrowse.Tag = "";
            this.ctxBrowse.Text = "Browse data";
            this.ctxBrowse.ToolTipText = "Browse data for selected object";
            this.ctxBrowse.Click += new System.EventHandler(this.ctxBrowse_Click);
            // 
            // ctxSelect1000
            // 
            this.ctxSelect1000.Name = "ctxSelect1000";
            this.ctxSelect1000.Size = new System.Drawing.Size(160, 22);
            this.ctxSelect1000.Text = "Select 1000 rows";
            this.ctxSelect1000.Click += new System.EventHandler(this.ctxSelect1000_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(157, 6);
            // 
            // ctxDrop
            // 
            this.ctxDrop.Name = "ctxDrop";
            this.ctxDrop.Size = new System.Drawing.Size(160, 22);
            this.ctxDrop.Text = "Drop";
            this.ctxDrop.Click += new System.EventHandler(this.ctxDrop_Click);
            // 
            // imageListTreeView
            // 
            this.imageListTreeView.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTreeView.ImageStream")));
            this.imageListTreeView.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListTreeView.Images.SetKeyName(0, "dbobj.ico");
            this.imageListTreeView.Images.SetKeyName(1, "fld.ico");
            this.imageListTreeView.Images.SetKeyName(2, "key.ico");
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.splitContainer3);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer4);
            this.splitContainer2.Panel2.Controls.Add(this.statusBar);
            this.splitContainer2.Size = new System.Drawing.Size(837, 562);
            this.splitContainer2.SplitterDistance = 197;
            this.splitContainer2.TabIndex = 0;
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer3.IsSplitterFixed = true;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.toolStripMain);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.sqlText);
            this.splitContainer3.Size = new System.Drawing.Size(837, 197);
            this.splitContainer3.SplitterDistance = 25;
            this.splitContainer3.TabIndex = 0;
            // 
            // toolStripMain
            // 
            this.toolStripMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnConnect,
            this.toolStripSeparator1,
            this.btnNewQuery,
            this.btnOpenQuery,
            this.btnSaveQuery,
            this.btnHistory,
            this.toolStripDropDownButton2,
            this.toolStripSeparator2,
            this.btnExecuteMenu,
            this.btnStop,
            this.btnCommitMenu,
            this.toolStripSeparator3,
            this.btnScriptMenu,
            this.toolStripSeparator5,
            this.btnRefresh,
            this.btnOptions,
            this.toolStripSeparator16,
            this.btnHelpMenu});
            this.toolStripMain.Location = new System.Drawing.Point(0, 0);
            this.toolStripMain.Name = "toolStripMain";
            this.toolStripMain.Size = new System.Drawing.Size(837, 25);
            this.toolStripMain.TabIndex = 20;
            // 
            // btnConnect
            // 
            this.btnConnect.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnPane1,
            this.btnPane2,
            this.btnPane3,
            this.btnPane4,
            this.btnPane5});
            this.btnConnect.Image = ((System.Drawing.Image)(resources.GetObject("btnConnect.Image")));
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(84, 22);
            this.btnConnect.Text = "Connect";
            this.btnConnect.ToolTipText = "Connect (Ctrl-K)";
            this.btnConnect.ButtonClick += new System.EventHandler(this.btnConnect_ButtonClick);
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // btnPane1
            // 
            this.btnPane1.Checked = true;
            this.btnPane1.CheckOnClick = true;
            this.btnPane1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.btnPane1.Image = ((System.Drawing.Image)(resources.GetObject("btnPane1.Image")));
            this.btnPane1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPane1.Name = "btnPane1";
            this.btnPane1.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D1)));
            this.btnPane1.Size = new System.Drawing.Size(185, 22);
            this.btnPane1.Text = "Connection 1";
            this.btnPane1.Click += new System.EventHandler(this.btnPane1_Click);
            // 
            // btnPane2
            // 
            this.btnPane2.CheckOnClick = true;
            this.btnPane2.Image = ((System.Drawing.Image)(resources.GetObject("btnPane2.Image")));
            this.btnPane2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPane2.Name = "btnPane2";
            this.btnPane2.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D2)));
            this.btnPane2.Size = new System.Drawing.Size(185, 22);
            this.btnPane2.Text = "Connection 2";
            this.btnPane2.Click += new System.EventHandler(this.btnPane2_Click);
            // 
            // btnPane3
            // 
            this.btnPane3.CheckOnClick = true;
            this.btnPane3.Image = ((System.Drawing.Image)(resources.GetObject("btnPane3.Image")));
            this.btnPane3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPane3.Name = "btnPane3";
            this.btnPane3.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D3)));
            this.btnPane3.Size = new System.Drawing.Size(185, 22);
            this.btnPane3.Text = "Connection 3";
            this.btnPane3.Click += new System.EventHandler(this.btnPane3_Click);
            // 
            // btnPane4
            // 
            this.btnPane4.CheckOnClick = true;
            this.btnPane4.Image = ((System.Drawing.Image)(resources.GetObject("btnPane4.Image")));
            this.btnPane4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPane4.Name = "btnPane4";
            this.btnPane4.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D4)));
            this.btnPane4.Size = new System.Drawing.Size(185, 22);
            this.btnPane4.Text = "Connection 4";
            this.btnPane4.Click += new System.EventHandler(this.btnPane4_Click);
            // 
            // btnPane5
            // 
            this.btnPane5.CheckOnClick = true;
            this.btnPane5.Image = ((System.Drawing.Image)(resources.GetObject("btnPane5.Image")));
            this.btnPane5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPane5.Name = "btnPane5";
            this.btnPane5.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D5)));
            this.btnPane5.Size = new System.Drawing.Size(185, 22);
            this.btnPane5.Text = "Connection 5";
            this.btnPane5.Click += new System.EventHandler(this.btnPane5_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // btnNewQuery
            // 
            this.btnNewQuery.Image = ((System.Drawing.Image)(resources.GetObject("btnNewQuery.Image")));
            this.btnNewQuery.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnNewQuery.Name = "btnNewQuery";
            this.btnNewQuery.Size = new System.Drawing.Size(51, 22);
            this.btnNewQuery.Text = "New";
            this.btnNewQuery.ToolTipText = "New query from scratch";
            this.btnNewQuery.Click += new System.EventHandler(this.btnNewQuery_Click);
            // 
            // btnOpenQuery
            // 
            this.btnOpenQuery.Image = ((System.Drawing.Image)(resources.GetObject("btnOpenQuery.Image")));
            this.btnOpenQuery.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnOpenQuery.Name = "btnOpenQuery";
            this.btnOpenQuery.Size = new System.Drawing.Size(56, 22);
            this.btnOpenQuery.Text = "Open";
            this.btnOpenQuery.ToolTipText = "Open a saved query from disk";
            this.btnOpenQuery.Click += new System.EventHandler(this.btnOpenQuery_Click);
            // 
            // btnSaveQuery
            // 
            this.btnSaveQuery.Image = ((System.Drawing.Image)(resources.GetObject("btnSaveQuery.Image")));
            this.btnSaveQuery.Name = "btnSaveQuery";
            this.btnSaveQuery.Size = new System.Drawing.Size(51, 22);
            this.btnSaveQuery.Text = "Save";
            this.btnSaveQuery.ToolTipText = "Save the query text to a file";
            this.btnSaveQuery.Click += new System.EventHandler(this.btnSaveQuery_Click);
            // 
            // btnHistory
            // 
            this.btnHistory.Image = ((System.Drawing.Image)(resources.GetObject("btnHistory.Image")));
            this.btnHistory.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnHistory.Name = "btnHistory";
            this.btnHistory.Size = new System.Drawing.Size(65, 22);
            this.btnHistory.Text = "History";
            this.btnHistory.ToolTipText = "Recall a query from history (F4)";
            this.btnHistory.Click += new System.EventHandler(this.btnHistory_Click);
            // 
            // toolStripDropDownButton2
            // 
            this.toolStripDropDownButton2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnConvertForCSharp,
            this.btnBeautify,
            this.toolStripSeparator15,
            this.btnFind,
            this.btnFindNext,
            this.btnReplace});
            this.toolStripDropDownButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButton2.Image")));
            this.toolStripDropDownButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton2.Name = "toolStripDropDownButton2";
            this.toolStripDropDownButton2.Size = new System.Drawing.Size(56, 22);
            this.toolStripDropDownButton2.Text = "Edit";
            // 
            // btnConvertForCSharp
            // 
            this.btnConvertForCSharp.Image = ((System.Drawing.Image)(resources.GetObject("btnConvertForCSharp.Image")));
            this.btnConvertForCSharp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnConvertForCSharp.Name = "btnConvertForCSharp";
            this.btnConvertForCSharp.Size = new System.Drawing.Size(165, 22);
            this.btnConvertForCSharp.Text = "C# convert";
            this.btnConvertForCSharp.ToolTipText = "Convert text for use in C#";
            this.btnConvertForCSharp.Click += new System.EventHandler(this.btnConvertForCSharp_Click);
            // 
            // btnBeautify
            // 
            this.btnBeautify.Image = ((System.Drawing.Image)(resources.GetObject("btnBeautify.Image")));
            this.btnBeautify.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnBeautify.Name = "btnBeautify";
            this.btnBeautify.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.B)));
            this.btnBeautify.Size = new System.Drawing.Size(165, 22);
            this.btnBeautify.Text = "Beautify";
            this.btnBeautify.ToolTipText = "Beautify SQL text";
            this.btnBeautify.Click += new System.EventHandler(this.btnBeautify_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(162, 6);
            // 
            // btnFind
            // 
            this.btnFind.Image = ((System.Drawing.Image)(resources.GetObject("btnFind.Image")));
            this.btnFind.Name = "btnFind";
            this.btnFind.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
            this.btnFind.Size = new System.Drawing.Size(165, 22);
            this.btnFind.Text = "Find";
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // btnFindNext
            // 
            this.btnFindNext.Image = ((System.Drawing.Image)(resources.GetObject("btnFindNext.Image")));
            this.btnFindNext.Name = "btnFindNext";
            this.btnFindNext.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.btnFindNext.Size = new System.Drawing.Size(165, 22);
            this.btnFindNext.Text = "Find next";
            this.btnFindNext.Click += new System.EventHandler(this.btnFindNext_Click);
            // 
            // btnReplace
            // 
            this.btnReplace.Image = ((System.Drawing.Image)(resources.GetObject("btnReplace.Image")));
            this.btnReplace.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnReplace.Name = "btnReplace";
            this.btnReplace.Size = new System.Drawing.Size(165, 22);
            this.btnReplace.Text = "Replace";
            this.btnReplace.Click += new System.EventHandler(this.btnReplace_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // btnExecuteMenu
            // 
            this.btnExecuteMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnExecuteSingleQuery,
            this.btnExportQuery,
            this.btnExecuteScript,
            this.toolStripSeparator4,
            this.btnBrowseData,
            this.toolStripSeparator6,
            this.btnShowLastError});
            this.btnExecuteMenu.Image = ((System.Drawing.Image)(resources.GetObject("btnExecuteMenu.Image")));
            this.btnExecuteMenu.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnExecuteMenu.Name = "btnExecuteMenu";
            this.btnExecuteMenu.Size = new System.Drawing.Size(79, 22);
            this.btnExecuteMenu.Text = "Execute";
            this.btnExecuteMenu.ButtonClick += new System.EventHandler(this.btnExecuteMenu_ButtonClick);
            // 
            // btnExecuteSingleQuery
            // 
            this.btnExecuteSingleQuery.Image = ((System.Drawing.Image)(resources.GetObject("btnExecuteSingleQuery.Image")));
            this.btnExecuteSingleQuery.Name = "btnExecuteSingleQuery";
            this.btnExecuteSingleQuery.ShortcutKeys = System.Windows.Forms.Keys.F9;
            this.btnExecuteSingleQuery.Size = new System.Drawing.Size(226, 22);
            this.btnExecuteSingleQuery.Text = "Execute query";
            this.btnExecuteSingleQuery.Click += new System.EventHandler(this.btnExecuteQuery_Click);
            // 
            // btnExportQuery
            // 
            this.btnExportQuery.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnExportQuery.Name = "btnExportQuery";
            this.btnExportQuery.Size = new System.Drawing.Size(226, 22);
            this.btnExportQuery.Text = "Execute to disk";
            this.btnExportQuery.ToolTipText = "Exec the query and export the result into a file";
            this.btnExportQuery.Click += new System.EventHandler(this.btnExportQuery_Click);
            // 
            // btnExecuteScript
            // 
            this.btnExecuteScript.Image = ((System.Drawing.Image)(resources.GetObject("btnExecuteScript.Image")));
            this.btnExecuteScript.Name = "btnExecuteScript";
            this.btnExecuteScript.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F9)));
            this.btnExecuteScript.Size = new System.Drawing.Size(226, 22);
            this.btnExecuteScript.Text = "Execute script";
            this.btnExecuteScript.Click += new System.EventHandler(this.btnExecuteScript_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(223, 6);
            // 
            // btnBrowseData
            // 
            this.btnBrowseData.Image = ((System.Drawing.Image)(resources.GetObject("btnBrowseData.Image")));
            this.btnBrowseData.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnBrowseData.Name = "btnBrowseData";
            this.btnBrowseData.ShortcutKeys = System.Windows.Forms.Keys.F3;
            this.btnBrowseData.Size = new System.Drawing.Size(226, 22);
            this.btnBrowseData.Tag = "";
            this.btnBrowseData.Text = "Create query and execute";
            this.btnBrowseData.ToolTipText = "Browse data for selected object";
            this.btnBrowseData.Click += new System.EventHandler(this.btnBrowseData_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(223, 6);
            // 
            // btnShowLastError
            // 
            this.btnShowLastError.Image = ((System.Drawing.Image)(resources.GetObject("btnShowLastError.Image")));
            this.btnShowLastError.Name = "btnShowLastError";
            this.btnShowLastError.Size = new System.Drawing.Size(226, 22);
            this.btnShowLastError.Text = "Show last error";
            this.btnShowLastError.Click += new System.EventHandler(this.btnShowLastError_Click);
            // 
            // btnStop
            // 
            this.btnStop.Enabled = false;
            this.btnStop.Image = ((System.Drawing.Image)(resources.GetObject("btnStop.Image")));
            this.btnStop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(51, 22);
            this.btnStop.Text = "Stop";
            this.btnStop.ToolTipText = "Stop data retrieving (ESC)";
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnCommitMenu
            // 
            this.btnCommitMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnCommit,
            this.btnShowError});
            this.btnCommitMenu.Image = ((System.Drawing.Image)(resources.GetObject("btnCommitMenu.Image")));
            this.btnCommitMenu.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCommitMenu.Name = "btnCommitMenu";
            this.btnCommitMenu.Size = new System.Drawing.Size(83, 22);
            this.btnCommitMenu.Text = "Commit";
            this.btnCommitMenu.ButtonClick += new System.EventHandler(this.btnCommitMenu_ButtonClick);
            // 
            // btnCommit
            // 
            this.btnCommit.Name = "btnCommit";
            this.btnCommit.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.btnCommit.Size = new System.Drawing.Size(276, 22);
            this.btnCommit.Text = "Apply changes to the database";
            this.btnCommit.Click += new System.EventHandler(this.btnCommit_Click);
            // 
            // btnShowError
            // 
            this.btnShowError.Image = ((System.Drawing.Image)(resources.GetObject("btnShowError.Image")));
            this.btnShowError.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.btnShowError.Name = "btnShowError";
            this.btnShowError.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E)));
            this.btnShowError.Size = new System.Drawing.Size(276, 22);
            this.btnShowError.Text = "Show row error";
            this.btnShowError.Click += new System.EventHandler(this.btnShowError_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // btnScriptMenu
            // 
            this.btnScriptMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnCreateSelect,
            this.btnCreateInsert,
            this.btnCreateUpdate,
            this.btnCreateDelete,
            this.btnCreateTable});
            this.btnScriptMenu.Image = ((System.Drawing.Image)(resources.GetObject("btnScriptMenu.Image")));
            this.btnScriptMenu.Name = "btnScriptMenu";
            this.btnScriptMenu.Size = new System.Drawing.Size(66, 22);
            this.btnScriptMenu.Tag = "";
            this.btnScriptMenu.Text = "Script";
            // 
            // btnCreateSelect
            // 
            this.btnCreateSelect.Name = "btnCreateSelect";
            this.btnCreateSelect.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.S)));
            this.btnCreateSelect.Size = new System.Drawing.Size(226, 22);
            this.btnCreateSelect.Text = "SELECT";
            this.btnCreateSelect.ToolTipText = "Build SELECT statement for selected object";
            this.btnCreateSelect.Click += new System.EventHandler(this.btnCreateSelect_Click);
            // 
            // btnCreateInsert
            // 
            this.btnCreateInsert.Name = "btnCreateInsert";
            this.btnCreateInsert.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.I)));
            this.btnCreateInsert.Size = new System.Drawing.Size(226, 22);
            this.btnCreateInsert.Text = "INSERT";
            this.btnCreateInsert.ToolTipText = "Build INSERT statement for selected object";
            this.btnCreateInsert.Click += new System.EventHandler(this.btnCreateInsert_Click);
            // 
            // btnCreateUpdate
            // 
            this.btnCreateUpdate.Name = "btnCreateUpdate";
            this.btnCreateUpdate.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.U)));
            this.btnCreateUpdate.Size = new System.Drawing.Size(226, 22);
            this.btnCreateUpdate.Text = "UPDATE";
            this.btnCreateUpdate.ToolTipText = "Build UPDATE statement for selected object";
            this.btnCreateUpdate.Click += new System.EventHandler(this.btnCreateUpdate_Click);
            // 
            // btnCreateDelete
            // 
            this.btnCreateDelete.Name = "btnCreateDelete";
            this.btnCreateDelete.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.D)));
            this.btnCreateDelete.Size = new System.Drawing.Size(226, 22);
            this.btnCreateDelete.Text = "DELETE";
            this.btnCreateDelete.ToolTipText = "Build DELETE statement for selected object";
            this.btnCreateDelete.Click += new System.EventHandler(this.btnCreateDelete_Click);
            // 
            // btnCreateTable
            // 
            this.btnCreateTable.Name = "btnCreateTable";
            this.btnCreateTable.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.T)));
            this.btnCreateTable.Size = new System.Drawing.Size(226, 22);
            this.btnCreateTable.Text = "CREATE TABLE";
            this.btnCreateTable.ToolTipText = "Extract DDL for selected object";
            this.btnCreateTable.Click += new System.EventHandler(this.btnCreateTable_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // btnRefresh
            // 
            this.btnRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnRefresh.Image = ((System.Drawing.Image)(resources.GetObject("btnRefresh.Image")));
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(23, 22);
            this.btnRefresh.Tag = "";
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.ToolTipText = "Refresh (F5)";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnOptions
            // 
            this.btnOptions.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnOptions.Image")));
            this.btnOptions.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnOptions.Name = "btnOptions";
            this.btnOptions.Size = new System.Drawing.Size(23, 22);
            this.btnOptions.Text = "Settings";
            this.btnOptions.Click += new System.EventHandler(this.btnOptions_Click);
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            this.toolStripSeparator16.Size = new System.Drawing.Size(6, 25);
            // 
            // btnHelpMenu
            // 
            this.btnHelpMenu.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnHelpMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnHelp,
            this.btnHelpWWW,
            this.btnHelpCheckUpdate,
            this.toolStripSeparator7,
            this.btnHelpAbout});
            this.btnHelpMenu.Image = ((System.Drawing.Image)(resources.GetObject("btnHelpMenu.Image")));
            this.btnHelpMenu.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnHelpMenu.Name = "btnHelpMenu";
            this.btnHelpMenu.Size = new System.Drawing.Size(29, 22);
            // 
            // btnHelp
            // 
            this.btnHelp.Image = ((System.Drawing.Image)(resources.GetObject("btnHelp.Image")));
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(219, 22);
            this.btnHelp.Text = "Help page";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnHelpWWW
            // 
            this.btnHelpWWW.Image = ((System.Drawing.Image)(resources.GetObject("btnHelpWWW.Image")));
            this.btnHelpWWW.Name = "btnHelpWWW";
            this.btnHelpWWW.Size = new System.Drawing.Size(219, 22);
            this.btnHelpWWW.Text = "FreeSQL web site";
            this.btnHelpWWW.Click += new System.EventHandler(this.btnHelpWWW_Click);
            // 
            // btnHelpCheckUpdate
            // 
            this.btnHelpCheckUpdate.Image = ((System.Drawing.Image)(resources.GetObject("btnHelpCheckUpdate.Image")));
            this.btnHelpCheckUpdate.Name = "btnHelpCheckUpdate";
            this.btnHelpCheckUpdate.Size = new System.Drawing.Size(219, 22);
            this.btnHelpCheckUpdate.Text = "Check for program updates";
            this.btnHelpCheckUpdate.Click += new System.EventHandler(this.btnHelpCheckUpdate_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(216, 6);
            // 
            // btnHelpAbout
            // 
            this.btnHelpAbout.Name = "btnHelpAbout";
            this.btnHelpAbout.Size = new System.Drawing.Size(219, 22);
            this.btnHelpAbout.Text = "About FreeSQL...";
            this.btnHelpAbout.Click += new System.EventHandler(this.btnHelpAbout_Click);
            // 
            // sqlText
            // 
            this.sqlText.AcceptsReturn = true;
            this.sqlText.AcceptsTab = true;
            this.sqlText.AllowDrop = true;
            this.sqlText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sqlText.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sqlText.HideSelection = false;
            this.sqlText.Location = new System.Drawing.Point(0, 0);
            this.sqlText.MaxLength = 0;
            this.sqlText.Multiline = true;
            this.sqlText.Name = "sqlText";
            this.sqlText.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.sqlText.Size = new System.Drawing.Size(837, 168);
            this.sqlText.TabIndex = 0;
            this.sqlText.WordWrap = false;
            this.sqlText.DragDrop += new System.Windows.Forms.DragEventHandler(this.sqlText_DragDrop);
            this.sqlText.DragEnter += new System.Windows.Forms.DragEventHandler(this.sqlText_DragEnter);
            this.sqlText.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.sqlText_KeyPress);
            // 
            // splitContainer4
            // 
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer4.IsSplitterFixed = true;
            this.splitContainer4.Location = new System.Drawing.Point(0, 0);
            this.splitContainer4.Name = "splitContainer4";
            this.splitContainer4.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer4.Panel1
            // 
            this.splitContainer4.Panel1.Controls.Add(this.bindingNavigator);
            // 
            // splitContainer4.Panel2
            // 
            this.splitContainer4.Panel2.Controls.Add(this.sqlGrid);
            this.splitContainer4.Size = new System.Drawing.Size(837, 339);
            this.splitContainer4.SplitterDistance = 25;
            this.splitContainer4.TabIndex = 5;
            // 
            // bindingNavigator
            // 
            this.bindingNavigator.AddNewItem = this.bindingNavigatorAddNewItem;
            this.bindingNavigator.BindingSource = this.bindingSource;
            this.bindingNavigator.CountItem = this.bindingNavigatorCountItem;
            this.bindingNavigator.DeleteItem = this.bindingNavigatorDeleteItem;
            this.bindingNavigator.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bindingNavigator.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bindingNavigatorMoveFirstItem,
            this.bindingNavigatorMovePreviousItem,
            this.bindingNavigatorPositionItem,
            this.bindingNavigatorCountItem,
            this.bindingNavigatorMoveNextItem,
            this.bindingNavigatorMoveLastItem,
            this.toolStripSeparator8,
            this.bindingNavigatorKeyItem,
            this.toolStripSeparator9,
            this.bindingNavigatorAddNewItem,
            this.bindingNavigatorDupRecItem,
            this.bindingNavigatorDeleteItem,
            this.toolStripSeparator10,
            this.btnEdit,
            this.btnUpperCase,
            this.btnLowerCase,
            this.toolStripSeparator11,
            this.btnEditMode,
            this.btnSize,
            this.toolStripSeparator12,
            this.btnImport,
            this.btnExport,
            this.btnPrint});
            this.bindingNavigator.Location = new System.Drawing.Point(0, 0);
            this.bindingNavigator.MoveFirstItem = this.bindingNavigatorMoveFirstItem;
            this.bindingNavigator.MoveLastItem = this.bindingNavigatorMoveLastItem;
            this.bindingNavigator.MoveNextItem = this.bindingNavigatorMoveNextItem;
            this.bindingNavigator.MovePreviousItem = this.bindingNavigatorMovePreviousItem;
            this.bindingNavigator.Name = "bindingNavigator";
            this.bindingNavigator.PositionItem = this.bindingNavigatorPositionItem;
            this.bindingNavigator.Size = new System.Drawing.Size(837, 25);
            this.bindingNavigator.TabIndex = 4;
            this.bindingNavigator.Text = "bindingNavigator1";
            // 
            // bindingNavigatorAddNewItem
            // 
            this.bindingNavigatorAddNewItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorAddNewItem.Image")));
            this.bindingNavigatorAddNewItem.Name = "bindingNavigatorAddNewItem";
            this.bindingNavigatorAddNewItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorAddNewItem.Size = new System.Drawing.Size(49, 22);
            this.bindingNavigatorAddNewItem.Text = "Add";
            // 
            // bindingNavigatorCountItem
            // 
            this.bindingNavigatorCountItem.Name = "bindingNavigatorCountItem";
            this.bindingNavigatorCountItem.Size = new System.Drawing.Size(35, 22);
            this.bindingNavigatorCountItem.Text = "of {0}";
            this.bindingNavigatorCountItem.ToolTipText = "Total number of items";
            // 
            // bindingNavigatorDeleteItem
            // 
            this.bindingNavigatorDeleteItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorDeleteItem.Image")));
            this.bindingNavigatorDeleteItem.Name = "bindingNavigatorDeleteItem";
            this.bindingNavigatorDeleteItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorDeleteItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorDeleteItem.ToolTipText = "Delete record";
            // 
            // bindingNavigatorMoveFirstItem
            // 
            this.bindingNavigatorMoveFirstItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveFirstItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveFirstItem.Image")));
            this.bindingNavigatorMoveFirstItem.Name = "bindingNavigatorMoveFirstItem";
            this.bindingNavigatorMoveFirstItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveFirstItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveFirstItem.Text = "Move first";
            // 
            // bindingNavigatorMovePreviousItem
            // 
            this.bindingNavigatorMovePreviousItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMovePreviousItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMovePreviousItem.Image")));
            this.bindingNavigatorMovePreviousItem.Name = "bindingNavigatorMovePreviousItem";
            this.bindingNavigatorMovePreviousItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMovePreviousItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMovePreviousItem.Text = "Move previous";
            // 
            // bindingNavigatorPositionItem
            // 
            this.bindingNavigatorPositionItem.AccessibleName = "Position";
            this.bindingNavigatorPositionItem.AutoSize = false;
            this.bindingNavigatorPositionItem.Name = "bindingNavigatorPositionItem";
            this.bindingNavigatorPositionItem.Size = new System.Drawing.Size(50, 21);
            this.bindingNavigatorPositionItem.Text = "0";
            this.bindingNavigatorPositionItem.ToolTipText = "Current position";
            // 
            // bindingNavigatorMoveNextItem
            // 
            this.bindingNavigatorMoveNextItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveNextItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveNextItem.Image")));
            this.bindingNavigatorMoveNextItem.Name = "bindingNavigatorMoveNextItem";
            this.bindingNavigatorMoveNextItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveNextItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveNextItem.Text = "Move next";
            // 
            // bindingNavigatorMoveLastItem
            // 
            this.bindingNavigatorMoveLastItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveLastItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveLastItem.Image")));
            this.bindingNavigatorMoveLastItem.Name = "bindingNavigatorMoveLastItem";
            this.bindingNavigatorMoveLastItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveLastItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveLastItem.Text = "Move last";
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 25);
            // 
            // bindingNavigatorKeyItem
            // 
            this.bindingNavigatorKeyItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorKeyItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorKeyItem.Image")));
            this.bindingNavigatorKeyItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bindingNavigatorKeyItem.Name = "bindingNavigatorKeyItem";
            this.bindingNavigatorKeyItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorKeyItem.Text = "Set key";
            this.bindingNavigatorKeyItem.ToolTipText = "Set a temporary primary key on selected columns for table that is missing";
            this.bindingNavigatorKeyItem.Click += new System.EventHandler(this.bindingNavigatorKeyItem_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 25);
            // 
            // bindingNavigatorDupRecItem
            // 
            this.bindingNavigatorDupRecItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorDupRecItem.Image")));
            this.bindingNavigatorDupRecItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bindingNavigatorDupRecItem.Name = "bindingNavigatorDupRecItem";
            this.bindingNavigatorDupRecItem.Size = new System.Drawing.Size(77, 22);
            this.bindingNavigatorDupRecItem.Text = "Duplicate";
            this.bindingNavigatorDupRecItem.ToolTipText = "Duplicate record";
            this.bindingNavigatorDupRecItem.Click += new System.EventHandler(this.bindingNavigatorDupRecItem_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 25);
            // 
            // btnEdit
            // 
            this.btnEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnEdit.Image = ((System.Drawing.Image)(resources.GetObject("btnEdit.Image")));
            this.btnEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(23, 22);
            this.btnEdit.Text = "Zoom";
            this.btnEdit.ToolTipText = "Zoom the current cell (Alt-F2)";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnUpperCase
            // 
            this.btnUpperCase.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnUpperCase.Image = ((System.Drawing.Image)(resources.GetObject("btnUpperCase.Image")));
            this.btnUpperCase.ImageTransparentColor = System.Drawing.Color.White;
            this.btnUpperCase.Name = "btnUpperCase";
            this.btnUpperCase.Size = new System.Drawing.Size(23, 22);
            this.btnUpperCase.Text = "Upper";
            this.btnUpperCase.ToolTipText = "Convert the cell text to upper case (Ctrl-Alt-U)";
            this.btnUpperCase.Click += new System.EventHandler(this.btnUpperCase_Click);
            // 
            // btnLowerCase
            // 
            this.btnLowerCase.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnLowerCase.Image = ((System.Drawing.Image)(resources.GetObject("btnLowerCase.Image")));
            this.btnLowerCase.ImageTransparentColor = System.Drawing.Color.White;
            this.btnLowerCase.Name = "btnLowerCase";
            this.btnLowerCase.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.U)));
            this.btnLowerCase.Size = new System.Drawing.Size(28, 25);
            this.btnLowerCase.Text = "lower";
            this.btnLowerCase.ToolTipText = "Convert the cell text to lower case (Ctrl-U)";
            this.btnLowerCase.Click += new System.EventHandler(this.btnLowerCase_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(6, 25);
            // 
            // btnEditMode
            // 
            this.btnEditMode.CheckOnClick = true;
            this.btnEditMode.Image = ((System.Drawing.Image)(resources.GetObject("btnEditMode.Image")));
            this.btnEditMode.Name = "btnEditMode";
            this.btnEditMode.RightToLeftAutoMirrorImage = true;
            this.btnEditMode.Size = new System.Drawing.Size(88, 22);
            this.btnEditMode.Text = "Enter mode";
            this.btnEditMode.ToolTipText = "Switch to immediate enter mode";
            this.btnEditMode.Click += new System.EventHandler(this.btnEditMode_Click);
            // 
            // btnSize
            // 
            this.btnSize.Image = ((System.Drawing.Image)(resources.GetObject("btnSize.Image")));
            this.btnSize.Name = "btnSize";
            this.btnSize.RightToLeftAutoMirrorImage = true;
            this.btnSize.Size = new System.Drawing.Size(59, 22);
            this.btnSize.Text = "Resize";
            this.btnSize.ToolTipText = "Cycle the column sizing";
            this.btnSize.Click += new System.EventHandler(this.btnSize_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(6, 25);
            // 
            // btnImport
            // 
            this.btnImport.Image = ((System.Drawing.Image)(resources.GetObject("btnImport.Image")));
            this.btnImport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(63, 22);
            this.btnImport.Tag = "";
            this.btnImport.Text = "Import";
            this.btnImport.ToolTipText = "Import data from file";
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnExport
            // 
            this.btnExport.Image = ((System.Drawing.Image)(resources.GetObject("btnExport.Image")));
            this.btnExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(60, 22);
            this.btnExport.Text = "Export";
            this.btnExport.ToolTipText = "Save the grid data to disk";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(52, 22);
            this.btnPrint.Text = "Print";
            this.btnPrint.ToolTipText = "Print grid content with default browser";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // sqlGrid
            // 
            this.sqlGrid.AllowUserToOrderColumns = true;
            this.sqlGrid.BackgroundColor = System.Drawing.SystemColors.Control;
            this.sqlGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.sqlGrid.ColumnHeadersHeight = 40;
            this.sqlGrid.Cursor = System.Windows.Forms.Cursors.Default;
            this.sqlGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sqlGrid.Location = new System.Drawing.Point(0, 0);
            this.sqlGrid.Name = "sqlGrid";
            this.sqlGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToDisplayedHeaders;
            this.sqlGrid.Size = new System.Drawing.Size(837, 310);
            this.sqlGrid.TabIndex = 0;
            this.sqlGrid.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.sqlGrid_CellMouseDown);
            this.sqlGrid.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.sqlGrid_DataError);
            this.sqlGrid.DataSourceChanged += new System.EventHandler(this.sqlGrid_DataSourceChanged);
            this.sqlGrid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.sqlGrid_MouseDown);
            // 
            // statusBar
            // 
            this.statusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabel,
            this.pBar,
            this.ssPane,
            this.ssUser,
            this.ssSRV,
            this.ssDB});
            this.statusBar.Location = new System.Drawing.Point(0, 339);
            this.statusBar.Name = "statusBar";
            this.statusBar.Size = new System.Drawing.Size(837, 22);
            this.statusBar.TabIndex = 1;
            this.statusBar.Text = "statusStrip1";
            // 
            // statusLabel
            // 
            this.statusLabel.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(652, 17);
            this.statusLabel.Spring = true;
            this.statusLabel.Text = "Ready";
            this.statusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pBar
            // 
            this.pBar.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.pBar.AutoSize = false;
            this.pBar.Name = "pBar";
            this.pBar.Size = new System.Drawing.Size(100, 16);
            this.pBar.Visible = false;
            // 
            // ssPane
            // 
            this.ssPane.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ssPane.Image = ((System.Drawing.Image)(resources.GetObject("ssPane.Image")));
            this.ssPane.Name = "ssPane";
            this.ssPane.Size = new System.Drawing.Size(50, 17);
            this.ssPane.Text = "pane";
            // 
            // ssUser
            // 
            this.ssUser.Image = ((System.Drawing.Image)(resources.GetObject("ssUser.Image")));
            this.ssUser.Name = "ssUser";
            this.ssUser.Size = new System.Drawing.Size(45, 17);
            this.ssUser.Text = "user";
            // 
            // ssSRV
            // 
            this.ssSRV.Image = ((System.Drawing.Image)(resources.GetObject("ssSRV.Image")));
            this.ssSRV.Name = "ssSRV";
            this.ssSRV.Size = new System.Drawing.Size(38, 17);
            this.ssSRV.Text = "srv";
            // 
            // ssDB
            // 
            this.ssDB.Image = ((System.Drawing.Image)(resources.GetObject("ssDB.Image")));
            this.ssDB.Name = "ssDB";
            this.ssDB.Size = new System.Drawing.Size(37, 17);
            this.ssDB.Text = "db";
            // 
            // blobMenu
            // 
            this.blobMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.blobMenuClear,
            this.blobMenuLoad,
            this.blobMenuSave,
            this.toolStripSeparator13,
            this.blobMenuViewImage,
            this.blobMenuViewPDF});
            this.blobMenu.Name = "blobMenu";
            this.blobMenu.Size = new System.Drawing.Size(150, 120);
            // 
            // blobMenuClear
            // 
            this.blobMenuClear.Name = "blobMenuClear";
            this.blobMenuClear.Size = new System.Drawing.Size(149, 22);
            this.blobMenuClear.Text = "Clear";
            this.blobMenuClear.Click += new System.EventHandler(this.blobMenuClear_Click);
            // 
            // blobMenuLoad
            // 
            this.blobMenuLoad.Name = "blobMenuLoad";
            this.blobMenuLoad.Size = new System.Drawing.Size(149, 22);
            this.blobMenuLoad.Text = "Load a file...";
            this.blobMenuLoad.Click += new System.EventHandler(this.blobMenuLoad_Click);
            // 
            // blobMenuSave
            // 
            this.blobMenuSave.Name = "blobMenuSave";
            this.blobMenuSave.Size = new System.Drawing.Size(149, 22);
            this.blobMenuSave.Text = "Save as...";
            this.blobMenuSave.Click += new System.EventHandler(this.blobMenuSave_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(146, 6);
            // 
            // blobMenuViewImage
            // 
            this.blobMenuViewImage.Name = "blobMenuViewImage";
            this.blobMenuViewImage.Size = new System.Drawing.Size(149, 22);
            this.blobMenuViewImage.Text = "View as image";
            this.blobMenuViewImage.Click += new System.EventHandler(this.blobMenuViewImage_Click);
            // 
            // blobMenuViewPDF
            // 
            this.blobMenuViewPDF.Name = "blobMenuViewPDF";
            this.blobMenuViewPDF.Size = new System.Drawing.Size(149, 22);
            this.blobMenuViewPDF.Text = "View as PDF";
            this.blobMenuViewPDF.Click += new System.EventHandler(this.blobMenuViewPDF_Click);
            // 
            // frmSQL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1051, 562);
            this.Controls.Add(this.splitContainer1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "frmSQL";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FreeSQL";
            this.Activated += new System.EventHandler(this.frmSQL_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSQL_FormClosing);
            this.Load += new System.EventHandler(this.frmSQL_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmSQL_KeyUp);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ctxMenuTree.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel1.PerformLayout();
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.Panel2.PerformLayout();
            this.splitContainer3.ResumeLayout(false);
            this.toolStripMain.ResumeLayout(false);
            this.toolStripMain.PerformLayout();
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel1.PerformLayout();
            this.splitContainer4.Panel2.ResumeLayout(false);
            this.splitContainer4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindingNavigator)).EndInit();
            this.bindingNavigator.ResumeLayout(false);
            this.bindingNavigator.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sqlGrid)).EndInit();
            this.statusBar.ResumeLayout(false);
            this.statusBar.PerformLayout();
            this.blobMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Holds the non-visual components, which Dispose releases.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        /// <summary>
        /// Editor whose text belongs to the pane on screen; SwitchToPane swaps it in and out.
        /// </summary>
        private System.Windows.Forms.TextBox sqlText;
        /// <summary>
        /// Result grid, bound to bindingSource through the navigator, or straight to a table by
        /// EasterEgg1.
        /// </summary>
        private System.Windows.Forms.DataGridView sqlGrid;
        private System.Windows.Forms.TreeView sqlTree;
        private System.Windows.Forms.ImageList imageListTreeView;
        private System.Windows.Forms.ToolStrip toolStripMain;
        private System.Windows.Forms.ToolStripSplitButton btnCommitMenu;
        private System.Windows.Forms.ToolStripMenuItem btnCommit;
        private System.Windows.Forms.ToolStripMenuItem btnShowError;
        /// <summary>
        /// Its Enabled state doubles as the fetch-running flag that execute and frmSQL_KeyUp test.
        /// </summary>
        private System.Windows.Forms.ToolStripButton btnStop;
        private System.Windows.Forms.StatusStrip statusBar;
        private System.Windows.Forms.ToolStripStatusLabel statusLabel;
        /// <summary>
        /// Progress bar, looked up by name as statusBar.Items with pBar in the long loops.
        /// </summary>
        private System.Windows.Forms.ToolStripProgressBar pBar;
        private System.Windows.Forms.ToolStripSplitButton btnExecuteMenu;
        private System.Windows.Forms.ToolStripMenuItem btnExecuteSingleQuery;
        private System.Windows.Forms.ToolStripMenuItem btnExecuteScript;
        /// <summary>
        /// Links the grid to the current pane's table; commit, export, print and pane switching
        /// read its DataSource.
        /// </summary>
        private System.Windows.Forms.BindingSource bindingSource;
        private System.Windows.Forms.BindingNavigator bindingNavigator;
        private System.Windows.Forms.ToolStripButton bindingNavigatorAddNewItem;
        private System.Windows.Forms.ToolStripLabel bindingNavigatorCountItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorDeleteItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveFirstItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMovePreviousItem;
        private System.Windows.Forms.ToolStripTextBox bindingNavigatorPositionItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveNextItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveLastItem;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.SplitContainer splitContainer4;
        private System.Windows.Forms.ToolStripButton bindingNavigatorDupRecItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorKeyItem;
        private System.Windows.Forms.ToolStripMenuItem btnShowLastError;
        private System.Windows.Forms.ToolStripDropDownButton btnHelpMenu;
        private System.Windows.Forms.ToolStripMenuItem btnHelpWWW;
        private System.Windows.Forms.ToolStripMenuItem btnHelp;
        private System.Windows.Forms.ToolStripMenuItem btnHelpCheckUpdate;
        private System.Windows.Forms.ToolStripMenuItem btnHelpAbout;
        private System.Windows.Forms.ToolStripButton btnPrint;
        private System.Windows.Forms.ToolStripMenuItem btnExportQuery;
        /// <summary>
        /// Shown by sqlGrid_CellMouseDown only when the current cell holds a byte array.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip blobMenu;
        private System.Windows.Forms.ToolStripMenuItem blobMenuViewImage;
        private System.Windows.Forms.ToolStripMenuItem blobMenuViewPDF;
        private System.Windows.Forms.ToolStripMenuItem blobMenuSave;
        private System.Windows.Forms.ToolStripMenuItem blobMenuLoad;
        private System.Windows.Forms.ToolStripMenuItem blobMenuClear;
        private System.Windows.Forms.ToolStripButton btnSize;
        private System.Windows.Forms.ToolStripStatusLabel ssUser;
        private System.Windows.Forms.ToolStripStatusLabel ssDB;
        private System.Windows.Forms.ToolStripStatusLabel ssSRV;
        /// <summary>
        /// Its face opens the connection dialog, and its drop-down holds the five pane items.
        /// </summary>
        private System.Windows.Forms.ToolStripSplitButton btnConnect;
        private System.Windows.Forms.ToolStripMenuItem btnPane1;
        private System.Windows.Forms.ToolStripMenuItem btnPane2;
        private System.Windows.Forms.ToolStripMenuItem btnPane3;
        private System.Windows.Forms.ToolStripMenuItem btnPane4;
        private System.Windows.Forms.ToolStripMenuItem btnPane5;
        private System.Windows.Forms.ToolStripStatusLabel ssPane;
        private System.Windows.Forms.ToolStripButton btnExport;
        /// <summary>
        /// Tree menu; sqlTree_MouseDown selects the node under the mouse before it opens.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip ctxMenuTree;
        private System.Windows.Forms.ToolStripMenuItem ctxBrowse;
        private System.Windows.Forms.ToolStripMenuItem ctxSelect1000;
        private System.Windows.Forms.ToolStripMenuItem ctxDrop;
        private System.Windows.Forms.ToolStripButton btnEdit;
        private System.Windows.Forms.ToolStripButton btnEditMode;
        private System.Windows.Forms.ToolStripButton btnUpperCase;
        private System.Windows.Forms.ToolStripMenuItem btnLowerCase;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton2;
        private System.Windows.Forms.ToolStripMenuItem btnConvertForCSharp;
        private System.Windows.Forms.ToolStripMenuItem btnBeautify;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
        private System.Windows.Forms.ToolStripMenuItem btnFind;
        private System.Windows.Forms.ToolStripMenuItem btnFindNext;
        private System.Windows.Forms.ToolStripMenuItem btnReplace;
        private System.Windows.Forms.ToolStripDropDownButton btnScriptMenu;
        private System.Windows.Forms.ToolStripMenuItem btnCreateSelect;
        private System.Windows.Forms.ToolStripMenuItem btnCreateInsert;
        private System.Windows.Forms.ToolStripMenuItem btnCreateUpdate;
        private System.Windows.Forms.ToolStripMenuItem btnCreateDelete;
        private System.Windows.Forms.ToolStripMenuItem btnCreateTable;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem btnBrowseData;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton btnRefresh;
        private System.Windows.Forms.ToolStripButton btnOptions;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator16;
        private System.Windows.Forms.ToolStripButton btnNewQuery;
        private System.Windows.Forms.ToolStripButton btnOpenQuery;
        private System.Windows.Forms.ToolStripButton btnHistory;
        private System.Windows.Forms.ToolStripButton btnSaveQuery;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton btnImport;
    }
}
