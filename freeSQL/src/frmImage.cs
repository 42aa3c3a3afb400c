using System.Drawing;
using System.Windows.Forms;

namespace freeSQL
{
    /// <summary>
    /// Shows a BLOB cell as an image; the caller sets pictureBox1.Image.
    /// </summary>
    public class frmImage : Form
    {
        public PictureBox pictureBox1;

        public frmImage()
        {
            this.pictureBox1 = new PictureBox();
            this.pictureBox1.Dock = DockStyle.Fill;
            this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            this.ClientSize = new Size(640, 480);
            this.Controls.Add(this.pictureBox1);
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Image";
        }
    }
}
