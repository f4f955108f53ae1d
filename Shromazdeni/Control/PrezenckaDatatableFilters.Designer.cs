namespace Shromazdeni.Control
{
    partial class PrezenckaDatatableFilters
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tablePanel = new System.Windows.Forms.TableLayoutPanel();
            this.filterCisloBytuTextBox = new MyTextBox();
            this.filterCisloPopisneTextBox = new MyTextBox();
            this.zpusobVyuzitiBytuTextBox = new MyTextBox();
            this.filterVlastniciTextBox = new MyTextBox();
            this.filterZpusobHlasovaniTextBox = new MyTextBox();
            this.filterZastupitelTextBox = new MyTextBox();
            this.onlyNepritomniPanel = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.underline = new System.Windows.Forms.PictureBox();
            this.onlyNepritomniCheckbox = new MetroFramework.Controls.MetroCheckBox();
            this.resetFiltestableLayout = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.clearFiltersLabel = new MetroFramework.Controls.MetroLabel();
            this.tablePanel.SuspendLayout();
            this.onlyNepritomniPanel.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.underline)).BeginInit();
            this.resetFiltestableLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // tablePanel
            // 
            this.tablePanel.BackColor = System.Drawing.Color.Transparent;
            this.tablePanel.ColumnCount = 8;
            this.tablePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.49918F));
            this.tablePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.49918F));
            this.tablePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.50328F));
            this.tablePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.49918F));
            this.tablePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.49918F));
            this.tablePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.50167F));
            this.tablePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.49918F));
            this.tablePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.49918F));
            this.tablePanel.Controls.Add(this.filterCisloBytuTextBox, 0, 0);
            this.tablePanel.Controls.Add(this.filterCisloPopisneTextBox, 0, 0);
            this.tablePanel.Controls.Add(this.zpusobVyuzitiBytuTextBox, 1, 0);
            this.tablePanel.Controls.Add(this.filterVlastniciTextBox, 4, 0);
            this.tablePanel.Controls.Add(this.filterZpusobHlasovaniTextBox, 6, 0);
            this.tablePanel.Controls.Add(this.filterZastupitelTextBox, 7, 0);
            this.tablePanel.Controls.Add(this.onlyNepritomniPanel, 5, 0);
            this.tablePanel.Controls.Add(this.resetFiltestableLayout, 3, 0);
            this.tablePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel.Location = new System.Drawing.Point(0, 0);
            this.tablePanel.Margin = new System.Windows.Forms.Padding(0);
            this.tablePanel.Name = "tablePanel";
            this.tablePanel.RowCount = 1;
            this.tablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tablePanel.Size = new System.Drawing.Size(1177, 67);
            this.tablePanel.TabIndex = 0;
            this.tablePanel.Paint += new System.Windows.Forms.PaintEventHandler(this.tablePanel_Paint);
            // 
            // filterCisloBytuTextBox
            // 
            this.filterCisloBytuTextBox.AutoSize = true;
            this.filterCisloBytuTextBox.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.filterCisloBytuTextBox.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.filterCisloBytuTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.filterCisloBytuTextBox.Icon = null;
            this.filterCisloBytuTextBox.Location = new System.Drawing.Point(150, 3);
            this.filterCisloBytuTextBox.Name = "filterCisloBytuTextBox";
            this.filterCisloBytuTextBox.Placeholder = "";
            this.filterCisloBytuTextBox.Size = new System.Drawing.Size(141, 61);
            this.filterCisloBytuTextBox.TabIndex = 2;
            // 
            // filterCisloPopisneTextBox
            // 
            this.filterCisloPopisneTextBox.AutoSize = true;
            this.filterCisloPopisneTextBox.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.filterCisloPopisneTextBox.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.filterCisloPopisneTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.filterCisloPopisneTextBox.Icon = null;
            this.filterCisloPopisneTextBox.Location = new System.Drawing.Point(3, 3);
            this.filterCisloPopisneTextBox.Name = "filterCisloPopisneTextBox";
            this.filterCisloPopisneTextBox.Placeholder = "";
            this.filterCisloPopisneTextBox.Size = new System.Drawing.Size(141, 61);
            this.filterCisloPopisneTextBox.TabIndex = 1;
            // 
            // zpusobVyuzitiBytuTextBox
            // 
            this.zpusobVyuzitiBytuTextBox.AutoSize = true;
            this.zpusobVyuzitiBytuTextBox.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.zpusobVyuzitiBytuTextBox.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.zpusobVyuzitiBytuTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zpusobVyuzitiBytuTextBox.Icon = null;
            this.zpusobVyuzitiBytuTextBox.Location = new System.Drawing.Point(297, 3);
            this.zpusobVyuzitiBytuTextBox.Name = "zpusobVyuzitiBytuTextBox";
            this.zpusobVyuzitiBytuTextBox.Placeholder = "";
            this.zpusobVyuzitiBytuTextBox.Size = new System.Drawing.Size(141, 61);
            this.zpusobVyuzitiBytuTextBox.TabIndex = 13;
            // 
            // filterVlastniciTextBox
            // 
            this.filterVlastniciTextBox.AutoSize = true;
            this.filterVlastniciTextBox.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.filterVlastniciTextBox.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.filterVlastniciTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.filterVlastniciTextBox.Icon = null;
            this.filterVlastniciTextBox.Location = new System.Drawing.Point(591, 3);
            this.filterVlastniciTextBox.Name = "filterVlastniciTextBox";
            this.filterVlastniciTextBox.Placeholder = "";
            this.filterVlastniciTextBox.Size = new System.Drawing.Size(141, 61);
            this.filterVlastniciTextBox.TabIndex = 3;
            // 
            // filterZpusobHlasovaniTextBox
            // 
            this.filterZpusobHlasovaniTextBox.AutoSize = true;
            this.filterZpusobHlasovaniTextBox.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.filterZpusobHlasovaniTextBox.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.filterZpusobHlasovaniTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.filterZpusobHlasovaniTextBox.Icon = null;
            this.filterZpusobHlasovaniTextBox.Location = new System.Drawing.Point(885, 3);
            this.filterZpusobHlasovaniTextBox.Name = "filterZpusobHlasovaniTextBox";
            this.filterZpusobHlasovaniTextBox.Placeholder = "";
            this.filterZpusobHlasovaniTextBox.Size = new System.Drawing.Size(141, 61);
            this.filterZpusobHlasovaniTextBox.TabIndex = 7;
            // 
            // filterZastupitelTextBox
            // 
            this.filterZastupitelTextBox.AutoSize = true;
            this.filterZastupitelTextBox.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.filterZastupitelTextBox.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.filterZastupitelTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.filterZastupitelTextBox.Icon = null;
            this.filterZastupitelTextBox.Location = new System.Drawing.Point(1032, 3);
            this.filterZastupitelTextBox.Name = "filterZastupitelTextBox";
            this.filterZastupitelTextBox.Placeholder = "";
            this.filterZastupitelTextBox.Size = new System.Drawing.Size(142, 61);
            this.filterZastupitelTextBox.TabIndex = 8;
            // 
            // onlyNepritomniPanel
            // 
            this.onlyNepritomniPanel.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.onlyNepritomniPanel.Controls.Add(this.tableLayoutPanel1);
            this.onlyNepritomniPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.onlyNepritomniPanel.Location = new System.Drawing.Point(738, 3);
            this.onlyNepritomniPanel.Name = "onlyNepritomniPanel";
            this.onlyNepritomniPanel.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.onlyNepritomniPanel.Size = new System.Drawing.Size(141, 61);
            this.onlyNepritomniPanel.TabIndex = 11;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.underline, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.onlyNepritomniCheckbox, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(141, 60);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // underline
            // 
            this.underline.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.underline.Dock = System.Windows.Forms.DockStyle.Fill;
            this.underline.Location = new System.Drawing.Point(0, 59);
            this.underline.Margin = new System.Windows.Forms.Padding(0);
            this.underline.MaximumSize = new System.Drawing.Size(10000, 2);
            this.underline.Name = "underline";
            this.underline.Size = new System.Drawing.Size(141, 1);
            this.underline.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.underline.TabIndex = 11;
            this.underline.TabStop = false;
            // 
            // onlyNepritomniCheckbox
            // 
            this.onlyNepritomniCheckbox.AutoSize = true;
            this.onlyNepritomniCheckbox.BackColor = System.Drawing.Color.Transparent;
            this.onlyNepritomniCheckbox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.onlyNepritomniCheckbox.Location = new System.Drawing.Point(10, 3);
            this.onlyNepritomniCheckbox.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.onlyNepritomniCheckbox.Name = "onlyNepritomniCheckbox";
            this.onlyNepritomniCheckbox.Size = new System.Drawing.Size(128, 53);
            this.onlyNepritomniCheckbox.TabIndex = 10;
            this.onlyNepritomniCheckbox.Text = "Skrýt přítomné";
            this.onlyNepritomniCheckbox.UseCustomBackColor = true;
            this.onlyNepritomniCheckbox.UseCustomForeColor = true;
            this.onlyNepritomniCheckbox.UseSelectable = true;
            // 
            // resetFiltestableLayout
            // 
            this.resetFiltestableLayout.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.resetFiltestableLayout.ColumnCount = 2;
            this.resetFiltestableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.resetFiltestableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.resetFiltestableLayout.Controls.Add(this.pictureBox2, 0, 1);
            this.resetFiltestableLayout.Controls.Add(this.pictureBox1, 0, 0);
            this.resetFiltestableLayout.Controls.Add(this.clearFiltersLabel, 1, 0);
            this.resetFiltestableLayout.Cursor = System.Windows.Forms.Cursors.Hand;
            this.resetFiltestableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.resetFiltestableLayout.Location = new System.Drawing.Point(444, 3);
            this.resetFiltestableLayout.Margin = new System.Windows.Forms.Padding(3, 3, 3, 4);
            this.resetFiltestableLayout.Name = "resetFiltestableLayout";
            this.resetFiltestableLayout.RowCount = 2;
            this.resetFiltestableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.resetFiltestableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.resetFiltestableLayout.Size = new System.Drawing.Size(141, 60);
            this.resetFiltestableLayout.TabIndex = 12;
            this.resetFiltestableLayout.Click += new System.EventHandler(this.resetFiltestableLayout_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.resetFiltestableLayout.SetColumnSpan(this.pictureBox2, 2);
            this.pictureBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox2.Location = new System.Drawing.Point(0, 59);
            this.pictureBox2.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox2.MaximumSize = new System.Drawing.Size(10000, 2);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(141, 1);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 3;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Image = global::Shromazdeni.Properties.Resources.cross_circle_red;
            this.pictureBox1.Location = new System.Drawing.Point(3, 3);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(27, 53);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // clearFiltersLabel
            // 
            this.clearFiltersLabel.AutoSize = true;
            this.clearFiltersLabel.BackColor = System.Drawing.Color.Transparent;
            this.clearFiltersLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clearFiltersLabel.Location = new System.Drawing.Point(33, 0);
            this.clearFiltersLabel.Name = "clearFiltersLabel";
            this.clearFiltersLabel.Size = new System.Drawing.Size(105, 59);
            this.clearFiltersLabel.TabIndex = 20;
            this.clearFiltersLabel.Text = "Zrušit filtry";
            this.clearFiltersLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.clearFiltersLabel.UseCustomBackColor = true;
            this.clearFiltersLabel.Click += new System.EventHandler(this.clearFiltersLabel_Click);
            // 
            // PrezenckaDatatableFilters
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tablePanel);
            this.Name = "PrezenckaDatatableFilters";
            this.Size = new System.Drawing.Size(1177, 67);
            this.tablePanel.ResumeLayout(false);
            this.tablePanel.PerformLayout();
            this.onlyNepritomniPanel.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.underline)).EndInit();
            this.resetFiltestableLayout.ResumeLayout(false);
            this.resetFiltestableLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tablePanel;
        private MyTextBox zpusobVyuzitiBytuTextBox;
        private MyTextBox filterVlastniciTextBox;
        private MyTextBox filterZpusobHlasovaniTextBox;
        private MyTextBox filterZastupitelTextBox;
        private MyTextBox filterCisloPopisneTextBox;
        private MetroFramework.Controls.MetroCheckBox onlyNepritomniCheckbox;
        private System.Windows.Forms.Panel onlyNepritomniPanel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.PictureBox underline;
        private System.Windows.Forms.TableLayoutPanel resetFiltestableLayout;
        private System.Windows.Forms.PictureBox pictureBox1;
        private MetroFramework.Controls.MetroLabel clearFiltersLabel;
        private System.Windows.Forms.PictureBox pictureBox2;
        private MyTextBox filterCisloBytuTextBox;
    }
}
