/*
 * Edits or views one string in a resizable multiline box. The caller sets textValue and readOnly
 * before showing it, Load copies them into the box, and OK copies the text back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

namespace freeSQL
{
    /// <summary>
    /// Shows long text: a script report, the last error, a grid cell. textValue changes only on
    /// OK, so a cancelled edit gives the text back unchanged. The font is the "Edit field box"
    /// font that frmOptions saves as FontEdit.
    /// </summary>
    public class frmEdit : Form
    {
        public string textValue = "";
        public bool readOnly = false;
        private TextBox txtValue;
        private Button btnOk;
        private Button btnCancel;

        public frmEdit()
        {
            InitializeComponent();
        }

        private void frmEdit_Load(object sender, EventArgs e)
        {
            RegistryKey rk = Registry.CurrentUser.OpenSubKey(@"Software\FreeSQL");
            // rk is null when the key was never written, and a missing value gives "". In both
            // cases the Courier New default from InitializeComponent stays.
            string fontEdit = (rk == null ? "" : rk.GetValue("FontEdit", "").ToString());
            if (fontEdit != "")
                txtValue.Font = (Font)new FontConverter().ConvertFromString(fontEdit);
            txtValue.Text = textValue;
            txtValue.ReadOnly = readOnly;
            txtValue.SelectionLength = 0;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // In read-only mode textValue is left as it came, even on OK.
            if (!readOnly)
                textValue = txtValue.Text;
        }

        private void InitializeComponent()
        {
            this.txtValue = new TextBox();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.txtValue.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.txtValue.Font = new Font("Courier New", 9.75F);
            this.txtValue.Location = new Point(8, 8);
            this.txtValue.Multiline = true;
            this.txtValue.ScrollBars = ScrollBars.Both;
            this.txtValue.Size = new Size(684, 410);
            this.txtValue.WordWrap = false;
            this.btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Location = new Point(536, 426);
            this.btnOk.Size = new Size(75, 25);
            this.btnOk.Text = "&Ok";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(617, 426);
            this.btnCancel.Size = new Size(75, 25);
            this.btnCancel.Text = "&Cancel";
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(700, 460);
            this.Controls.AddRange(new Control[] { txtValue, btnOk, btnCancel });
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "FreeSQL";
            this.Load += new EventHandler(this.frmEdit_Load);
        }
    }
}
