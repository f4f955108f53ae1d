using MetroFramework;
using MetroFramework.Controls;

namespace Shromazdeni.Control
{
    partial class pieChartInside
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public string Shares
        {
            set => shares.Text = value;
        }
        public string Percents
        {
            set => percents.Text = value;
        }
        /// <summary>
        /// Popisek primárního textu (Přítomno atd. atd.)
        /// </summary>
        public string Label
        {
            get => metroLabel1.Text;
            set => metroLabel1.Text = value;
        }
        /// <summary>
        /// Popisek procentních poměrů sdílů v grafu
        /// </summary>
        public MetroLabel PercentsLabel => percents;
        /// <summary>
        /// Popisek primárního textu v grafu
        /// </summary>
        public MetroLabel PritomnoLabel => metroLabel1;
        /// <summary>
        /// Popisek sdílů v grafu
        /// </summary>
        public MetroLabel SharesLabel => shares;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            metroLabel1 = new MetroLabel();
            percents = new MetroLabel();
            shares = new MetroLabel();
            SuspendLayout();
            // 
            // metroLabel1
            // 
            metroLabel1.FontSize = MetroLabelSize.Medium;
            metroLabel1.Location = new System.Drawing.Point(30, 29);
            metroLabel1.Name = "metroLabel1";
            metroLabel1.Size = new System.Drawing.Size(139, 29);
            metroLabel1.TabIndex = 1;
            metroLabel1.Text = "Pro";
            metroLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // percents
            // 
            percents.FontSize = MetroLabelSize.Medium;
            percents.FontWeight = MetroLabelWeight.Bold;
            percents.Location = new System.Drawing.Point(3, 78);
            percents.Name = "percents";
            percents.Size = new System.Drawing.Size(194, 38);
            percents.TabIndex = 2;
            percents.Text = "XY%";
            percents.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            percents.UseCustomForeColor = true;
            // 
            // shares
            // 
            shares.Location = new System.Drawing.Point(21, 138);
            shares.Name = "shares";
            shares.Size = new System.Drawing.Size(156, 23);
            shares.TabIndex = 3;
            shares.Text = "xxx/yyy";
            shares.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pieChartInside
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            BackColor = System.Drawing.Color.White;
            Controls.Add(shares);
            Controls.Add(percents);
            Controls.Add(metroLabel1);
            Name = "pieChartInside";
            Size = new System.Drawing.Size(200, 200);
            ResumeLayout(false);
        }
        #endregion

        private MetroLabel metroLabel1;
        private MetroLabel percents;
        private MetroLabel shares;
    }
}
