/*
 * Loads the query row limit, the show-all-objects flag, the default table alias and four display
 * fonts from the current user's FreeSQL registry key when the dialog opens, and writes them back
 * on OK. The four bordered labels act as font previews: double-clicking one opens a font dialog
 * seeded with that label's font and keeps the choice on the label. The labels therefore hold the
 * pending fonts until btnOK_Click serializes them with FontConverter. Cancel closes without
 * writing anything.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace freeSQL
{
    public partial class frmOptions : Form
    {
        private velrolor.velrolor7 n7 = new velrolor.velrolor7();

        public frmOptions()
        {
            // used by the graphical designer
            InitializeComponent();
        }

        private void Options_Load(object sender, EventArgs e)
        {
            // load the values from the registry
            Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\FreeSQL");
            // The limit is kept as a string, with "0" standing for no limit, so "0" selects the
            // "None" entry and "500" selects the 500 entry.
            string s = rk.GetValue("MaxRecords", "100").ToString();
            if (s == "0")
            {
                cbLimit.Text = "None";
            }
            else
            {
                cbLimit.Text = s;
            }
            // ShowAllObj is written as a DWord, so it comes back as an integer that
            // Convert.ToBoolean turns into true when nonzero.
            optShowAllObj.Checked = System.Convert.ToBoolean(rk.GetValue("ShowAllObj", false));
            optTableAlias.Text = rk.GetValue("TableAlias", "").ToString();


            // load the fonts
            System.Drawing.FontConverter fc = new System.Drawing.FontConverter();
            // An empty string means no font was saved yet, and the label then keeps the font set
            // in the designer.
            string fontExplorer = rk.GetValue("FontExplorer", "").ToString();
            string fontSql = rk.GetValue("FontSql", "").ToString();
            string fontGrid = rk.GetValue("FontGrid", "").ToString();
            string fontEdit = rk.GetValue("FontEdit", "").ToString();

            // set the labels' fonts
            if (fontExplorer != "")
            {
                // ConvertFromString parses the same text format that ConvertToString produces in
                // btnOK_Click.
                optFontExplorer.Font = (System.Drawing.Font)fc.ConvertFromString(fontExplorer);
            }
            if (fontSql != "")
            {
                optFontSql.Font = (System.Drawing.Font)fc.ConvertFromString(fontSql);
            }
            if (fontGrid != "")
            {
                optFontGrid.Font = (System.Drawing.Font)fc.ConvertFromString(fontGrid);
            }
            if (fontEdit != "")
            {
                optFontEdit.Font = (System.Drawing.Font)fc.ConvertFromString(fontEdit);
            }
            rk.Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // save the values in registry
            Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\FreeSQL");
            // Reverses the load mapping: "None" is stored as "0".
            if (cbLimit.Text == "None")
            {
                rk.SetValue("MaxRecords", "0", Microsoft.Win32.RegistryValueKind.String);
            }
            else
            {
                rk.SetValue("MaxRecords", cbLimit.Text, Microsoft.Win32.RegistryValueKind.String);
            }
            // The checkbox value is stored as a DWord, giving 1 for checked and 0 for unchecked.
            rk.SetValue("ShowAllObj", optShowAllObj.Checked, Microsoft.Win32.RegistryValueKind.DWord);
            rk.SetValue("TableAlias", optTableAlias.Text, Microsoft.Win32.RegistryValueKind.String);

            // All four fonts are saved whether or not they were changed, so after the first OK
            // none of the font values is empty.
            System.Drawing.FontConverter fc = new System.Drawing.FontConverter();
            rk.SetValue("FontExplorer", fc.ConvertToString(optFontExplorer.Font), Microsoft.Win32.RegistryValueKind.String);
            rk.SetValue("FontSql", fc.ConvertToString(optFontSql.Font), Microsoft.Win32.RegistryValueKind.String);
            rk.SetValue("FontGrid", fc.ConvertToString(optFontGrid.Font), Microsoft.Win32.RegistryValueKind.String);
            rk.SetValue("FontEdit", fc.ConvertToString(optFontEdit.Font), Microsoft.Win32.RegistryValueKind.String);
            rk.Close();
            this.Close();
        }

        /// <summary>
        /// Font choices made in this session live only on the labels, so closing here discards
        /// them.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // close the dialog
            this.Close();
        }

        private void tvFont_DoubleClick(object sender, EventArgs e)
        {
            // open the font dialog
            FontDialog fd = new FontDialog();
            // Seeding the dialog with the label's font makes it open on the current choice; only
            // OK replaces it.
            fd.Font = optFontExplorer.Font;
            if (fd.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                optFontExplorer.Font = fd.Font;
            }

        }

        private void sqlTextFont_DoubleClick(object sender, EventArgs e)
        {
            // Same pattern as tvFont_DoubleClick, for the query area preview.
            FontDialog fd = new FontDialog();
            fd.Font = optFontSql.Font;
            if (fd.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                optFontSql.Font = fd.Font;
            }
        }

        private void gridFont_DoubleClick(object sender, EventArgs e)
        {
            // Same pattern, for the output grid preview.
            FontDialog fd = new FontDialog();
            fd.Font = optFontGrid.Font;
            if (fd.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                optFontGrid.Font = fd.Font;
            }
        }

        private void editFont_DoubleClick(object sender, EventArgs e)
        {
            // Same pattern, for the edit field box preview.
            FontDialog fd = new FontDialog();
            fd.Font = optFontEdit.Font;
            if (fd.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                optFontEdit.Font = fd.Font;
            }
        }
    }
}
