namespace SyreMex
{
    partial class Printdgv4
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
            // 
            // Printdgv4
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1052, 261);
            this.Name = "Printdgv1";
            this.Text = "Printdgv1";
            this.Load += new System.EventHandler(this.Printdgv4_Load);
            this.ResumeLayout(false);

        }
    }
}
