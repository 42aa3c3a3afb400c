namespace freeSQL
{
    partial class frmOptions
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOptions));
            this.optFontSql = new System.Windows.Forms.Label();
            this.optFontGrid = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.optFontExplorer = new System.Windows.Forms.Label();
            this.optFontEdit = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.optTableAlias = new System.Windows.Forms.TextBox();
            this.optShowAllObj = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbLimit = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // optFontSql
            // 
            this.optFontSql.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.optFontSql.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.optFontSql.Location = new System.Drawing.Point(12, 184);
            this.optFontSql.Name = "optFontSql";
            this.optFontSql.Size = new System.Drawing.Size(280, 40);
            this.optFontSql.TabIndex = 1;
            this.optFontSql.Text = "Query area";
            this.optFontSql.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.optFontSql.DoubleClick += new System.EventHandler(this.sqlTextFont_DoubleClick);
            // 
            // optFontGrid
            // 
            this.optFontGrid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.optFontGrid.Location = new System.Drawing.Point(12, 234);
            this.optFontGrid.Name = "optFontGrid";
            this.optFontGrid.Size = new System.Drawing.Size(280, 40);
            this.optFontGrid.TabIndex = 2;
            this.optFontGrid.Text = "Output grid";
            this.optFontGrid.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.optFontGrid.DoubleClick += new System.EventHandler(this.gridFont_DoubleClick);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(136, 337);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(217, 337);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // optFontExplorer
            // 
            this.optFontExplorer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.optFontExplorer.Location = new System.Drawing.Point(12, 134);
            this.optFontExplorer.Name = "optFontExplorer";
            this.optFontExplorer.Size = new System.Drawing.Size(280, 40);
            this.optFontExplorer.TabIndex = 8;
            this.optFontExplorer.Text = "Object explorer";
            this.optFontExplorer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.optFontExplorer.DoubleClick += new System.EventHandler(this.tvFont_DoubleClick);
            // 
            // optFontEdit
            // 
            this.optFontEdit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.optFontEdit.Font = new System.Drawing.Font("Courier New", 9.75F);
            this.optFontEdit.Location = new System.Drawing.Point(12, 285);
            this.optFontEdit.Name = "optFontEdit";
            this.optFontEdit.Size = new System.Drawing.Size(280, 40);
            this.optFontEdit.TabIndex = 18;
            this.optFontEdit.Text = "Edit field box";
            this.optFontEdit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.optFontEdit.DoubleClick += new System.EventHandler(this.editFont_DoubleClick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 48);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(91, 13);
            this.label1.TabIndex = 19;
            this.label1.Text = "Default table alias";
            // 
            // optTableAlias
            // 
            this.optTableAlias.Location = new System.Drawing.Point(110, 45);
            this.optTableAlias.MaxLength = 5;
            this.optTableAlias.Name = "optTableAlias";
            this.optTableAlias.Size = new System.Drawing.Size(55, 20);
            this.optTableAlias.TabIndex = 20;
            // 
            // optShowAllObj
            // 
            this.optShowAllObj.AutoSize = true;
            this.optShowAllObj.Location = new System.Drawing.Point(16, 80);
            this.optShowAllObj.Name = "optShowAllObj";
            this.optShowAllObj.Size = new System.Drawing.Size(103, 17);
            this.optShowAllObj.TabIndex = 23;
            this.optShowAllObj.Text = "Show all objects";
            this.optShowAllObj.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(55, 13);
            this.label2.TabIndex = 24;
            this.label2.Text = "Query limit";
            // 
            // cbLimit
            // 
            this.cbLimit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLimit.FormattingEnabled = true;
            this.cbLimit.Items.AddRange(new object[] {
            "None",
            "100",
            "200",
            "500",
            "1000"});
            this.cbLimit.Location = new System.Drawing.Point(110, 13);
            this.cbLimit.Name = "cbLimit";
            this.cbLimit.Size = new System.Drawing.Size(121, 21);
            this.cbLimit.TabIndex = 25;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 118);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(203, 13);
            this.label3.TabIndex = 26;
            this.label3.Text = "Double clic on the box to change the font";
            // 
            // frmOptions
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(302, 371);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbLimit);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.optShowAllObj);
            this.Controls.Add(this.optTableAlias);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.optFontEdit);
            this.Controls.Add(this.optFontExplorer);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.optFontGrid);
            this.Controls.Add(this.optFontSql);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOptions";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FreeSQL options";
            this.Load += new System.EventHandler(this.Options_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label optFontSql;
        private System.Windows.Forms.Label optFontGrid;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label optFontExplorer;
        private System.Windows.Forms.Label optFontEdit;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox optTableAlias;
        private System.Windows.Forms.CheckBox optShowAllObj;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbLimit;
        private System.Windows.Forms.Label label3;
    }
}
