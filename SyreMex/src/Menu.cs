using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SyreMex
{
    public class Menu : Form
    {
        public static string vis;

        public static string companyName = "DEMO RESTAURANT";

        public static string content = "Family Restaurant";

        public static string address = "Xxxxxxxxxx, xxxxxxx P.O, K.K. Dist";

        public static string tinno = "";

        public static string phoneno = "0471-xxxxxxx,xxxxxxxxxx";

        public static bool taxoption = true;

        private IContainer components;

        private Button button1;

        private Button button4;

        private Button button6;

        public Infragistics.Win.Misc.UltraGridBagLayoutPanel ultraGridBagLayoutPanel1;

        private Button button7;

        private Button button10;

        private PictureBox pictureBox1;

        private Button button2;

        private Infragistics.Win.Misc.UltraPanel ultraPanel1;

        public Menu()
        {
            InitializeComponent();
            ControlAdded += ShowChildForm;
            WindowState = FormWindowState.Maximized;
            billing.companyName = companyName;
            billing.taxoption = taxoption;
            CreditDetails.companyName = companyName;
            DamageN.companyName = companyName;
            PreOrderForm.companyName = companyName;
            stock.companyName = companyName;
            Audit.companyName = companyName;
            ReportsNew.companyName = companyName;
            changepass.companyName = companyName;
            PrintdgvSummary.companyname = companyName;
            Printdgv3.companyname = companyName;
            Printdgv4.companyname = companyName;
            Printdgv1.companyname = companyName;
            Printdgv1pre.companyname = companyName;
            Printdgv2pre.companyname = companyName;
            PrintdgvSummary.address = address;
            Printdgv3.address = address;
            Printdgv4.address = address;
            Printdgv1.address = address;
            Printdgv1pre.address = address;
            Printdgv2pre.address = address;
            Printdgv3.tinno = tinno;
            Printdgv4.tinno = tinno;
            Printdgv1.tinno = tinno;
            Printdgv1pre.tinno = tinno;
            Printdgv2pre.tinno = tinno;
            PrintdgvSummary.phoneno = phoneno;
            Printdgv3.phoneno = phoneno;
            Printdgv4.phoneno = phoneno;
            Printdgv1.phoneno = phoneno;
            Printdgv1pre.phoneno = phoneno;
            Printdgv2pre.phoneno = phoneno;
            if (MainForm.vis == "False")
            {
                button6.Visible = false;
                button10.Visible = false;
            }
        }

        /// <summary>
        /// Under Mono a shown form that becomes a child control (TopLevel false) is hidden and its
        /// controls, and those inside its panels, are stacked in reverse; this shows it again with
        /// their own stacking order.
        /// </summary>
        internal static void ShowChildForm(object sender, ControlEventArgs e)
        {
            if (e.Control is Form)
            {
                e.Control.Show();
                RestoreStacking(e.Control);
            }
        }

        private static void RestoreStacking(Control parent)
        {
            foreach (Control control in parent.Controls.Cast<Control>().Reverse().ToList())
            {
                control.BringToFront();
                RestoreStacking(control);
            }
        }

        private void button4_Click(object sender, EventArgs e)
        {
            SyreMex.billing.idp = 1;
            SyreMex.billing.parcel = 0;
            SyreMex.billing.tableno = "";
            if (Application.OpenForms.OfType<billing>().Count() == 1)
            {
                Application.OpenForms.OfType<billing>().First().Close();
            }
            billing billing = new billing();
            billing.StartPosition = FormStartPosition.CenterScreen;
            billing.Show();
            if (!billing.Modal)
            {
                billing.FormBorderStyle = FormBorderStyle.Fixed3D;
                billing.TopLevel = false;
                base.Controls.Add(billing);
            }
            billing.BringToFront();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (Application.OpenForms.OfType<stock>().Count() == 1)
            {
                Application.OpenForms.OfType<stock>().First().Close();
            }
            stock stock = new stock();
            stock.StartPosition = FormStartPosition.CenterScreen;
            stock.Show();
            if (!stock.Modal)
            {
                stock.FormBorderStyle = FormBorderStyle.Fixed3D;
                stock.TopLevel = false;
                base.Controls.Add(stock);
            }
            stock.BringToFront();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            if (Application.OpenForms.OfType<SalesReturnN>().Count() == 1)
            {
                Application.OpenForms.OfType<SalesReturnN>().First().Close();
            }
            SalesReturnN salesReturnN = new SalesReturnN();
            salesReturnN.StartPosition = FormStartPosition.CenterScreen;
            salesReturnN.Show();
            if (!salesReturnN.Modal)
            {
                salesReturnN.FormBorderStyle = FormBorderStyle.Fixed3D;
                salesReturnN.TopLevel = false;
                base.Controls.Add(salesReturnN);
            }
            salesReturnN.BringToFront();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            if (Application.OpenForms.OfType<DamageN>().Count() == 1)
            {
                Application.OpenForms.OfType<DamageN>().First().Close();
            }
            DamageN damageN = new DamageN();
            damageN.StartPosition = FormStartPosition.CenterScreen;
            damageN.Show();
            if (!damageN.Modal)
            {
                damageN.FormBorderStyle = FormBorderStyle.Fixed3D;
                damageN.TopLevel = false;
                base.Controls.Add(damageN);
            }
            damageN.BringToFront();
        }

        private void button5_Click(object sender, EventArgs e)
        {
            if (Application.OpenForms.OfType<CreditDetails>().Count() == 1)
            {
                Application.OpenForms.OfType<CreditDetails>().First().Close();
            }
            CreditDetails creditDetails = new CreditDetails();
            creditDetails.StartPosition = FormStartPosition.CenterScreen;
            creditDetails.Show();
            if (!creditDetails.Modal)
            {
                creditDetails.FormBorderStyle = FormBorderStyle.Fixed3D;
                creditDetails.TopLevel = false;
                base.Controls.Add(creditDetails);
            }
            creditDetails.BringToFront();
        }

        private void button6_Click(object sender, EventArgs e)
        {
            if (Application.OpenForms.OfType<ReportsNew>().Count() == 1)
            {
                Application.OpenForms.OfType<ReportsNew>().First().Close();
            }
            ReportsNew reportsNew = new ReportsNew();
            reportsNew.StartPosition = FormStartPosition.CenterScreen;
            reportsNew.Show();
            if (!reportsNew.Modal)
            {
                reportsNew.FormBorderStyle = FormBorderStyle.Fixed3D;
                reportsNew.TopLevel = false;
                base.Controls.Add(reportsNew);
            }
            reportsNew.BringToFront();
        }

        private void button8_Click(object sender, EventArgs e)
        {
            if (Application.OpenForms.OfType<PreOrderForm>().Count() == 1)
            {
                Application.OpenForms.OfType<PreOrderForm>().First().Close();
            }
            PreOrderForm preOrderForm = new PreOrderForm();
            preOrderForm.StartPosition = FormStartPosition.WindowsDefaultLocation;
            preOrderForm.Show();
            if (!preOrderForm.Modal)
            {
                preOrderForm.FormBorderStyle = FormBorderStyle.Fixed3D;
                preOrderForm.TopLevel = false;
                base.Controls.Add(preOrderForm);
            }
            preOrderForm.BringToFront();
        }

        private void Menu_Load(object sender, EventArgs e)
        {
        }

        private void Menu_FormClosed(object sender, FormClosedEventArgs e)
        {
            Application.Exit();
        }

        private void button7_Click_1(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void button9_Click(object sender, EventArgs e)
        {
            if (Application.OpenForms.OfType<Audit>().Count() == 1)
            {
                Application.OpenForms.OfType<Audit>().First().Close();
            }
            Audit audit = new Audit();
            audit.StartPosition = FormStartPosition.CenterScreen;
            audit.Show();
            if (!audit.Modal)
            {
                audit.FormBorderStyle = FormBorderStyle.Fixed3D;
                audit.TopLevel = false;
                base.Controls.Add(audit);
            }
            audit.BringToFront();
        }

        private void button10_Click(object sender, EventArgs e)
        {
            if (Application.OpenForms.OfType<Employeeinfo>().Count() == 1)
            {
                Application.OpenForms.OfType<Employeeinfo>().First().Close();
            }
            Employeeinfo employeeinfo = new Employeeinfo();
            employeeinfo.StartPosition = FormStartPosition.CenterScreen;
            employeeinfo.Show();
            if (!employeeinfo.Modal)
            {
                employeeinfo.FormBorderStyle = FormBorderStyle.Fixed3D;
                employeeinfo.TopLevel = false;
                base.Controls.Add(employeeinfo);
            }
            employeeinfo.BringToFront();
        }

        private void button2_Click_1(object sender, EventArgs e)
        {
            if (Application.OpenForms.OfType<KOT1>().Count() == 1)
            {
                Application.OpenForms.OfType<KOT1>().First().Close();
            }
            KOT1 kOT = new KOT1();
            kOT.StartPosition = FormStartPosition.CenterScreen;
            kOT.Show();
            if (!kOT.Modal)
            {
                kOT.FormBorderStyle = FormBorderStyle.Fixed3D;
                kOT.TopLevel = false;
                base.Controls.Add(kOT);
            }
            kOT.BringToFront();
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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Menu));
            button1 = new Button();
            button4 = new Button();
            button6 = new Button();
            ultraGridBagLayoutPanel1 = new Infragistics.Win.Misc.UltraGridBagLayoutPanel();
            button10 = new Button();
            button7 = new Button();
            pictureBox1 = new PictureBox();
            button2 = new Button();
            ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            ((ISupportInitialize)ultraGridBagLayoutPanel1).BeginInit();
            ((ISupportInitialize)pictureBox1).BeginInit();
            ultraPanel1.ClientArea.SuspendLayout();
            ultraPanel1.SuspendLayout();
            SuspendLayout();
            button1.BackColor = Color.SaddleBrown;
            button1.Font = new Font("Sylfaen", 12.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            button1.ForeColor = Color.Gold;
            button1.Location = new Point(1157, 237);
            button1.Name = "button1";
            button1.Size = new Size(198, 90);
            button1.TabIndex = 2;
            button1.Text = "STOCK";
            button1.UseVisualStyleBackColor = false;
            button1.Click += new EventHandler(button1_Click);
            button4.BackColor = Color.SaddleBrown;
            button4.Font = new Font("Sylfaen", 12.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            button4.ForeColor = Color.Gold;
            button4.Location = new Point(1157, 56);
            button4.Name = "button4";
            button4.Size = new Size(195, 90);
            button4.TabIndex = 0;
            button4.Text = "BILL";
            button4.UseVisualStyleBackColor = false;
            button4.Click += new EventHandler(button4_Click);
            button6.BackColor = Color.SaddleBrown;
            button6.Font = new Font("Sylfaen", 12.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            button6.ForeColor = Color.Gold;
            button6.Location = new Point(1157, 326);
            button6.Name = "button6";
            button6.Size = new Size(198, 90);
            button6.TabIndex = 6;
            button6.Text = "REPORT";
            button6.UseVisualStyleBackColor = false;
            button6.Click += new EventHandler(button6_Click);
            ultraGridBagLayoutPanel1.Location = new Point(327, 224);
            ultraGridBagLayoutPanel1.Name = "ultraGridBagLayoutPanel1";
            ultraGridBagLayoutPanel1.Size = new Size(82, 0);
            ultraGridBagLayoutPanel1.TabIndex = 76;
            button10.BackColor = Color.SaddleBrown;
            button10.Font = new Font("Sylfaen", 12.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            button10.ForeColor = Color.Gold;
            button10.Location = new Point(1157, 416);
            button10.Name = "button10";
            button10.Size = new Size(198, 90);
            button10.TabIndex = 80;
            button10.Text = "EMPLOYEE";
            button10.UseVisualStyleBackColor = false;
            button10.Click += new EventHandler(button10_Click);
            button7.BackColor = Color.SaddleBrown;
            button7.Font = new Font("Sylfaen", 12.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            button7.ForeColor = Color.Gold;
            button7.Location = new Point(1155, 505);
            button7.Name = "button7";
            button7.Size = new Size(198, 90);
            button7.TabIndex = 80;
            button7.Text = "CLOSE ALL";
            button7.UseVisualStyleBackColor = false;
            button7.Click += new EventHandler(button7_Click_1);
            pictureBox1.BackColor = Color.Transparent;
            pictureBox1.Location = new Point(0, 0);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(1161, 657);
            pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBox1.TabIndex = 83;
            pictureBox1.TabStop = false;
            button2.BackColor = Color.SaddleBrown;
            button2.Font = new Font("Sylfaen", 12.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            button2.ForeColor = Color.Gold;
            button2.Location = new Point(1157, 147);
            button2.Name = "button2";
            button2.Size = new Size(196, 90);
            button2.TabIndex = 84;
            button2.Text = "KOT";
            button2.UseVisualStyleBackColor = false;
            button2.Click += new EventHandler(button2_Click_1);
            appearance1.BackColor = Color.FromArgb(43, 192, 228);
            appearance1.BackColor2 = Color.FromArgb(234, 236, 198);
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            ultraPanel1.Appearance = appearance1;
            ultraPanel1.ClientArea.Controls.Add(pictureBox1);
            ultraPanel1.Dock = DockStyle.Fill;
            ultraPanel1.Location = new Point(0, 0);
            ultraPanel1.Name = "ultraPanel1";
            ultraPanel1.Size = new Size(1352, 709);
            ultraPanel1.TabIndex = 85;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Tan;
            ClientSize = new Size(1352, 709);
            Controls.Add(button2);
            Controls.Add(button7);
            Controls.Add(button10);
            Controls.Add(button1);
            Controls.Add(button6);
            Controls.Add(ultraGridBagLayoutPanel1);
            Controls.Add(button4);
            Controls.Add(ultraPanel1);
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "Menu";
            RightToLeft = RightToLeft.No;
            Text = "Menu";
            FormClosed += new FormClosedEventHandler(Menu_FormClosed);
            Load += new EventHandler(Menu_Load);
            ((ISupportInitialize)ultraGridBagLayoutPanel1).EndInit();
            ((ISupportInitialize)pictureBox1).EndInit();
            ultraPanel1.ClientArea.ResumeLayout(false);
            ultraPanel1.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
