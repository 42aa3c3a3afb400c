/*
 * Lets the user pick an exported file and a target table, then copies its rows in. btnOk_Click
 * drives it: ReadFile turns the file into a DataTable, with SplitLine cutting each text line.
 * SqlType picks column types when the table must be created. An empty SELECT on the target
 * supplies the column types that every value is converted to.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using velrolor;

namespace freeSQL
{
    /// <summary>
    /// Imports a file written by the grid's Export (.xml with schema, .csv with ';' and quotes,
    /// .txt tab-separated with a header line) into a table of the pane's connection. A name not
    /// in the list is created first, with a column per file column. Every row is inserted with
    /// parameters in one transaction; an error rolls it all back.
    /// </summary>
    public class frmImport : Form
    {
        private velrolor7 n7;
        /// <summary>
        /// Existing table names, which are also the combo's choices. A typed name not among them,
        /// compared ignoring case, is created before the import.
        /// </summary>
        private string[] tableNames;
        private Label lblFile;
        private Label lblTable;
        private TextBox txtFile;
        private Button btnBrowse;
        private ComboBox cbTable;
        private Button btnOk;
        private Button btnCancel;

        public frmImport(string[] tableNames, velrolor7 N)
        {
            InitializeComponent();
            this.tableNames = tableNames;
            n7 = N;
            cbTable.Items.AddRange(tableNames);
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            freelib fl = new freelib();
            string fn = fl.OpenFileDialogBox("Exported data|*.xml;*.csv;*.txt|All files|*");
            if (fn != "")
                txtFile.Text = fn;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (txtFile.Text == "" || cbTable.Text == "")
                return;
            string table = n7.Quote(cbTable.Text);
            DataTable src;
            try
            {
                src = ReadFile(txtFile.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            Cursor.Current = Cursors.WaitCursor;
            DbConnection cnt = n7.CreateConnection();
            cnt.Open();
            DbTransaction tn;
            // A connection that refuses a transaction still imports. tn then stays null, so Commit
            // and Rollback are skipped and rows already inserted stay.
            try { tn = cnt.BeginTransaction(); } catch { tn = null; }
            int rc = 0;
            // Only for a new table: each file column gets its name and a type from SqlType. A
            // negative rc skips everything that follows.
            if (!tableNames.Contains(cbTable.Text, StringComparer.OrdinalIgnoreCase))
                rc = n7.ExecNonQuery(cnt, tn, "CREATE TABLE " + table + " (" +
                    string.Join(", ", src.Columns.Cast<DataColumn>().Select(c => n7.Quote(c.ColumnName) + " " + SqlType(c))) + ")", null);
            DataTable target = new DataTable();
            if (rc >= 0)
            {
                // WHERE 1=2 returns no rows but gives target the table's column names and types.
                // These decide which file columns are used and what each value becomes.
                n7.DataTableFill(cnt, tn, target, "SELECT * FROM " + table + " WHERE 1=2", null, false);
                if (n7.ErrorMessage != "")
                    rc = -1;
            }
            int count = 0;
            if (rc >= 0)
            {
                // File columns with no match in the table are dropped. DataColumnCollection
                // lookups ignore case, so the INSERT uses the table's own spelling of each name.
                DataColumn[] cols = src.Columns.Cast<DataColumn>().Where(c => target.Columns.Contains(c.ColumnName)).ToArray();
                // With ParamMarker "?" the markers are positional; otherwise they are the marker
                // plus p0, p1 and so on. For example, "@" with two columns gives VALUES (@p0,
                // @p1).
                string insert = "INSERT INTO " + table + " (" + string.Join(", ", cols.Select(c => n7.Quote(target.Columns[c.ColumnName].ColumnName))) +
                    ") VALUES (" + string.Join(", ", cols.Select((c, ix) => n7.ParamMarker == "?" ? "?" : n7.ParamMarker + "p" + ix)) + ")";
                foreach (DataRow row in src.Rows)
                {
                    DbParameter[] prm = new DbParameter[cols.Length];
                    try
                    {
                        for (int ix = 0; ix < cols.Length; ix++)
                        {
                            object value = row[cols[ix]];
                            Type type = target.Columns[cols[ix].ColumnName].DataType;
                            prm[ix] = n7.CreateParameter();
                            prm[ix].ParameterName = "p" + ix;
                            // A value for which nvl gives "" becomes DBNull. A value already of
                            // the column's type passes as is; anything else goes through
                            // Convert.ChangeType, so "12" for an int column becomes 12 and "abc"
                            // throws.
                            prm[ix].Value = (n7.nvl(value) == "" ? DBNull.Value : (value.GetType() == type ? value : Convert.ChangeType(value, type)));
                        }
                    }
                    catch (Exception ex)
                    {
                        rc = -1;
                        MessageBox.Show("Row " + (count + 1) + ": " + ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    }
                    // A negative result stops at the first failing row, leaving count at the rows
                    // done.
                    rc = n7.ExecNonQuery(cnt, tn, insert, prm);
                    if (rc < 0)
                        break;
                    count++;
                }
            }
            Cursor.Current = null;
            if (rc < 0)
            {
                // A conversion error already had its own box; here only a non-empty ErrorMessage
                // is shown. After that, all rows inserted so far are rolled back when a
                // transaction exists.
                if (n7.ErrorMessage != "")
                    MessageBox.Show(n7.ErrorMessage, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                if (tn != null)
                    tn.Rollback();
                cnt.Close();
                return;
            }
            if (tn != null)
                tn.Commit();
            cnt.Close();
            MessageBox.Show(count.ToString() + " record(s) imported", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            this.Close();
        }

        /// <summary>
        /// The file as a table: .xml through its schema, else text whose first line holds the
        /// column names. Export ends every .txt field with a tab, so one trailing tab is dropped.
        /// </summary>
        private DataTable ReadFile(string fn)
        {
            // Only .xml and .csv are told apart by extension; any other file, .txt included, is
            // read as tab-separated.
            string ext = Path.GetExtension(fn).ToLower();
            if (ext == ".xml")
            {
                DataSet ds = new DataSet();
                ds.ReadXml(fn, XmlReadMode.ReadSchema);
                return ds.Tables[0];
            }
            DataTable dt = new DataTable();
            char sep = (ext == ".csv" ? ';' : '\t');
            string[] lines = File.ReadAllLines(fn);
            for (int ix = 0; ix < lines.Length; ix++)
            {
                // Cuts one trailing tab so no extra empty field appears: "a\tb\t" gives a and b.
                string line = (sep == '\t' && lines[ix].EndsWith("\t") ? lines[ix].Substring(0, lines[ix].Length - 1) : lines[ix]);
                string[] fields = SplitLine(line, sep, sep == ';');
                // The first line names the columns, all typed string, so the conversion for text
                // files happens in btnOk_Click.
                if (ix == 0)
                    foreach (string name in fields)
                        dt.Columns.Add(name);
                else if (line != "")
                    dt.Rows.Add(fields.Take(dt.Columns.Count).ToArray());
            }
            return dt;
        }

        /// <summary>
        /// With quoted, a field may be enclosed in double quotes, a doubled quote standing for one.
        /// </summary>
        private string[] SplitLine(string line, char sep, bool quoted)
        {
            List<string> fields = new List<string>();
            StringBuilder b = new StringBuilder();
            bool inQuote = false;
            for (int ix = 0; ix < line.Length; ix++)
            {
                char c = line[ix];
                // Inside quotes, a doubled quote adds one quote and skips the second: "a""b" reads
                // as a"b.
                if (inQuote && c == '"' && ix + 1 < line.Length && line[ix + 1] == '"')
                {
                    b.Append(c); ix++;
                }
                else if (quoted && c == '"')
                    inQuote = !inQuote;
                else if (!inQuote && c == sep)
                {
                    // A separator outside quotes ends a field; inside quotes it stays text, so
                    // "x;y" remains one field.
                    fields.Add(b.ToString()); b.Clear();
                }
                else
                    b.Append(c);
            }
            fields.Add(b.ToString());
            return fields.ToArray();
        }

        /// <summary>
        /// The type of a new table's column: numbers and dates by their kind, anything else as
        /// text as long as the longest value.
        /// </summary>
        private string SqlType(DataColumn c)
        {
            switch (Type.GetTypeCode(c.DataType))
            {
                case TypeCode.Int16:
                case TypeCode.Int32:
                    return "integer";
                case TypeCode.Int64:
                    return "bigint";
                case TypeCode.Decimal:
                case TypeCode.Double:
                case TypeCode.Single:
                    return "numeric(28,8)";
                case TypeCode.DateTime:
                    return (n7.ProviderType == velrolor7.ProviderTypes.mysql || n7.ProviderType == velrolor7.ProviderTypes.SQL ? "datetime" : "timestamp");
                default:
                    // Text columns are sized by their longest value in the file. Values of 3, 12
                    // and 7 characters give varchar(12); a column with no rows or only empty
                    // values gives varchar(1).
                    int len = c.Table.Rows.Cast<DataRow>().Select(r => n7.nvl(r[c]).Length).DefaultIfEmpty(0).Max();
                    return "varchar(" + Math.Max(len, 1) + ")";
            }
        }

        private void InitializeComponent()
        {
            this.lblFile = new Label();
            this.lblTable = new Label();
            this.txtFile = new TextBox();
            this.btnBrowse = new Button();
            this.cbTable = new ComboBox();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.lblFile.Location = new Point(8, 15);
            this.lblFile.Size = new Size(60, 20);
            this.lblFile.Text = "File";
            this.txtFile.Location = new Point(70, 12);
            this.txtFile.Size = new Size(320, 20);
            this.btnBrowse.Location = new Point(396, 10);
            this.btnBrowse.Size = new Size(36, 24);
            this.btnBrowse.Text = "...";
            this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
            this.lblTable.Location = new Point(8, 47);
            this.lblTable.Size = new Size(60, 20);
            this.lblTable.Text = "Table";
            this.cbTable.Location = new Point(70, 44);
            this.cbTable.Size = new Size(362, 21);
            this.btnOk.Location = new Point(276, 80);
            this.btnOk.Size = new Size(75, 25);
            this.btnOk.Text = "&Ok";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(357, 80);
            this.btnCancel.Size = new Size(75, 25);
            this.btnCancel.Text = "&Cancel";
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(440, 115);
            this.Controls.AddRange(new Control[] { lblFile, txtFile, btnBrowse, lblTable, cbTable, btnOk, btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Import";
        }
    }
}
