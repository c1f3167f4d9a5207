namespace SyreMex
{
    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinGauge;
    using Infragistics.Win.UltraWinGrid;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Threading;
    using System.Windows.Forms;
    using Appearance = Infragistics.Win.Appearance;
    using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;

    /// <summary>
    /// Main screen. The fixed tables and the added tables are shown as cards with their open KOT
    /// numbers, and the other screens open inside this form.
    /// </summary>
    public class KOT1 : Form
    {
        private IContainer components;
        private UltraGrid ultraGrid1;
        private TextBox textBox16;
        private Label label4;
        private Button button1;
        private Button button2;
        private TextBox textBox1;
        private Button button7;
        private Button button10;
        private Button button4;
        private Button button6;
        private Button button5;
        private Button button3;
        private UltraGrid ultraGrid2;
        private Button button8;
        private UltraTextEditor uTextE1;
        private Label label1;
        private UltraGauge ultraGauge1;
        private Button button9;
        private UltraPanel KOT1_Fill_Panel;
        private Label label10;
        private Label label6;
        private Infragistics.Win.UltraWinEditors.UltraWinCalc.UltraCalculator ultraCalculator1;
        private Label label5;
        private PictureBox pictureBox1;
        private TextBox textBox2;
        private UltraPanel ultraPanel1;
        public static bool taxoption = true;
        public static bool gstflag = true;
        public static string prn = "";
        public static int copies = 1;
        public static string companyName;
        public static string content;
        public static string address;
        public static string tinno;
        public static string gstno;
        public static string phoneno;
        public static string vis;
        public static string pwdk;
        private DataTable tableList = new DataTable();
        private prireRen.connect c1 = new prireRen.connect();

        public KOT1()
        {
            this.InitializeComponent();
            // Fires for every child form added through Controls.Add in the openers below.
            this.ControlAdded += SyreMex.Menu.ShowChildForm;
            LicCheck check = new LicCheck();
            // Any result other than 2 uses the built-in demo shop details. The settings then keep
            // their field defaults: GST on, one copy.
            if (check.lickey("", false) != 2)
            {
                companyName = "Pi-POS Demo";
                content = "12 Sample Street, Example Town";
                address = "Example District";
                tinno = "fsxxxxxxxxxxx";
                gstno = "31xxxxxxxxxxxxxxxx";
                phoneno = "+910000000000";
            }
            else
            {
                this.c1.open();
                DataTable table = this.c1.select("select * from pipos");
                // Only the first row is used. With no row the shop fields keep their previous
                // values, which are null on the first construction.
                if (table.Rows.Count > 0)
                {
                    companyName = table.Rows[0]["SHOPNAME"].ToString();
                    content = table.Rows[0]["ADDRESS1"].ToString();
                    address = table.Rows[0]["ADDRESS2"].ToString();
                    tinno = table.Rows[0]["FSSINO"].ToString();
                    gstno = table.Rows[0]["GSTNO"].ToString();
                    phoneno = table.Rows[0]["PHONENO"].ToString();
                }
                this.c1.close();
                this.c1.open();
                DataTable table2 = this.c1.select("select * from setting");
                if (table2.Rows.Count > 0)
                {
                    // Only the text True turns GST on. Any other stored value, such as 1, counts
                    // as off.
                    gstflag = table2.Rows[0]["gstflag"].ToString() == "True";
                    prn = table2.Rows[0]["printer_sel"].ToString();
                    int num = 1;
                    // A non-numeric value falls back to 1. Zero or negative numbers pass through
                    // unchanged.
                    if (!int.TryParse(table2.Rows[0]["copies"].ToString(), out num))
                    {
                        num = 1;
                    }
                    copies = num;
                }
                this.c1.close();
            }
            this.ultraGrid1.UseAppStyling = false;
            this.ultraGrid2.UseAppStyling = false;
            base.WindowState = FormWindowState.Maximized;
            // This copy has to run after the loading above. Later changes to KOT1's statics do not
            // reach these screens. Not every printer gets every field: only Printdgv1, 3 and 4 get
            // copies and gstflag, and only Printdgv1 and 3 get gstno.
            billing.companyName = companyName;
            billing.taxoption = taxoption;
            CreditDetails.companyName = companyName;
            DamageN.companyName = companyName;
            PreOrderForm.companyName = companyName;
            stock.companyName = companyName;
            Audit.companyName = companyName;
            ReportsNew.companyName = companyName;
            changepass.companyName = companyName;
            Printdgv3.copies = copies;
            Printdgv4.copies = copies;
            Printdgv1.copies = copies;
            PrintdgvSummary.printername = prn;
            Printdgv3.printername = prn;
            Printdgv4.printername = prn;
            Printdgv1.printername = prn;
            Printdgv1pre.printername = prn;
            Printdgv2pre.printername = prn;
            Printdgv3.gstflag = gstflag;
            Printdgv4.gstflag = gstflag;
            Printdgv1.gstflag = gstflag;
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
            Printdgv3.gstno = gstno;
            Printdgv1.gstno = gstno;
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
            PrintdgvSummary.content = content;
            Printdgv3.content = content;
            Printdgv4.content = content;
            Printdgv1.content = content;
            Printdgv1pre.content = content;
            Printdgv2pre.content = content;
            // Restricted login. EMPLOYEE INFO is always off, and the other three buttons follow
            // the employee row. With no matching row, all three are off. Otherwise every button
            // keeps its designer state.
            if (MainForm.vis == "False")
            {
                bool canStock = false;
                bool canReport = false;
                bool canDashboard = false;
                this.c1.open();
                DataTable employee = this.c1.select("select DISTINCT Name,address,phone,state,password,flagstock,flagreport,flagdashboard from employee where Name='" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(MainForm.username ?? "") + "'");
                if (employee.Rows.Count >= 1)
                {
                    // Indexes 5 to 7 follow the column order in the select above. Reordering that
                    // list changes which button each flag controls.
                    canStock = employee.Rows[0][5].ToString() == "True";
                    canReport = employee.Rows[0][6].ToString() == "True";
                    canDashboard = employee.Rows[0][7].ToString() == "True";
                }
                this.c1.close();
                this.button10.Enabled = false;
                this.button4.Enabled = canStock;
                this.button6.Enabled = canReport;
                this.button9.Enabled = canDashboard;
            }
        }

        /// <summary>
        /// Runs when a table's bill closes, so both grids show the KOT numbers as they now stand.
        /// </summary>
        private void billing_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.readKot();
            this.readKot2();
            this.ultraGrid1.Refresh();
            this.ultraGrid2.Refresh();
            this.ultraGrid1.Update();
            this.ultraGrid2.Update();
            base.Refresh();
            base.Update();
            this.Activate();
        }

        /// <summary>
        /// Opens a modal parcel bill. No FormClosing handler is attached, so the grids are not
        /// re-read afterwards.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            billing.idp = 1;
            billing.parcel = 1;
            billing.tableno = "PARCEL";
            new billing().ShowDialog();
        }

        /// <summary>
        /// Closes an existing instance only when exactly one is open, then opens a fresh one. Modal
        /// is always false after Show, so the child is always embedded as a non-top-level control
        /// of this form.
        /// </summary>
        private void button10_Click(object sender, EventArgs e)
        {
            if (Application.OpenForms.OfType<Employeeinfo>().Count() == 1)
            {
                Application.OpenForms.OfType<Employeeinfo>().First().Close();
            }
            Employeeinfo child = new Employeeinfo();
            child.StartPosition = FormStartPosition.CenterScreen;
            child.Show();
            if (!child.Modal)
            {
                child.FormBorderStyle = FormBorderStyle.Fixed3D;
                child.TopLevel = false;
                base.Controls.Add(child);
            }
            child.BringToFront();
        }

        /// <summary>
        /// Same as button1_Click.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            billing.idp = 1;
            billing.parcel = 1;
            billing.tableno = "PARCEL";
            new billing().ShowDialog();
        }

        private void button4_Click(object sender, EventArgs e)
        {
            if (Application.OpenForms.OfType<stock>().Count() == 1)
            {
                Application.OpenForms.OfType<stock>().First().Close();
            }
            stock child = new stock();
            child.StartPosition = FormStartPosition.CenterScreen;
            child.Show();
            if (!child.Modal)
            {
                child.FormBorderStyle = FormBorderStyle.Fixed3D;
                child.TopLevel = false;
                base.Controls.Add(child);
            }
            child.BringToFront();
        }

        /// <summary>
        /// Opens at most two billing forms. Once two or more are open, the first is brought forward
        /// instead. Existing forms are not closed, and no refresh handler is attached.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            billing.idp = 1;
            billing.parcel = 0;
            billing.tableno = "";
            if (Application.OpenForms.OfType<billing>().Count() >= 2)
            {
                Application.OpenForms.OfType<billing>().First().WindowState = FormWindowState.Maximized;
                Application.OpenForms.OfType<billing>().First().BringToFront();
            }
            else
            {
                billing child = new billing();
                child.StartPosition = FormStartPosition.CenterScreen;
                child.Show();
                if (!child.Modal)
                {
                    child.FormBorderStyle = FormBorderStyle.Fixed3D;
                    child.TopLevel = false;
                    base.Controls.Add(child);
                }
                child.BringToFront();
            }
        }

        private void button6_Click(object sender, EventArgs e)
        {
            if (Application.OpenForms.OfType<ReportsNew>().Count() == 1)
            {
                Application.OpenForms.OfType<ReportsNew>().First().Close();
            }
            ReportsNew child = new ReportsNew();
            child.StartPosition = FormStartPosition.CenterScreen;
            child.Show();
            if (!child.Modal)
            {
                child.FormBorderStyle = FormBorderStyle.Fixed3D;
                child.TopLevel = false;
                base.Controls.Add(child);
            }
            child.BringToFront();
        }

        /// <summary>
        /// The service is uninstalled only when flagService is 0. Any failure is only written to
        /// the console, so exit still happens. Environment.Exit ends the process without raising
        /// FormClosing, so KOT1_FormClosing does not run.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            try
            {
                if (MainForm.flagService == 0)
                {
                    new WeldaVo.ServiceInstall_all().uninstall_service1();
                }
            }
            catch (Exception exception)
            {
                Console.WriteLine(exception.Message);
            }
            Environment.Exit(0);
        }

        /// <summary>
        /// Whitespace-only input is ignored. The check trims, but the name is used untrimmed.
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
            if (this.uTextE1.Text.Trim() != "")
            {
                billing.parcel = 0;
                // The Z prefix is how readKot2 picks out added tables. ultraGrid2 shows the name
                // without it, and ultraGrid2_ClickCell puts it back.
                billing.tableno = "Z" + this.uTextE1.Text;
                billing.idp = 0;
                if (Application.OpenForms.OfType<billing>().Count() == 1)
                {
                    Application.OpenForms.OfType<billing>().First().Close();
                }
                billing child = new billing();
                child.FormClosing += new FormClosingEventHandler(this.billing_FormClosing);
                child.StartPosition = FormStartPosition.CenterScreen;
                child.Show();
                if (!child.Modal)
                {
                    child.FormBorderStyle = FormBorderStyle.Fixed3D;
                    child.TopLevel = false;
                    base.Controls.Add(child);
                }
                child.BringToFront();
                this.uTextE1.Text = "";
            }
        }

        private void button9_Click(object sender, EventArgs e)
        {
            if (Application.OpenForms.OfType<DashBoard>().Count() == 1)
            {
                Application.OpenForms.OfType<DashBoard>().First().Close();
            }
            DashBoard child = new DashBoard();
            child.StartPosition = FormStartPosition.CenterScreen;
            child.Show();
            if (!child.Modal)
            {
                child.FormBorderStyle = FormBorderStyle.Fixed3D;
                child.TopLevel = false;
                base.Controls.Add(child);
            }
            child.BringToFront();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Fixed table list. Row order is the row index that readKot writes into and that
        /// ultraGrid1's clicks pass as tableIndex. Columns are cleared too, so a second call
        /// rebuilds the table instead of adding duplicate columns. Kot starts null, and readKot
        /// fills it.
        /// </summary>
        private void dtableultragrid1()
        {
            this.tableList.Columns.Clear();
            this.tableList.Rows.Clear();
            this.tableList.Columns.AddRange(new DataColumn[] { new DataColumn("No", typeof(string)), new DataColumn("Kot", typeof(string)) });
            this.tableList.Rows.Add(new object[] { "A" });
            this.tableList.Rows.Add(new object[] { "Family A1" });
            this.tableList.Rows.Add(new object[] { "B" });
            this.tableList.Rows.Add(new object[] { "Family B1" });
            this.tableList.Rows.Add(new object[] { "C" });
            this.tableList.Rows.Add(new object[] { "Family C1" });
            this.tableList.Rows.Add(new object[] { "D" });
            this.tableList.Rows.Add(new object[] { "Family D1" });
            this.tableList.Rows.Add(new object[] { "E" });
            this.tableList.Rows.Add(new object[] { "Family E1" });
            this.tableList.Rows.Add(new object[] { "F" });
            this.tableList.Rows.Add(new object[] { "Family F1" });
            this.ultraGrid1.DataSource = this.tableList;
            this.ultraGrid1.DisplayLayout.Bands[0].Columns[0].Style = ColumnStyle.Button;
        }

        private void InitializeComponent()
        {
            Appearance appearance = new Appearance();
            UltraGridBand band = new UltraGridBand("", -1);
            Appearance appearance2 = new Appearance();
            Appearance appearance3 = new Appearance();
            Appearance appearance4 = new Appearance();
            Appearance appearance5 = new Appearance();
            Appearance appearance6 = new Appearance();
            Appearance appearance7 = new Appearance();
            Appearance appearance8 = new Appearance();
            Appearance appearance9 = new Appearance();
            Appearance appearance10 = new Appearance();
            Appearance appearance11 = new Appearance();
            Appearance appearance12 = new Appearance();
            Appearance appearance13 = new Appearance();
            UltraGridBand band2 = new UltraGridBand("", -1);
            Appearance appearance14 = new Appearance();
            Appearance appearance15 = new Appearance();
            Appearance appearance16 = new Appearance();
            Appearance appearance17 = new Appearance();
            Appearance appearance18 = new Appearance();
            Appearance appearance19 = new Appearance();
            Appearance appearance20 = new Appearance();
            Appearance appearance21 = new Appearance();
            Appearance appearance22 = new Appearance();
            Appearance appearance23 = new Appearance();
            Appearance appearance24 = new Appearance();
            Appearance appearance25 = new Appearance();
            Infragistics.UltraGauge.Resources.RadialGauge gauge = new Infragistics.UltraGauge.Resources.RadialGauge();
            Infragistics.UltraGauge.Resources.BrushElementGroup group = new Infragistics.UltraGauge.Resources.BrushElementGroup();
            Infragistics.UltraGauge.Resources.MultiStopRadialGradientBrushElement multiStopRadialGradientBrushElement = new Infragistics.UltraGauge.Resources.MultiStopRadialGradientBrushElement();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KOT1));
            Infragistics.UltraGauge.Resources.ColorStop stop = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.ColorStop stop2 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.ColorStop stop3 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.SolidFillBrushElement element = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            Infragistics.UltraGauge.Resources.MultiStopRadialGradientBrushElement element2 = new Infragistics.UltraGauge.Resources.MultiStopRadialGradientBrushElement();
            Infragistics.UltraGauge.Resources.ColorStop stop4 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.ColorStop stop5 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.ColorStop stop6 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.ColorStop stop7 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.ColorStop stop8 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.ColorStop stop9 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.SolidFillBrushElement element3 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            Infragistics.UltraGauge.Resources.RadialGaugeScale scale = new Infragistics.UltraGauge.Resources.RadialGaugeScale();
            Infragistics.UltraGauge.Resources.NumericAxis axis = new Infragistics.UltraGauge.Resources.NumericAxis();
            Infragistics.UltraGauge.Resources.SolidFillBrushElement element4 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            Infragistics.UltraGauge.Resources.SolidFillBrushElement element5 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            Infragistics.UltraGauge.Resources.RadialGaugeNeedle needle = new Infragistics.UltraGauge.Resources.RadialGaugeNeedle();
            Infragistics.UltraGauge.Resources.SolidFillBrushElement element6 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            Infragistics.UltraGauge.Resources.SolidFillBrushElement element7 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            Infragistics.UltraGauge.Resources.SolidFillBrushElement element8 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            Infragistics.UltraGauge.Resources.RadialGaugeScale scale2 = new Infragistics.UltraGauge.Resources.RadialGaugeScale();
            Infragistics.UltraGauge.Resources.NumericAxis axis2 = new Infragistics.UltraGauge.Resources.NumericAxis();
            Infragistics.UltraGauge.Resources.RadialGaugeNeedle needle2 = new Infragistics.UltraGauge.Resources.RadialGaugeNeedle();
            Infragistics.UltraGauge.Resources.SolidFillBrushElement element9 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            Infragistics.UltraGauge.Resources.RadialGaugeScale scale3 = new Infragistics.UltraGauge.Resources.RadialGaugeScale();
            Infragistics.UltraGauge.Resources.NumericAxis axis3 = new Infragistics.UltraGauge.Resources.NumericAxis();
            Infragistics.UltraGauge.Resources.RadialGaugeNeedle needle3 = new Infragistics.UltraGauge.Resources.RadialGaugeNeedle();
            Infragistics.UltraGauge.Resources.SimpleGradientBrushElement element10 = new Infragistics.UltraGauge.Resources.SimpleGradientBrushElement();
            Infragistics.UltraGauge.Resources.RadialGradientBrushElement element11 = new Infragistics.UltraGauge.Resources.RadialGradientBrushElement();
            Infragistics.UltraGauge.Resources.SolidFillBrushElement element12 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            Appearance appearance26 = new Appearance();
            Appearance appearance27 = new Appearance();
            Appearance appearance28 = new Appearance();
            Appearance appearance29 = new Appearance();
            Appearance appearance30 = new Appearance();
            Appearance appearance31 = new Appearance();
            Appearance appearance32 = new Appearance();
            this.ultraGrid1 = new UltraGrid();
            this.textBox16 = new TextBox();
            this.label4 = new Label();
            this.button1 = new Button();
            this.button2 = new Button();
            this.textBox1 = new TextBox();
            this.button7 = new Button();
            this.button10 = new Button();
            this.button4 = new Button();
            this.button6 = new Button();
            this.button5 = new Button();
            this.button3 = new Button();
            this.ultraGrid2 = new UltraGrid();
            this.button8 = new Button();
            this.uTextE1 = new UltraTextEditor();
            this.label1 = new Label();
            this.ultraGauge1 = new UltraGauge();
            this.button9 = new Button();
            this.KOT1_Fill_Panel = new UltraPanel();
            this.pictureBox1 = new PictureBox();
            this.textBox2 = new TextBox();
            this.ultraCalculator1 = new Infragistics.Win.UltraWinEditors.UltraWinCalc.UltraCalculator();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label10 = new Label();
            this.ultraPanel1 = new UltraPanel();
            ((System.ComponentModel.ISupportInitialize)this.ultraGrid1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ultraGrid2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.uTextE1).BeginInit();
            this.KOT1_Fill_Panel.ClientArea.SuspendLayout();
            this.KOT1_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.pictureBox1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ultraCalculator1).BeginInit();
            this.ultraPanel1.SuspendLayout();
            base.SuspendLayout();
            // 
            // ultraGrid1
            // 
            appearance.BackColor = SystemColors.Window;
            appearance.BorderColor = Color.SaddleBrown;
            this.ultraGrid1.DisplayLayout.Appearance = appearance;
            band.CardView = true;
            this.ultraGrid1.DisplayLayout.BandsSerializer.Add(band);
            this.ultraGrid1.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
            this.ultraGrid1.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            appearance2.BackColor = SystemColors.ActiveBorder;
            appearance2.BackColor2 = SystemColors.ControlDark;
            appearance2.BackGradientStyle = GradientStyle.Vertical;
            appearance2.BorderColor = SystemColors.Window;
            this.ultraGrid1.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = SystemColors.GrayText;
            this.ultraGrid1.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.ultraGrid1.DisplayLayout.GroupByBox.BorderStyle = UIElementBorderStyle.Solid;
            this.ultraGrid1.DisplayLayout.GroupByBox.Hidden = true;
            appearance4.BackColor = SystemColors.ControlLightLight;
            appearance4.BackColor2 = SystemColors.Control;
            appearance4.BackGradientStyle = GradientStyle.Horizontal;
            appearance4.ForeColor = SystemColors.GrayText;
            this.ultraGrid1.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.ultraGrid1.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraGrid1.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = SystemColors.Window;
            appearance5.ForeColor = SystemColors.ControlText;
            this.ultraGrid1.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = SystemColors.Highlight;
            appearance6.ForeColor = SystemColors.HighlightText;
            this.ultraGrid1.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.ultraGrid1.DisplayLayout.Override.AllowColSizing = AllowColSizing.Free;
            this.ultraGrid1.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.Dotted;
            this.ultraGrid1.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.Dotted;
            appearance7.BackColor = SystemColors.Window;
            appearance7.BackGradientStyle = GradientStyle.HorizontalBump;
            appearance7.BackHatchStyle = BackHatchStyle.DiagonalCross;
            appearance7.BorderColor = Color.White;
            appearance7.BorderColor2 = Color.FromArgb(0xff, 0xff, 0xc0);
            appearance7.BorderColor3DBase = Color.FromArgb(0xff, 0xc0, 0xc0);
            appearance7.FontData.BoldAsString = "True";
            appearance7.FontData.Name = "Sylfaen";
            appearance7.FontData.SizeInPoints = 12f;
            this.ultraGrid1.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BackGradientStyle = GradientStyle.Horizontal;
            appearance8.BorderAlpha = Alpha.Transparent;
            appearance8.BorderColor3DBase = Color.Maroon;
            this.ultraGrid1.DisplayLayout.Override.CardCaptionAppearance = appearance8;
            appearance9.BorderColor = Color.Silver;
            appearance9.TextTrimming = TextTrimming.EllipsisCharacter;
            this.ultraGrid1.DisplayLayout.Override.CellAppearance = appearance9;
            this.ultraGrid1.DisplayLayout.Override.CellClickAction = CellClickAction.EditAndSelectText;
            this.ultraGrid1.DisplayLayout.Override.CellPadding = 0;
            this.ultraGrid1.DisplayLayout.Override.ColumnSizingArea = ColumnSizingArea.EntireColumn;
            appearance10.BackColor = SystemColors.Control;
            appearance10.BackColor2 = SystemColors.ControlDark;
            appearance10.BackGradientAlignment = GradientAlignment.Element;
            appearance10.BackGradientStyle = GradientStyle.Horizontal;
            appearance10.BorderColor = SystemColors.Window;
            this.ultraGrid1.DisplayLayout.Override.GroupByRowAppearance = appearance10;
            appearance11.TextHAlignAsString = "Left";
            this.ultraGrid1.DisplayLayout.Override.HeaderAppearance = appearance11;
            this.ultraGrid1.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
            this.ultraGrid1.DisplayLayout.Override.HeaderStyle = HeaderStyle.WindowsXPCommand;
            appearance12.BackColor = SystemColors.Window;
            appearance12.BorderColor = Color.Silver;
            this.ultraGrid1.DisplayLayout.Override.RowAppearance = appearance12;
            this.ultraGrid1.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
            this.ultraGrid1.DisplayLayout.Override.RowSizing = RowSizing.AutoFree;
            appearance13.BackColor = SystemColors.ControlLight;
            this.ultraGrid1.DisplayLayout.Override.TemplateAddRowAppearance = appearance13;
            this.ultraGrid1.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
            this.ultraGrid1.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            this.ultraGrid1.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
            this.ultraGrid1.Location = new Point(8, 0x97);
            this.ultraGrid1.Name = "ultraGrid1";
            this.ultraGrid1.Size = new Size(0x410, 0x16b);
            this.ultraGrid1.TabIndex = 0;
            this.ultraGrid1.Text = "ultraGrid1";
            this.ultraGrid1.Visible = false;
            this.ultraGrid1.AfterCellUpdate += new CellEventHandler(this.ultraGrid1_AfterCellUpdate);
            this.ultraGrid1.InitializeLayout += new InitializeLayoutEventHandler(this.ultraGrid1_InitializeLayout);
            this.ultraGrid1.ClickCellButton += new CellEventHandler(this.ultraGrid1_ClickCellButton);
            this.ultraGrid1.ClickCell += new ClickCellEventHandler(this.ultraGrid1_ClickCell);
            this.ultraGrid1.Enter += new EventHandler(this.ultraGrid1_Enter);
            // 
            // textBox16
            // 
            this.textBox16.Font = new Font("Segoe UI", 11.25f, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, 0);
            this.textBox16.Location = new Point(0x17d, 0x130);
            this.textBox16.Name = "textBox16";
            this.textBox16.ReadOnly = true;
            this.textBox16.Size = new Size(0xa8, 0x1b);
            this.textBox16.TabIndex = 0x8a;
            this.textBox16.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = Color.Maroon;
            this.label4.Font = new Font("Algerian", 60f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label4.ForeColor = Color.White;
            this.label4.Location = new Point(12, 0x1a);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0xbc, 0x59);
            this.label4.TabIndex = 0x8b;
            this.label4.Text = "KOT";
            this.label4.Visible = false;
            // 
            // button1
            // 
            this.button1.Font = new Font("Microsoft Sans Serif", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.button1.Location = new Point(0x2a0, 0x107);
            this.button1.Name = "button1";
            this.button1.Size = new Size(0x9c, 0xbd);
            this.button1.TabIndex = 0x8d;
            this.button1.Text = "PARCEL";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Font = new Font("Microsoft Sans Serif", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.button2.Location = new Point(0x2bd, 0x13f);
            this.button2.Name = "button2";
            this.button2.Size = new Size(0x95, 0x2b);
            this.button2.TabIndex = 0x8e;
            this.button2.Text = "Add TABLE";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Visible = false;
            // 
            // textBox1
            // 
            this.textBox1.Font = new Font("Microsoft Sans Serif", 26.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.textBox1.Location = new Point(0x2bd, 0x10d);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(0x95, 0x2f);
            this.textBox1.TabIndex = 0x8f;
            this.textBox1.Visible = false;
            // 
            // button7
            // 
            this.button7.BackColor = Color.Navy;
            this.button7.Font = new Font("Cambria", 14.25f, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, 0);
            this.button7.ForeColor = SystemColors.Control;
            this.button7.Location = new Point(0x46c, 600);
            this.button7.Name = "button7";
            this.button7.Size = new Size(220, 50);
            this.button7.TabIndex = 0x93;
            this.button7.Text = "CLOSE ALL";
            this.button7.UseVisualStyleBackColor = false;
            this.button7.Click += new EventHandler(this.button7_Click);
            // 
            // button10
            // 
            this.button10.BackColor = Color.LightSeaGreen;
            this.button10.Font = new Font("Cambria", 14.25f, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, 0);
            this.button10.ForeColor = SystemColors.Control;
            this.button10.Location = new Point(0x46e, 0x124);
            this.button10.Name = "button10";
            this.button10.Size = new Size(220, 50);
            this.button10.TabIndex = 0x94;
            this.button10.Text = "EMPLOYEE INFO";
            this.button10.UseVisualStyleBackColor = false;
            this.button10.Click += new EventHandler(this.button10_Click);
            // 
            // button4
            // 
            this.button4.BackColor = Color.RoyalBlue;
            this.button4.Font = new Font("Cambria", 14.25f, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, 0);
            this.button4.ForeColor = SystemColors.Control;
            this.button4.Location = new Point(0x46e, 0x16f);
            this.button4.Name = "button4";
            this.button4.Size = new Size(220, 50);
            this.button4.TabIndex = 0x91;
            this.button4.Text = "STOCK";
            this.button4.UseVisualStyleBackColor = false;
            this.button4.Click += new EventHandler(this.button4_Click);
            // 
            // button6
            // 
            this.button6.BackColor = Color.DarkSlateBlue;
            this.button6.Font = new Font("Cambria", 14.25f, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, 0);
            this.button6.ForeColor = SystemColors.Control;
            this.button6.Location = new Point(0x46e, 0x1be);
            this.button6.Name = "button6";
            this.button6.Size = new Size(220, 50);
            this.button6.TabIndex = 0x92;
            this.button6.Text = "REPORTS";
            this.button6.UseVisualStyleBackColor = false;
            this.button6.Click += new EventHandler(this.button6_Click);
            // 
            // button5
            // 
            this.button5.BackColor = Color.DarkMagenta;
            this.button5.Font = new Font("Cambria", 14.25f, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, 0);
            this.button5.ForeColor = SystemColors.Control;
            this.button5.Location = new Point(0x46e, 0xdb);
            this.button5.Name = "button5";
            this.button5.Size = new Size(220, 50);
            this.button5.TabIndex = 0x90;
            this.button5.Text = "BILLING";
            this.button5.UseVisualStyleBackColor = false;
            this.button5.Click += new EventHandler(this.button5_Click);
            // 
            // button3
            // 
            this.button3.BackColor = Color.Gray;
            this.button3.Font = new Font("Cambria", 14.25f, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, 0);
            this.button3.ForeColor = SystemColors.Control;
            this.button3.Location = new Point(0x342, 0xea);
            this.button3.Name = "button3";
            this.button3.Size = new Size(220, 0x3a);
            this.button3.TabIndex = 0x95;
            this.button3.Text = "PARCEL";
            this.button3.UseVisualStyleBackColor = false;
            this.button3.Visible = false;
            this.button3.Click += new EventHandler(this.button3_Click);
            // 
            // ultraGrid2
            // 
            appearance14.BackColor = SystemColors.Window;
            appearance14.BorderColor = Color.SaddleBrown;
            this.ultraGrid2.DisplayLayout.Appearance = appearance14;
            band2.CardView = true;
            this.ultraGrid2.DisplayLayout.BandsSerializer.Add(band2);
            this.ultraGrid2.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
            this.ultraGrid2.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            appearance15.BackColor = SystemColors.ActiveBorder;
            appearance15.BackColor2 = SystemColors.ControlDark;
            appearance15.BackGradientStyle = GradientStyle.Vertical;
            appearance15.BorderColor = SystemColors.Window;
            this.ultraGrid2.DisplayLayout.GroupByBox.Appearance = appearance15;
            appearance16.ForeColor = SystemColors.GrayText;
            this.ultraGrid2.DisplayLayout.GroupByBox.BandLabelAppearance = appearance16;
            this.ultraGrid2.DisplayLayout.GroupByBox.BorderStyle = UIElementBorderStyle.Solid;
            this.ultraGrid2.DisplayLayout.GroupByBox.Hidden = true;
            appearance17.BackColor = SystemColors.ControlLightLight;
            appearance17.BackColor2 = SystemColors.Control;
            appearance17.BackGradientStyle = GradientStyle.Horizontal;
            appearance17.ForeColor = SystemColors.GrayText;
            this.ultraGrid2.DisplayLayout.GroupByBox.PromptAppearance = appearance17;
            this.ultraGrid2.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraGrid2.DisplayLayout.MaxRowScrollRegions = 1;
            appearance18.BackColor = SystemColors.Window;
            appearance18.ForeColor = SystemColors.ControlText;
            this.ultraGrid2.DisplayLayout.Override.ActiveCellAppearance = appearance18;
            appearance19.BackColor = SystemColors.Highlight;
            appearance19.ForeColor = SystemColors.HighlightText;
            this.ultraGrid2.DisplayLayout.Override.ActiveRowAppearance = appearance19;
            this.ultraGrid2.DisplayLayout.Override.AllowColSizing = AllowColSizing.Free;
            this.ultraGrid2.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.Dotted;
            this.ultraGrid2.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.Dotted;
            appearance20.BackColor = SystemColors.Window;
            appearance20.BackGradientStyle = GradientStyle.HorizontalBump;
            appearance20.BackHatchStyle = BackHatchStyle.DiagonalCross;
            appearance20.BorderColor = Color.White;
            appearance20.BorderColor2 = Color.FromArgb(0xff, 0xff, 0xc0);
            appearance20.BorderColor3DBase = Color.FromArgb(0xff, 0xc0, 0xc0);
            appearance20.FontData.BoldAsString = "True";
            appearance20.FontData.Name = "Sylfaen";
            appearance20.FontData.SizeInPoints = 12f;
            this.ultraGrid2.DisplayLayout.Override.CardAreaAppearance = appearance20;
            appearance21.BackGradientStyle = GradientStyle.Horizontal;
            appearance21.BorderAlpha = Alpha.Transparent;
            appearance21.BorderColor3DBase = Color.Maroon;
            this.ultraGrid2.DisplayLayout.Override.CardCaptionAppearance = appearance21;
            appearance22.BorderColor = Color.Silver;
            appearance22.TextTrimming = TextTrimming.EllipsisCharacter;
            this.ultraGrid2.DisplayLayout.Override.CellAppearance = appearance22;
            this.ultraGrid2.DisplayLayout.Override.CellClickAction = CellClickAction.EditAndSelectText;
            this.ultraGrid2.DisplayLayout.Override.CellPadding = 0;
            this.ultraGrid2.DisplayLayout.Override.ColumnSizingArea = ColumnSizingArea.EntireColumn;
            appearance23.BackColor = SystemColors.Control;
            appearance23.BackColor2 = SystemColors.ControlDark;
            appearance23.BackGradientAlignment = GradientAlignment.Element;
            appearance23.BackGradientStyle = GradientStyle.Horizontal;
            appearance23.BorderColor = SystemColors.Window;
            this.ultraGrid2.DisplayLayout.Override.GroupByRowAppearance = appearance23;
            appearance24.TextHAlignAsString = "Left";
            this.ultraGrid2.DisplayLayout.Override.HeaderAppearance = appearance24;
            this.ultraGrid2.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
            this.ultraGrid2.DisplayLayout.Override.HeaderStyle = HeaderStyle.WindowsXPCommand;
            appearance25.BackColor = SystemColors.Window;
            appearance25.BorderColor = Color.Silver;
            this.ultraGrid2.DisplayLayout.Override.RowAppearance = appearance25;
            this.ultraGrid2.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
            this.ultraGrid2.DisplayLayout.Override.RowSizing = RowSizing.AutoFree;
            appearance26.BackColor = SystemColors.ControlLight;
            this.ultraGrid2.DisplayLayout.Override.TemplateAddRowAppearance = appearance26;
            this.ultraGrid2.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
            this.ultraGrid2.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            this.ultraGrid2.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
            this.ultraGrid2.Location = new Point(12, 0x1bf);
            this.ultraGrid2.Name = "ultraGrid2";
            this.ultraGrid2.Size = new Size(0x410, 0xa5);
            this.ultraGrid2.TabIndex = 150;
            this.ultraGrid2.Text = "ultraGrid2";
            this.ultraGrid2.Visible = false;
            this.ultraGrid2.AfterCellUpdate += new CellEventHandler(this.ultraGrid2_AfterCellUpdate);
            this.ultraGrid2.InitializeLayout += new InitializeLayoutEventHandler(this.ultraGrid2_InitializeLayout);
            this.ultraGrid2.ClickCell += new ClickCellEventHandler(this.ultraGrid2_ClickCell);
            // 
            // button8
            // 
            this.button8.BackColor = Color.Green;
            this.button8.Enabled = false;
            this.button8.Font = new Font("Cambria", 14.25f, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, 0);
            this.button8.ForeColor = SystemColors.Control;
            this.button8.Location = new Point(0x49e, 0x26a);
            this.button8.Name = "button8";
            this.button8.Size = new Size(0x83, 0x17);
            this.button8.TabIndex = 0x97;
            this.button8.Text = "ADD TABLE";
            this.button8.UseVisualStyleBackColor = false;
            this.button8.Click += new EventHandler(this.button8_Click);
            // 
            // uTextE1
            // 
            this.uTextE1.CharacterCasing = CharacterCasing.Upper;
            this.uTextE1.Enabled = false;
            this.uTextE1.Font = new Font("Microsoft Sans Serif", 14.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.uTextE1.Location = new Point(0x150, 0x151);
            this.uTextE1.Name = "uTextE1";
            this.uTextE1.Size = new Size(0x79, 0x1f);
            this.uTextE1.TabIndex = 0x98;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.OldLace;
            this.label1.Font = new Font("Algerian", 60f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label1.ForeColor = Color.Green;
            this.label1.Location = new Point(0x44d, 0x1a);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0, 0x59);
            this.label1.TabIndex = 0x9c;
            // 
            // ultraGauge1
            // 
            this.ultraGauge1.BackColor = Color.DarkRed;
            this.ultraGauge1.ForeColor = SystemColors.ControlLightLight;
            multiStopRadialGradientBrushElement.CenterPoint = (PointF)resources.GetObject("multiStopRadialGradientBrushElement3.CenterPoint");
            stop.Color = Color.FromArgb(0xa1, 0xa1, 0xa1);
            stop2.Color = Color.FromArgb(0x60, 0x60, 0x60);
            stop2.Stop = 0.4758621f;
            stop3.Color = Color.FromArgb(0x59, 0x59, 0x59);
            stop3.Stop = 1f;
            multiStopRadialGradientBrushElement.ColorStops.Add(stop);
            multiStopRadialGradientBrushElement.ColorStops.Add(stop2);
            multiStopRadialGradientBrushElement.ColorStops.Add(stop3);
            multiStopRadialGradientBrushElement.FocusScales = (PointF)resources.GetObject("multiStopRadialGradientBrushElement3.FocusScales");
            element.Color = Color.Teal;
            element.RelativeBounds = new Rectangle(4, 4, 0x5d, 0x5d);
            element.RelativeBoundsMeasure = Infragistics.UltraGauge.Resources.Measure.Percent;
            element2.CenterPoint = (PointF)resources.GetObject("multiStopRadialGradientBrushElement4.CenterPoint");
            stop4.Color = Color.Transparent;
            stop5.Color = Color.FromArgb(0x8d, 0x8d, 0x8d);
            stop5.Stop = 0.06206897f;
            stop6.Color = Color.FromArgb(0x52, 0x52, 0x52);
            stop6.Stop = 0.07586207f;
            stop7.Color = Color.FromArgb(0x2d, 0x2d, 0x2d);
            stop7.Stop = 0.1448276f;
            stop8.Color = Color.FromArgb(30, 30, 30);
            stop8.Stop = 0.2448276f;
            stop9.Color = Color.FromArgb(60, 60, 60);
            stop9.Stop = 1f;
            element2.ColorStops.Add(stop4);
            element2.ColorStops.Add(stop5);
            element2.ColorStops.Add(stop6);
            element2.ColorStops.Add(stop7);
            element2.ColorStops.Add(stop8);
            element2.ColorStops.Add(stop9);
            element2.FocusScales = (PointF)resources.GetObject("multiStopRadialGradientBrushElement4.FocusScales");
            element2.RelativeBounds = new Rectangle(4, 4, 0x5d, 0x5d);
            element2.RelativeBoundsMeasure = Infragistics.UltraGauge.Resources.Measure.Percent;
            group.BrushElements.Add(multiStopRadialGradientBrushElement);
            group.BrushElements.Add(element);
            group.BrushElements.Add(element2);
            gauge.Dial.BrushElements.Add(group);
            element3.Color = Color.Silver;
            gauge.Dial.StrokeElement.BrushElements.Add(element3);
            axis.EndValue = 12.0;
            scale.Axes.Add(axis);
            scale.EndAngle = 630.0;
            scale.Key = "hour";
            element4.Color = Color.FromArgb(0xbd, 0xbd, 0xbd);
            scale.Labels.BrushElements.Add(element4);
            scale.Labels.Extent = 60.0;
            scale.Labels.Font = new Font("Trebuchet MS", 16f, FontStyle.Bold, GraphicsUnit.Pixel);
            scale.Labels.Orientation = Infragistics.UltraGauge.Resources.RadialLabelOrientation.Horizontal;
            scale.Labels.PostInitial = 1.0;
            scale.Labels.SpanMaximum = 18.0;
            element5.Color = Color.FromArgb(0xbd, 0xbd, 0xbd);
            scale.MajorTickmarks.BrushElements.Add(element5);
            scale.MajorTickmarks.EndExtent = 80.0;
            scale.MajorTickmarks.EndWidth = 3;
            scale.MajorTickmarks.StartExtent = 72.0;
            scale.MajorTickmarks.StartWidth = 3;
            needle.AllowDrag = true;
            element6.Color = Color.White;
            needle.BrushElements.Add(element6);
            needle.EndExtent = 40.0;
            needle.EndWidth = 2.0;
            needle.Key = "hour";
            needle.MidExtent = 0.0;
            needle.MidWidth = 2.0;
            needle.StartWidth = 2.0;
            needle.Value = 1.0;
            needle.WidthMeasure = Infragistics.UltraGauge.Resources.Measure.Percent;
            scale.Markers.Add(needle);
            element7.Color = Color.FromArgb(0xe1, 0xe1, 0xe1);
            scale.MinorTickmarks.BrushElements.Add(element7);
            scale.MinorTickmarks.EndExtent = 80.0;
            scale.MinorTickmarks.EndWidth = 1;
            scale.MinorTickmarks.Frequency = 0.2;
            scale.MinorTickmarks.StartExtent = 77.0;
            element8.Color = Color.FromArgb(240, 240, 240);
            scale.MinorTickmarks.StrokeElement.BrushElements.Add(element8);
            scale.StartAngle = 270.0;
            axis2.EndValue = 60.0;
            scale2.Axes.Add(axis2);
            scale2.EndAngle = 630.0;
            scale2.Key = "minute";
            needle2.AllowDrag = true;
            element9.Color = Color.White;
            needle2.BrushElements.Add(element9);
            needle2.EndExtent = 60.0;
            needle2.EndWidth = 2.0;
            needle2.Key = "minute";
            needle2.MidExtent = 0.0;
            needle2.MidWidth = 2.0;
            needle2.StartWidth = 2.0;
            needle2.Value = 10.0;
            needle2.WidthMeasure = Infragistics.UltraGauge.Resources.Measure.Percent;
            scale2.Markers.Add(needle2);
            scale2.StartAngle = 270.0;
            axis3.EndValue = 60.0;
            scale3.Axes.Add(axis3);
            scale3.EndAngle = 630.0;
            scale3.Key = "second";
            needle3.AllowDrag = true;
            element10.EndColor = Color.FromArgb(0x40, 0x40, 0x40);
            element10.GradientStyle = Infragistics.UltraGauge.Resources.Gradient.Vertical;
            element10.StartColor = Color.Gainsboro;
            needle3.Anchor.BrushElements.Add(element10);
            needle3.Anchor.Radius = 6.0;
            needle3.Anchor.RadiusMeasure = Infragistics.UltraGauge.Resources.Measure.Percent;
            element11.CenterColor = Color.WhiteSmoke;
            element11.CenterPoint = (PointF)resources.GetObject("radialGradientBrushElement2.CenterPoint");
            element11.FocusScales = (PointF)resources.GetObject("radialGradientBrushElement2.FocusScales");
            element11.SurroundColor = Color.Gray;
            needle3.Anchor.StrokeElement.BrushElements.Add(element11);
            needle3.Anchor.StrokeElement.Thickness = 2.0;
            element12.Color = Color.White;
            needle3.BrushElements.Add(element12);
            needle3.EndExtent = 70.0;
            needle3.EndWidth = 1.0;
            needle3.Key = "second";
            needle3.MidExtent = 0.0;
            needle3.MidWidth = 1.0;
            needle3.StartExtent = -15.0;
            needle3.StartWidth = 1.0;
            needle3.StrokeElement.Thickness = 0.0;
            needle3.Value = 20.0;
            needle3.WidthMeasure = Infragistics.UltraGauge.Resources.Measure.Percent;
            scale3.Markers.Add(needle3);
            scale3.StartAngle = 270.0;
            gauge.Scales.Add(scale);
            gauge.Scales.Add(scale2);
            gauge.Scales.Add(scale3);
            this.ultraGauge1.Gauges.Add(gauge);
            this.ultraGauge1.Location = new Point(0x442, 0x15);
            this.ultraGauge1.Name = "ultraGauge1";
            this.ultraGauge1.Size = new Size(0x73, 70);
            this.ultraGauge1.TabIndex = 0x9e;
            this.ultraGauge1.Visible = false;
            // 
            // button9
            // 
            this.button9.BackColor = Color.SaddleBrown;
            this.button9.Font = new Font("Cambria", 14.25f, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, 0);
            this.button9.ForeColor = SystemColors.Control;
            this.button9.Location = new Point(0x46b, 0x206);
            this.button9.Name = "button9";
            this.button9.Size = new Size(220, 50);
            this.button9.TabIndex = 0x9f;
            this.button9.Text = "DASHBOARD";
            this.button9.UseVisualStyleBackColor = false;
            this.button9.Click += new EventHandler(this.button9_Click);
            // 
            // KOT1_Fill_Panel
            // 
            appearance27.BackColor = Color.FromArgb(0x2b, 0xc0, 0xe4);
            appearance27.BackColor2 = Color.FromArgb(0xea, 0xec, 0xc6);
            appearance27.BackGradientStyle = GradientStyle.Horizontal;
            this.KOT1_Fill_Panel.Appearance = appearance27;
            // 
            // KOT1_Fill_Panel.ClientArea
            // 
            this.KOT1_Fill_Panel.ClientArea.Controls.Add(this.pictureBox1);
            this.KOT1_Fill_Panel.ClientArea.Controls.Add(this.textBox2);
            this.KOT1_Fill_Panel.ClientArea.Controls.Add(this.ultraCalculator1);
            this.KOT1_Fill_Panel.ClientArea.Controls.Add(this.label5);
            this.KOT1_Fill_Panel.ClientArea.Controls.Add(this.label6);
            this.KOT1_Fill_Panel.ClientArea.Controls.Add(this.button9);
            this.KOT1_Fill_Panel.ClientArea.Controls.Add(this.ultraGauge1);
            this.KOT1_Fill_Panel.ClientArea.Controls.Add(this.label1);
            this.KOT1_Fill_Panel.ClientArea.Controls.Add(this.button3);
            this.KOT1_Fill_Panel.ClientArea.Controls.Add(this.button7);
            this.KOT1_Fill_Panel.ClientArea.Controls.Add(this.button10);
            this.KOT1_Fill_Panel.ClientArea.Controls.Add(this.button4);
            this.KOT1_Fill_Panel.ClientArea.Controls.Add(this.button6);
            this.KOT1_Fill_Panel.ClientArea.Controls.Add(this.button5);
            this.KOT1_Fill_Panel.ClientArea.Controls.Add(this.textBox1);
            this.KOT1_Fill_Panel.ClientArea.Controls.Add(this.button2);
            this.KOT1_Fill_Panel.ClientArea.Controls.Add(this.button1);
            this.KOT1_Fill_Panel.ClientArea.Controls.Add(this.label4);
            this.KOT1_Fill_Panel.ClientArea.Controls.Add(this.textBox16);
            this.KOT1_Fill_Panel.ClientArea.Controls.Add(this.ultraGrid2);
            this.KOT1_Fill_Panel.ClientArea.Controls.Add(this.ultraGrid1);
            this.KOT1_Fill_Panel.ClientArea.Controls.Add(this.label10);
            this.KOT1_Fill_Panel.ClientArea.Controls.Add(this.uTextE1);
            this.KOT1_Fill_Panel.ClientArea.Controls.Add(this.button8);
            this.KOT1_Fill_Panel.Cursor = Cursors.Default;
            this.KOT1_Fill_Panel.Location = new Point(0, 0);
            this.KOT1_Fill_Panel.Name = "KOT1_Fill_Panel";
            this.KOT1_Fill_Panel.Size = new Size(0x55a, 0x2ac);
            this.KOT1_Fill_Panel.TabIndex = 0;
            this.KOT1_Fill_Panel.PaintClient += new PaintEventHandler(this.KOT1_Fill_Panel_PaintClient);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = (Image)resources.GetObject("pictureBox1.Image");
            this.pictureBox1.Location = new Point(3, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(0x467, 0x2a9);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 0xb6;
            this.pictureBox1.TabStop = false;
            // 
            // textBox2
            // 
            this.textBox2.BackColor = Color.Peru;
            this.textBox2.BorderStyle = BorderStyle.None;
            this.textBox2.Font = new Font("Times New Roman", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.textBox2.Location = new Point(0x54c, 4);
            this.textBox2.Multiline = true;
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            this.textBox2.Size = new Size(10, 680);
            this.textBox2.TabIndex = 0xb8;
            // 
            // ultraCalculator1
            // 
            appearance28.BackColor = Color.Linen;
            appearance28.BackColor2 = Color.Gainsboro;
            appearance28.BackHatchStyle = BackHatchStyle.Percent10;
            appearance28.BorderColor = Color.SaddleBrown;
            appearance28.BorderColor2 = Color.FromArgb(0x80, 0x40, 0);
            appearance28.BorderColor3DBase = Color.SaddleBrown;
            appearance28.ForeColor = Color.Black;
            appearance28.ForeColorDisabled = Color.Red;
            appearance28.TextHAlignAsString = "Left";
            this.ultraCalculator1.Appearance = appearance28;
            this.ultraCalculator1.BackColor = Color.Linen;
            appearance29.BackColor = Color.FromArgb(0x40, 0x40, 0x40);
            appearance29.BackColor2 = Color.Gray;
            appearance29.BackGradientStyle = GradientStyle.Circular;
            appearance29.FontData.BoldAsString = "True";
            appearance29.ForeColor = Color.White;
            this.ultraCalculator1.ButtonAppearance = appearance29;
            appearance30.BackColor = Color.FromArgb(0xe0, 0xe0, 0xe0);
            appearance30.BackColor2 = Color.White;
            appearance30.BackGradientStyle = GradientStyle.Circular;
            appearance30.ForeColor = Color.Black;
            this.ultraCalculator1.ButtonHotTrackingAppearance = appearance30;
            appearance31.FontData.SizeInPoints = 15f;
            this.ultraCalculator1.EditAppearance = appearance31;
            this.ultraCalculator1.Location = new Point(0x46b, 3);
            this.ultraCalculator1.Name = "ultraCalculator1";
            this.ultraCalculator1.ShowMemoryButtons = false;
            this.ultraCalculator1.Size = new Size(0xdb, 0xc6);
            this.ultraCalculator1.TabIndex = 0xb5;
            this.ultraCalculator1.Text = "0.";
            this.ultraCalculator1.UseAppStyling = false;
            this.ultraCalculator1.UseOsThemes = DefaultableBoolean.False;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = Color.Transparent;
            this.label5.Font = new Font("Corbel", 18f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label5.ForeColor = Color.DarkMagenta;
            this.label5.Location = new Point(0x221, 0x33);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0xa3, 0x1d);
            this.label5.TabIndex = 180;
            this.label5.Text = "Sample Town\r\n";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = Color.Transparent;
            this.label6.Font = new Font("Corbel", 27.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label6.ForeColor = Color.DarkMagenta;
            this.label6.Location = new Point(380, 9);
            this.label6.Name = "label6";
            this.label6.Size = new Size(0x22c, 0x2d);
            this.label6.TabIndex = 0xb3;
            this.label6.Text = "Sample Bakery && Cafe";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = Color.Navy;
            this.label10.Font = new Font("Corbel", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label10.ForeColor = Color.White;
            this.label10.Location = new Point(0x14c, 0x138);
            this.label10.Name = "label10";
            this.label10.Size = new Size(0x58, 0x13);
            this.label10.TabIndex = 0xae;
            this.label10.Text = "TABLE NO.";
            // 
            // ultraPanel1
            // 
            appearance32.BackColor = Color.FromArgb(0x2b, 0xc0, 0xe4);
            appearance32.BackColor2 = Color.FromArgb(0xea, 0xec, 0xc6);
            appearance32.BackGradientStyle = GradientStyle.Horizontal;
            this.ultraPanel1.Appearance = appearance32;
            this.ultraPanel1.Dock = DockStyle.Fill;
            this.ultraPanel1.Location = new Point(0, 0);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new Size(0x55a, 0x2de);
            this.ultraPanel1.TabIndex = 1;
            // 
            // KOT1
            // 
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.AntiqueWhite;
            base.ClientSize = new Size(0x55a, 0x2de);
            base.Controls.Add(this.KOT1_Fill_Panel);
            base.Controls.Add(this.ultraPanel1);
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            base.Name = "KOT1";
            this.Text = "Pi-POS";
            base.FormClosing += new FormClosingEventHandler(this.KOT1_FormClosing);
            base.FormClosed += new FormClosedEventHandler(this.KOT1_FormClosed);
            base.Load += new EventHandler(this.KOT1_Load);
            ((System.ComponentModel.ISupportInitialize)this.ultraGrid1).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.ultraGrid2).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.uTextE1).EndInit();
            this.KOT1_Fill_Panel.ClientArea.ResumeLayout(false);
            this.KOT1_Fill_Panel.ClientArea.PerformLayout();
            this.KOT1_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.pictureBox1).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.ultraCalculator1).EndInit();
            this.ultraPanel1.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Closing the main screen ends the whole application.
        /// </summary>
        private void KOT1_FormClosed(object sender, FormClosedEventArgs e)
        {
            Application.Exit();
        }

        private void KOT1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Blocks the UI thread for half a second before the connection is closed.
            Thread.Sleep(500);
            this.c1.close();
        }

        private void KOT1_Fill_Panel_PaintClient(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// tableList must be built before readKot, which walks its rows and writes into the
        /// ultraGrid1 row with the same index.
        /// </summary>
        private void KOT1_Load(object sender, EventArgs e)
        {
            this.c1.open();
            this.dtableultragrid1();
            this.readKot();
            this.readKot2();
            this.c1.close();
        }

        private void readKot()
        {
            // Every refresh deletes all rows dated before today, so earlier days' open tables are
            // gone.
            string str = "delete FROM tables WHERE DATE(Date1) < '" + DateTime.Now.Date.ToString("yyyy-MM-dd") + "' ";
            this.c1.idu(str);
            DataTable table = new DataTable();
            string[] strArray = new string[this.tableList.Rows.Count];
            for (int i = 0; i < this.tableList.Rows.Count; i++)
            {
                strArray[i] = this.tableList.Rows[i][0].ToString();
                table.Columns.Clear();
                table.Rows.Clear();
                // A null card would make card!='1' null and drop the row, so isnull(card) keeps
                // rows with no card.
                string sql = "select distinct Kotno from tables where Tableno='" + strArray[i] + "' and Date1='" + DateTime.Now.Date.ToString("yyyy-MM-dd") + "' and (card!='1' or isnull(card))";
                table = this.c1.select(sql);
                string[] strArray2 = new string[table.Rows.Count];
                for (int j = 0; j < table.Rows.Count; j++)
                {
                    strArray2[j] = table.Rows[j][0].ToString();
                    // textBox16 is a scratch buffer for the comma list, for example KOTs 12 and 15
                    // give 12,15. It is emptied at the end of each table, and readKot2 uses it the
                    // same way.
                    this.textBox16.Text = this.textBox16.Text + strArray2[j] + ",";
                }
                string text = this.textBox16.Text;
                // Drops the trailing comma. With no KOTs the text stays empty.
                if (text.Length > 1)
                {
                    text = text.Substring(0, text.Length - 1);
                }
                this.textBox16.Text = text;
                // An empty Kot cell is painted PaleGreen.
                if (text == "")
                {
                    this.ultraGrid1.Rows[i].Cells["Kot"].Value = this.textBox16.Text;
                    this.ultraGrid1.Rows[i].Cells["Kot"].Appearance.BackColor = Color.PaleGreen;
                }
                else
                {
                    this.ultraGrid1.Rows[i].Cells["Kot"].Value = this.textBox16.Text;
                }
                this.textBox16.Text = "";
            }
        }

        private void readKot2()
        {
            string str = "delete FROM tables WHERE DATE(Date1) < '" + DateTime.Now.Date.ToString("yyyy-MM-dd") + "' ";
            this.c1.idu(str);
            // Tableno ordering is by text, so Z10 sorts before Z2. LIKE 'Z%' guarantees at least
            // one character, so Substring(1) below never fails; a table named just Z shows as
            // empty.
            string sql = "select distinct(Tableno) as No FROM tables WHERE DATE(Date1) = '" + DateTime.Now.Date.ToString("yyyy-MM-dd") + "' and (card!='1' or isnull(card)) and Tableno like 'Z%' order by  Tableno";
            DataTable table = new DataTable();
            table.Columns.AddRange(new DataColumn[] { new DataColumn("No", typeof(string)), new DataColumn("Kot", typeof(string)) });
            DataTable tables = this.c1.select(sql);
            for (int i = 0; i < tables.Rows.Count; i++)
            {
                table.Rows.Add(new object[] { tables.Rows[i][0].ToString().Substring(1) });
            }
            // The grid is bound only when at least one row exists, which
            // ultraGrid2_InitializeLayout relies on for Rows[0]. The column style is set after
            // binding because Bands[0] has its columns only then.
            if (tables.Rows.Count > 0)
            {
                this.ultraGrid2.DataSource = table;
                this.ultraGrid2.DisplayLayout.Bands[0].Columns[0].Style = ColumnStyle.Button;
                DataTable kots = new DataTable();
                string[] strArray = new string[tables.Rows.Count];
                for (int j = 0; j < tables.Rows.Count; j++)
                {
                    // Uses the stored name with the Z prefix; only the displayed copy is stripped.
                    // Grid row j comes from query row j, so both loops must keep the same order.
                    strArray[j] = tables.Rows[j][0].ToString();
                    kots.Columns.Clear();
                    kots.Rows.Clear();
                    string sql2 = "select distinct Kotno from tables where Tableno='" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(strArray[j]) + "' and Date1='" + DateTime.Now.Date.ToString("yyyy-MM-dd") + "' and (card!='1' or isnull(card))";
                    kots = this.c1.select(sql2);
                    string[] strArray2 = new string[kots.Rows.Count];
                    for (int k = 0; k < kots.Rows.Count; k++)
                    {
                        strArray2[k] = kots.Rows[k][0].ToString();
                        this.textBox16.Text = this.textBox16.Text + strArray2[k] + ",";
                    }
                    string text = this.textBox16.Text;
                    if (text.Length > 1)
                    {
                        text = text.Substring(0, text.Length - 1);
                    }
                    this.textBox16.Text = text;
                    this.ultraGrid2.Rows[j].Cells["Kot"].Value = this.textBox16.Text;
                    if (text == "")
                    {
                        this.ultraGrid2.Rows[j].Cells["Kot"].Appearance.BackColor = Color.PaleGreen;
                    }
                    this.textBox16.Text = "";
                }
            }
            else
            {
                this.ultraGrid2.DataSource = null;
            }
        }

        /// <summary>
        /// Cells[1] is Kot. Any non-empty value turns it Tomato.
        /// </summary>
        private void ultraGrid1_AfterCellUpdate(object sender, CellEventArgs e)
        {
            int index = e.Cell.Row.Index;
            if (e.Cell.Value.ToString() != "")
            {
                this.ultraGrid1.DisplayLayout.Rows[index].Cells[1].Appearance.BackColor = Color.Tomato;
            }
        }

        /// <summary>
        /// Cells[0] is the hidden No column, so a click anywhere on the card opens that table.
        /// kotnos carries the comma list. An existing billing is closed only when exactly one is
        /// open. The closing handler then refreshes both grids.
        /// </summary>
        private void ultraGrid1_ClickCell(object sender, ClickCellEventArgs e)
        {
            billing.parcel = 0;
            int index = e.Cell.Row.Index;
            billing.tableno = this.ultraGrid1.Rows[index].Cells[0].Value.ToString();
            billing.tableIndex = index;
            billing.kotnos = this.ultraGrid1.Rows[index].Cells["Kot"].Value.ToString();
            billing.idp = 0;
            if (Application.OpenForms.OfType<billing>().Count() == 1)
            {
                Application.OpenForms.OfType<billing>().First().Close();
            }
            billing child = new billing();
            child.FormClosing += new FormClosingEventHandler(this.billing_FormClosing);
            child.StartPosition = FormStartPosition.CenterScreen;
            child.Show();
            if (!child.Modal)
            {
                child.FormBorderStyle = FormBorderStyle.Fixed3D;
                child.TopLevel = false;
                base.Controls.Add(child);
            }
            child.BringToFront();
        }

        /// <summary>
        /// Unlike a cell click, this opens a separate top-level billing. No existing one is closed,
        /// and no refresh handler is attached.
        /// </summary>
        private void ultraGrid1_ClickCellButton(object sender, CellEventArgs e)
        {
            billing.parcel = 0;
            billing.tableno = e.Cell.Value.ToString();
            int num = e.Cell.Row.Index;
            billing.tableIndex = num;
            billing.kotnos = this.ultraGrid1.Rows[num].Cells["Kot"].Value.ToString();
            billing.idp = 0;
            new billing().Show();
        }

        private void ultraGrid1_Enter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Rows[0] is safe here because tableList always has twelve rows when it is bound. Several
        /// settings are assigned twice, and the later value wins: AutoFit ends true, RowSizing ends
        /// Free, and RowLayoutStyle ends ColumnLayout.
        /// </summary>
        private void ultraGrid1_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            e.Layout.SelectionOverlayColor = SystemColors.Highlight;
            e.Layout.Bands[0].Override.SelectedAppearancesEnabled = DefaultableBoolean.False;
            e.Layout.Bands[0].Override.ActiveAppearancesEnabled = DefaultableBoolean.False;
            UltraGridLayout layout = e.Layout;
            layout.Override.CellMultiLine = DefaultableBoolean.True;
            layout.Bands[0].CardView = true;
            e.Layout.Bands[0].CardView = true;
            e.Layout.Bands[0].RowLayoutStyle = RowLayoutStyle.None;
            e.Layout.Bands[0].CardSettings.Style = CardStyle.Standard;
            UltraGridBand band = this.ultraGrid1.DisplayLayout.Bands[0];
            this.ultraGrid1.Rows[0].RowSpacingAfter = 10;
            this.ultraGrid1.Rows[0].RowSpacingBefore = 10;
            band.CardSettings.AutoFit = false;
            band.CardSettings.CaptionLines = 1;
            band.CardView = true;
            band.CardSettings.Style = CardStyle.Standard;
            band.CardSettings.CardScrollbars = CardScrollbars.None;
            // The card caption shows the table name from the hidden No column.
            band.CardSettings.CaptionField = "No";
            band.CardSettings.ShowCaption = true;
            band.CardSettings.LabelWidth = 1;
            band.CardSettings.AllowLabelSizing = true;
            band.CardSettings.Width = 100;
            band.CardSettings.AllowSizing = false;
            band.CardSettings.AutoFit = true;
            band.CardSettings.CaptionLines = 1;
            band.CardSettings.MaxCardAreaCols = 20;
            band.CardSettings.MaxCardAreaRows = 20;
            band.Override.CardSpacing = 5;
            band.Override.BorderStyleCardArea = UIElementBorderStyle.Rounded4Thick;
            band.Override.CellAppearance.BackColor = Color.PaleGreen;
            band.Override.CardAreaAppearance.BackColor = Color.White;
            band.Override.CardCaptionAppearance.BackColor = Color.White;
            band.Override.CardCaptionAppearance.ForeColor = Color.DarkBlue;
            band.Override.SelectedCardCaptionAppearance.BackColor = Color.WhiteSmoke;
            band.Override.SelectedCardCaptionAppearance.ForeColor = Color.DarkBlue;
            band.Override.ActiveCardCaptionAppearance.BackColor = Color.WhiteSmoke;
            band.Override.ActiveCardCaptionAppearance.ForeColor = Color.DarkBlue;
            band.Override.BorderStyleRow = UIElementBorderStyle.Rounded4Thick;
            band.Override.BorderStyleCell = UIElementBorderStyle.Rounded4Thick;
            band.Override.BorderStyleCardArea = UIElementBorderStyle.Rounded4Thick;
            band.Override.BorderStyleHeader = UIElementBorderStyle.Rounded4Thick;
            band.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;
            this.ultraGrid1.DisplayLayout.Bands[0].Override.AllowColSizing = AllowColSizing.Free;
            this.ultraGrid1.DisplayLayout.Override.RowSizing = RowSizing.AutoFree;
            this.ultraGrid1.DisplayLayout.Override.RowSizingArea = RowSizingArea.EntireRow;
            this.ultraGrid1.DisplayLayout.Bands[0].Override.RowSizing = RowSizing.AutoFree;
            this.ultraGrid1.DisplayLayout.Bands[0].Override.DefaultRowHeight = 500;
            this.ultraGrid1.DisplayLayout.Bands[0].Columns["No"].Hidden = true;
            this.ultraGrid1.DisplayLayout.Override.RowSizing = RowSizing.Free;
            this.ultraGrid1.DisplayLayout.Bands[0].Override.MinRowHeight = 10;
            this.ultraGrid1.DisplayLayout.Override.DefaultRowHeight = 20;
            band.CardView = true;
            band.RowLayoutStyle = RowLayoutStyle.ColumnLayout;
            band.Columns[0].RowLayoutColumnInfo.OriginX = 0;
            band.Columns[0].RowLayoutColumnInfo.OriginY = 0;
            band.Columns[0].RowLayoutColumnInfo.PreferredCellSize = new Size(0, 40);
            band.Columns[1].RowLayoutColumnInfo.OriginX = 0;
            band.Columns[1].RowLayoutColumnInfo.OriginY = 2;
            // Kot sits below the caption at OriginY 2, 90 high. NoEdit means the cell only takes
            // clicks.
            band.Columns[1].RowLayoutColumnInfo.PreferredCellSize = new Size(0, 90);
            this.ultraGrid1.DisplayLayout.Bands[0].Columns[1].CellActivation = Activation.NoEdit;
            this.ultraGrid1.DisplayLayout.Bands[0].Columns[1].CellAppearance.ForeColor = Color.DarkBlue;
            this.ultraGrid1.DisplayLayout.Bands[0].Columns[1].CellAppearance.FontData.Bold = DefaultableBoolean.True;
            this.ultraGrid1.DisplayLayout.Bands[0].Override.CellAppearance.FontData.SizeInPoints = 14f;
            this.ultraGrid1.DisplayLayout.Bands[0].Override.CellAppearance.FontData.Name = "Arial";
        }

        private void ultraGrid2_AfterCellUpdate(object sender, CellEventArgs e)
        {
            int index = e.Cell.Row.Index;
            if (e.Cell.Value.ToString() != "")
            {
                this.ultraGrid2.DisplayLayout.Rows[index].Cells[1].Appearance.BackColor = Color.Tomato;
            }
        }

        /// <summary>
        /// The displayed name has no prefix, so Z is added back to match the stored Tableno.
        /// </summary>
        private void ultraGrid2_ClickCell(object sender, ClickCellEventArgs e)
        {
            billing.parcel = 0;
            int index = e.Cell.Row.Index;
            billing.tableno = "Z" + this.ultraGrid2.Rows[index].Cells[0].Value.ToString();
            billing.tableIndex = index;
            billing.kotnos = this.ultraGrid2.Rows[index].Cells["Kot"].Value.ToString();
            billing.idp = 0;
            if (Application.OpenForms.OfType<billing>().Count() == 1)
            {
                Application.OpenForms.OfType<billing>().First().Close();
            }
            billing child = new billing();
            child.FormClosing += new FormClosingEventHandler(this.billing_FormClosing);
            child.StartPosition = FormStartPosition.CenterScreen;
            child.Show();
            if (!child.Modal)
            {
                child.FormBorderStyle = FormBorderStyle.Fixed3D;
                child.TopLevel = false;
                base.Controls.Add(child);
            }
            child.BringToFront();
        }

        /// <summary>
        /// Same layout as ultraGrid1 with smaller cards: AutoFit stays false, at most 10 by 10
        /// cards, and a 60-high Kot cell.
        /// </summary>
        private void ultraGrid2_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            e.Layout.SelectionOverlayColor = SystemColors.Highlight;
            e.Layout.Bands[0].Override.SelectedAppearancesEnabled = DefaultableBoolean.False;
            e.Layout.Bands[0].Override.ActiveAppearancesEnabled = DefaultableBoolean.False;
            UltraGridLayout layout = e.Layout;
            layout.Override.CellMultiLine = DefaultableBoolean.True;
            layout.Bands[0].CardView = true;
            e.Layout.Bands[0].CardView = true;
            e.Layout.Bands[0].RowLayoutStyle = RowLayoutStyle.None;
            e.Layout.Bands[0].CardSettings.Style = CardStyle.Standard;
            UltraGridBand band = this.ultraGrid2.DisplayLayout.Bands[0];
            this.ultraGrid2.Rows[0].RowSpacingAfter = 10;
            this.ultraGrid2.Rows[0].RowSpacingBefore = 10;
            band.CardSettings.AutoFit = false;
            band.CardSettings.CaptionLines = 1;
            band.CardView = true;
            band.CardSettings.Style = CardStyle.Standard;
            band.CardSettings.CardScrollbars = CardScrollbars.None;
            band.CardSettings.CaptionField = "No";
            band.CardSettings.ShowCaption = true;
            band.CardSettings.LabelWidth = 1;
            band.CardSettings.AllowLabelSizing = true;
            band.CardSettings.Width = 100;
            band.CardSettings.AllowSizing = false;
            band.CardSettings.AutoFit = false;
            band.CardSettings.CaptionLines = 1;
            band.CardSettings.MaxCardAreaCols = 10;
            band.CardSettings.MaxCardAreaRows = 10;
            band.Override.CardSpacing = 3;
            band.Override.BorderStyleCardArea = UIElementBorderStyle.Rounded4Thick;
            band.Override.CellAppearance.BackColor = Color.PaleGreen;
            band.Override.CardAreaAppearance.BackColor = Color.White;
            band.Override.CardCaptionAppearance.BackColor = Color.White;
            band.Override.CardCaptionAppearance.ForeColor = Color.DarkBlue;
            band.Override.SelectedCardCaptionAppearance.BackColor = Color.WhiteSmoke;
            band.Override.SelectedCardCaptionAppearance.ForeColor = Color.DarkBlue;
            band.Override.ActiveCardCaptionAppearance.BackColor = Color.WhiteSmoke;
            band.Override.ActiveCardCaptionAppearance.ForeColor = Color.DarkBlue;
            band.Override.BorderStyleRow = UIElementBorderStyle.Rounded4Thick;
            band.Override.BorderStyleCell = UIElementBorderStyle.Rounded4Thick;
            band.Override.BorderStyleCardArea = UIElementBorderStyle.Rounded4Thick;
            band.Override.BorderStyleHeader = UIElementBorderStyle.Rounded4Thick;
            band.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;
            this.ultraGrid2.DisplayLayout.Bands[0].Override.AllowColSizing = AllowColSizing.Free;
            this.ultraGrid2.DisplayLayout.Override.RowSizing = RowSizing.AutoFree;
            this.ultraGrid2.DisplayLayout.Override.RowSizingArea = RowSizingArea.EntireRow;
            this.ultraGrid2.DisplayLayout.Bands[0].Override.RowSizing = RowSizing.AutoFree;
            this.ultraGrid2.DisplayLayout.Bands[0].Override.DefaultRowHeight = 500;
            this.ultraGrid2.DisplayLayout.Bands[0].Columns["No"].Hidden = true;
            this.ultraGrid2.DisplayLayout.Override.RowSizing = RowSizing.Free;
            this.ultraGrid2.DisplayLayout.Bands[0].Override.MinRowHeight = 5;
            this.ultraGrid2.DisplayLayout.Override.DefaultRowHeight = 10;
            band.CardView = true;
            band.RowLayoutStyle = RowLayoutStyle.ColumnLayout;
            band.Columns[0].RowLayoutColumnInfo.OriginX = 0;
            band.Columns[0].RowLayoutColumnInfo.OriginY = 0;
            band.Columns[0].RowLayoutColumnInfo.PreferredCellSize = new Size(0, 20);
            band.Columns[1].RowLayoutColumnInfo.OriginX = 0;
            band.Columns[1].RowLayoutColumnInfo.OriginY = 2;
            band.Columns[1].RowLayoutColumnInfo.PreferredCellSize = new Size(0, 60);
            this.ultraGrid2.DisplayLayout.Bands[0].Columns[1].CellActivation = Activation.NoEdit;
            this.ultraGrid2.DisplayLayout.Bands[0].Columns[1].CellAppearance.ForeColor = Color.DarkBlue;
            this.ultraGrid2.DisplayLayout.Bands[0].Columns[1].CellAppearance.FontData.Bold = DefaultableBoolean.True;
            this.ultraGrid2.DisplayLayout.Bands[0].Override.CellAppearance.FontData.SizeInPoints = 12f;
        }
    }
}
