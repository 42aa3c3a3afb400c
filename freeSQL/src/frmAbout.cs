/*
 * Builds, in code alone, a fixed-size modal box that names the program and its version, both taken
 * from Application's product properties. Its one button closes it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace freeSQL
{
    public class frmAbout : Form
    {
        private Label lblProduct;
        private Button btnOk;

        public frmAbout()
        {
            this.lblProduct = new Label();
            this.btnOk = new Button();
            this.lblProduct.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            this.lblProduct.Location = new Point(10, 15);
            this.lblProduct.Size = new Size(300, 50);
            // Product name and version go on two lines of the one label.
            this.lblProduct.Text = Application.ProductName + "\r\nVersion " + Application.ProductVersion;
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Location = new Point(235, 75);
            this.btnOk.Size = new Size(75, 25);
            this.btnOk.Text = "&Ok";
            // Enter and Esc both press the single button, so every way of closing by keyboard
            // gives DialogResult.OK.
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnOk;
            this.ClientSize = new Size(320, 110);
            this.Controls.AddRange(new Control[] { lblProduct, btnOk });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "About " + Application.ProductName;
        }
    }
}
