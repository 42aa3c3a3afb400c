/*
 * A fixed-size dialog whose text boxes and case check box are public, so the caller reads the
 * search, the replacement and the match-case choice from them.
 */
using System;
using System.Windows.Forms;

namespace freeSQL
{
    /// <summary>
    /// Find and Replace. Callers act only when txtFind is not "" after ShowDialog, so Cancel
    /// empties it.
    /// </summary>
    public class frmFind : Form
    {
        public TextBox txtFind;
        public TextBox txtReplace;
        public CheckBox checkMatch;
        private Label lblFind;
        private Label lblReplace;
        private Button btnOk;
        private Button btnCancel;

        public frmFind()
        {
            InitializeComponent();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Only btnOk sets OK, so closing by Esc or the title bar also counts as cancel.
            if (this.DialogResult != DialogResult.OK)
                txtFind.Text = "";
            base.OnFormClosed(e);
        }

        private void InitializeComponent()
        {
            this.lblFind = new Label();
            this.lblReplace = new Label();
            this.txtFind = new TextBox();
            this.txtReplace = new TextBox();
            this.checkMatch = new CheckBox();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.lblFind.Location = new System.Drawing.Point(10, 15);
            this.lblFind.Size = new System.Drawing.Size(80, 20);
            this.lblFind.Text = "Find what";
            this.txtFind.Location = new System.Drawing.Point(95, 12);
            this.txtFind.Size = new System.Drawing.Size(280, 20);
            this.lblReplace.Location = new System.Drawing.Point(10, 45);
            this.lblReplace.Size = new System.Drawing.Size(80, 20);
            this.lblReplace.Text = "Replace with";
            this.txtReplace.Location = new System.Drawing.Point(95, 42);
            this.txtReplace.Size = new System.Drawing.Size(280, 20);
            this.checkMatch.Location = new System.Drawing.Point(95, 72);
            this.checkMatch.Size = new System.Drawing.Size(150, 20);
            this.checkMatch.Text = "Match case";
            this.btnOk.Location = new System.Drawing.Point(214, 100);
            this.btnOk.Size = new System.Drawing.Size(75, 25);
            this.btnOk.Text = "&Ok";
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnCancel.Location = new System.Drawing.Point(300, 100);
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(390, 135);
            this.Controls.AddRange(new Control[] { lblFind, txtFind, lblReplace, txtReplace, checkMatch, btnOk, btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Find";
        }
    }
}
