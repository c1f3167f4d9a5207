using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SyreMex
{
    public class MsgBox : Form
    {
        private IContainer components;

        private Infragistics.Win.UltraWinEditors.UltraTextEditor TextE;

        private Infragistics.Win.Misc.UltraButton ultraButton1;

        public MsgBox()
        {
            InitializeComponent();
        }

        private void ultraButton1_Click(object sender, EventArgs e)
        {
            SyreMex.billing.parcel = 0;
            // The entered text gets a "Z" prefix, so "5" becomes "Z5".
            SyreMex.billing.tableno = "Z" + TextE.Text;
            SyreMex.billing.idp = 0;
            // An open billing form is closed first only when exactly one is open. With two or more
            // open, none is closed.
            if (Application.OpenForms.OfType<billing>().Count() == 1)
            {
                Application.OpenForms.OfType<billing>().First().Close();
            }
            billing billing = new billing();
            billing.StartPosition = FormStartPosition.CenterScreen;
            billing.Show();
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            TextE = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            ultraButton1 = new Infragistics.Win.Misc.UltraButton();
            ((ISupportInitialize)TextE).BeginInit();
            SuspendLayout();
            TextE.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            TextE.Location = new Point(93, 47);
            TextE.Name = "TextE";
            TextE.Size = new Size(219, 21);
            TextE.TabIndex = 0;
            ultraButton1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2010Button;
            ultraButton1.Location = new Point(139, 86);
            ultraButton1.Name = "ultraButton1";
            ultraButton1.Size = new Size(111, 34);
            ultraButton1.TabIndex = 1;
            ultraButton1.Text = "ADD";
            ultraButton1.Click += new EventHandler(ultraButton1_Click);
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(402, 131);
            Controls.Add(ultraButton1);
            Controls.Add(TextE);
            MaximizeBox = false;
            Name = "MsgBox";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "MsgBox";
            ((ISupportInitialize)TextE).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
