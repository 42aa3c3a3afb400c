/*
 * Fills its boxes from the public fields on Load and writes them back on OK. The caller reads the
 * fields after the form closes.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace freeSQL
{
    /// <summary>
    /// Print settings. pGroup and pSum come in as every column, ';'-separated, and go out as the
    /// checked ones; pHeader and pWidth can be edited. Print is true only on OK.
    /// </summary>
    public class frmPrint : Form
    {
        public string pHeader = "";
        public string pWidth = "";
        public string pGroup = "";
        public string pSum = "";
        public bool Print = false;
        private Label lblHeader;
        private Label lblWidth;
        private Label lblGroup;
        private Label lblSum;
        private TextBox txtHeader;
        private TextBox txtWidth;
        private CheckedListBox lstGroup;
        private CheckedListBox lstSum;
        private Button btnOk;
        private Button btnCancel;

        public frmPrint()
        {
            InitializeComponent();
        }

        private void frmPrint_Load(object sender, EventArgs e)
        {
            txtHeader.Text = pHeader;
            txtWidth.Text = pWidth;
            // Empty pieces are dropped, so "a;;b;" lists a and b. Every item starts unchecked.
            lstGroup.Items.AddRange(pGroup.Split(';').Where(c => c != "").ToArray());
            lstSum.Items.AddRange(pSum.Split(';').Where(c => c != "").ToArray());
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            pHeader = txtHeader.Text;
            // pWidth goes back exactly as typed; nothing here checks the percentages.
            pWidth = txtWidth.Text;
            // Only checked columns are returned, in list order; none checked gives "".
            pGroup = string.Join(";", lstGroup.CheckedItems.Cast<string>());
            pSum = string.Join(";", lstSum.CheckedItems.Cast<string>());
            // Cancel and the title bar close without touching the fields, so Print stays false and
            // the incoming values remain.
            Print = true;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.lblHeader = new Label();
            this.lblWidth = new Label();
            this.lblGroup = new Label();
            this.lblSum = new Label();
            this.txtHeader = new TextBox();
            this.txtWidth = new TextBox();
            this.lstGroup = new CheckedListBox();
            this.lstSum = new CheckedListBox();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.lblHeader.Location = new Point(8, 10);
            this.lblHeader.Size = new Size(100, 18);
            this.lblHeader.Text = "Page header";
            this.txtHeader.Location = new Point(8, 28);
            this.txtHeader.Multiline = true;
            this.txtHeader.ScrollBars = ScrollBars.Vertical;
            this.txtHeader.Size = new Size(424, 60);
            this.lblWidth.Location = new Point(8, 94);
            this.lblWidth.Size = new Size(300, 18);
            this.lblWidth.Text = "Column widths (%), ';' separated";
            this.txtWidth.Location = new Point(8, 112);
            this.txtWidth.Size = new Size(424, 20);
            this.lblGroup.Location = new Point(8, 140);
            this.lblGroup.Size = new Size(200, 18);
            this.lblGroup.Text = "Group by";
            this.lstGroup.CheckOnClick = true;
            this.lstGroup.Location = new Point(8, 158);
            this.lstGroup.Size = new Size(208, 150);
            this.lblSum.Location = new Point(224, 140);
            this.lblSum.Size = new Size(200, 18);
            this.lblSum.Text = "Sum";
            this.lstSum.CheckOnClick = true;
            this.lstSum.Location = new Point(224, 158);
            this.lstSum.Size = new Size(208, 150);
            this.btnOk.Location = new Point(276, 318);
            this.btnOk.Size = new Size(75, 25);
            this.btnOk.Text = "&Ok";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(357, 318);
            this.btnCancel.Size = new Size(75, 25);
            this.btnCancel.Text = "&Cancel";
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(440, 352);
            this.Controls.AddRange(new Control[] { lblHeader, txtHeader, lblWidth, txtWidth, lblGroup, lstGroup, lblSum, lstSum, btnOk, btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Print";
            this.Load += new EventHandler(this.frmPrint_Load);
        }
    }
}
