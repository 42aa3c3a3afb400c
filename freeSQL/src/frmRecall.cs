/*
 * Loads the history file into a list on Load, one entry per non-empty line, with its markers
 * turned back into line breaks. OK, Enter or a double-click returns the selected entry.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace freeSQL
{
    /// <summary>
    /// Picks a query from the history file that frmSQL.AddToHistory writes: one query a line,
    /// its line breaks stored as \u0001. The newest comes first; ReturnValue is "" when nothing
    /// was chosen.
    /// </summary>
    public class frmRecall : Form
    {
        public string ReturnValue = "";
        private ListBox lstHistory;
        private Button btnOk;
        private Button btnCancel;

        public frmRecall()
        {
            InitializeComponent();
        }

        private void frmRecall_Load(object sender, EventArgs e)
        {
            // The file lives under the APPDATA folder; when it doesn't exist the list simply stays
            // empty.
            string fn = Environment.GetEnvironmentVariable("APPDATA") + @"\FreeSql\freeSQL.hst";
            if (File.Exists(fn))
                foreach (string line in File.ReadAllLines(fn).Where(l => l != "").Reverse())
                    lstHistory.Items.Add(line.Replace("\u0001", "\r\n"));
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Closing with nothing selected leaves ReturnValue as "".
            if (lstHistory.SelectedItem != null)
                ReturnValue = lstHistory.SelectedItem.ToString();
            this.Close();
        }

        private void InitializeComponent()
        {
            this.lstHistory = new ListBox();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.lstHistory.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lstHistory.Font = new Font("Courier New", 9.75F);
            this.lstHistory.HorizontalScrollbar = true;
            this.lstHistory.Location = new Point(8, 8);
            this.lstHistory.Size = new Size(684, 410);
            this.lstHistory.DoubleClick += new EventHandler(this.btnOk_Click);
            this.btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOk.Location = new Point(536, 426);
            this.btnOk.Size = new Size(75, 25);
            this.btnOk.Text = "&Ok";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(617, 426);
            this.btnCancel.Size = new Size(75, 25);
            this.btnCancel.Text = "&Cancel";
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(700, 460);
            this.Controls.AddRange(new Control[] { lstHistory, btnOk, btnCancel });
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "History";
            this.Load += new EventHandler(this.frmRecall_Load);
        }
    }
}
