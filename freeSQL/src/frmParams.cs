/*
 * Shows a grid with one row per name in prm_in, which must be set before the form loads. The user
 * picks a type and enters a value, and OK converts each value to its chosen type.
 */
using System;
using System.Data.Common;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace freeSQL
{
    /// <summary>
    /// Asks for the values of a query's named parameters (prm_in) and gives them back typed in
    /// prm_out; prm_out stays null when cancelled. velrolor7 copies them into the provider's own
    /// parameters, so the plain SqlParameter here only carries name and value. An empty value
    /// is null.
    /// </summary>
    public class frmParams : Form
    {
        public string[] prm_in;
        public DbParameter[] prm_out = null;
        private DataGridView grid;
        private Button btnOk;
        private Button btnCancel;
        /// <summary>
        /// Short names of System types, turned into Type objects in btnOk_Click by prefixing
        /// "System.". Every row starts as String.
        /// </summary>
        private static readonly string[] types = { "String", "Int64", "Decimal", "DateTime" };

        public frmParams()
        {
            InitializeComponent();
        }

        private void frmParams_Load(object sender, EventArgs e)
        {
            foreach (string name in prm_in)
                grid.Rows.Add(name, types[0], "");
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Commits a cell still being edited, whose value would otherwise be missed.
            grid.EndEdit();
            DbParameter[] prm = new DbParameter[grid.Rows.Count];
            try
            {
                for (int ix = 0; ix < grid.Rows.Count; ix++)
                {
                    string value = Convert.ToString(grid.Rows[ix].Cells[2].Value);
                    Type type = Type.GetType("System." + grid.Rows[ix].Cells[1].Value);
                    prm[ix] = new SqlParameter();
                    prm[ix].ParameterName = grid.Rows[ix].Cells[0].Value.ToString();
                    // Convert.ChangeType uses the current culture, so whether "1,5" parses as a
                    // Decimal depends on the machine. Text that won't convert shows the error and
                    // leaves the form open with prm_out still null.
                    prm[ix].Value = (value == "" ? (object)DBNull.Value : Convert.ChangeType(value, type));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            prm_out = prm;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.grid = new DataGridView();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            DataGridViewComboBoxColumn type = new DataGridViewComboBoxColumn();
            type.HeaderText = "Type";
            type.Items.AddRange(types);
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.grid.ColumnCount = 1;
            this.grid.Columns[0].HeaderText = "Parameter";
            this.grid.Columns[0].ReadOnly = true;
            this.grid.Columns.Add(type);
            this.grid.Columns.Add("Value", "Value");
            this.grid.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.grid.EditMode = DataGridViewEditMode.EditOnEnter;
            this.grid.Location = new Point(8, 8);
            this.grid.RowHeadersVisible = false;
            this.grid.Size = new Size(424, 180);
            this.btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOk.Location = new Point(276, 196);
            this.btnOk.Size = new Size(75, 25);
            this.btnOk.Text = "&Ok";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(357, 196);
            this.btnCancel.Size = new Size(75, 25);
            this.btnCancel.Text = "&Cancel";
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(440, 230);
            this.Controls.AddRange(new Control[] { grid, btnOk, btnCancel });
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Parameters";
            this.Load += new EventHandler(this.frmParams_Load);
        }
    }
}
