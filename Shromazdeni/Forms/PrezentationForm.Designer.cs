namespace Shromazdeni.Forms
{
    partial class PrezentationForm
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
            this.SuspendLayout();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Name = "PrezentationForm";
            this.Text = "PrezentationForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PrezentationForm_FormClosing);
            this.Load += new System.EventHandler(this.PrezentationForm_Load);
            this.ResumeLayout(false);
        }
    }
}
