/*
 * Takes item lines in a grid, prices a typed product from the stock table, and recomputes each
 * line's amount and 5% tax and the net after discount as cells change. Saving writes one customer
 * row with the next bill number and one bill row per line, lowers stock and marks a table as
 * billed. It then copies the lines to a hidden grid for Printdgv1 and clears the screen. The
 * static fields carry the shop name, tax choice, table and parcel state in from outside the form.
 */
using MySql.Data.MySqlClient;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SyreMex
{
    /// <summary>
    /// The bill screen: item lines priced from stock, saved as one customer row and its bill rows,
    /// then printed as a receipt with Printdgv1.
    /// </summary>
    public class billing : Form
    {
        public static string companyName;

        public static bool taxoption;

        public static int idp;

        /// <summary>
        /// 1 for a parcel bill, else 0; the checkbox and this field are kept equal.
        /// </summary>
        public static int parcel;

        /// <summary>
        /// Empty means no table: the title shows none and no tables row is updated.
        /// </summary>
        public static string tableno = "";

        public static int tableIndex;

        public static string kotnos;

        private prireRen.connect c1 = new prireRen.connect();

        private DataGridView dataGridView1;

        private DataGridView dataGridView2;

        private Label label1;

        private Label label2;

        private Label label3;

        private Label label4;

        private TextBox textBox1;

        private TextBox textBox2;

        private TextBox textBox3;

        private CheckBox checkBox1;

        private Button button1;

        public billing()
        {
            InitializeComponent();
            // Setting the box can raise CheckedChanged, which writes the same value back to
            // parcel.
            checkBox1.Checked = parcel == 1;
            ShowTitle();
        }

        private void ShowTitle()
        {
            // For company "SHOP", table "5" and a parcel, this reads "SHOP   TABLE 5   PARCEL".
            Text = companyName + (string.IsNullOrEmpty(tableno) ? "" : "   TABLE " + tableno) + (parcel == 1 ? "   PARCEL" : "");
        }

        private static double Number(object value)
        {
            double number;
            // Null, empty or non-numeric text gives 0, so blank cells and an empty discount box
            // count as nothing.
            double.TryParse(Convert.ToString(value), out number);
            return number;
        }

        private List<DataGridViewRow> Lines()
        {
            // Rows with an empty product are left out of totals, saving and printing, even if they
            // hold a quantity.
            return dataGridView1.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow && Convert.ToString(r.Cells["PRODUCT"].Value).Trim() != "").ToList();
        }

        private static double Sum(List<DataGridViewRow> lines, string column)
        {
            return lines.Sum(r => Number(r.Cells[column].Value));
        }

        private void ShowTotal(object sender, EventArgs e)
        {
            List<DataGridViewRow> lines = Lines();
            // Two lines with amounts 100 and 50, tax 5 and 2.5, and a discount of 10 show NET
            // 147.50.
            label4.Text = "NET  " + (Sum(lines, "AMT") + Sum(lines, "TAX") - Number(textBox3.Text)).ToString("0.00");
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            parcel = checkBox1.Checked ? 1 : 0;
            ShowTitle();
        }

        private void dataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // A header cell reports row index -1.
            if (e.RowIndex < 0)
            {
                return;
            }
            DataGridViewRow row = dataGridView1.Rows[e.RowIndex];
            string column = dataGridView1.Columns[e.ColumnIndex].Name;
            if (column == "PRODUCT")
            {
                // Under Mono a product typed into the new row is not yet in the cell here.
                c1.open();
                DataTable dt = c1.select("select RATE from stock where PRODUCT=@product", new MySqlParameter("@product", Convert.ToString(row.Cells["PRODUCT"].EditedFormattedValue).Trim()));
                c1.close();
                if (dt.Rows.Count > 0)
                {
                    // Writing RATE raises this event again for the RATE column, which fills in the
                    // amount and tax.
                    row.Cells["RATE"].Value = dt.Rows[0]["RATE"].ToString();
                }
            }
            else if (column == "RATE" || column == "QTY")
            {
                // Rate 40 and quantity 3 give amount 120 and, with the tax option on, tax 6.00.
                double amt = Number(row.Cells["RATE"].Value) * Number(row.Cells["QTY"].Value);
                row.Cells["SLNO"].Value = e.RowIndex + 1;
                row.Cells["TAX"].Value = taxoption ? Math.Round(amt * 0.05, 2) : 0;
                row.Cells["AMT"].Value = amt;
                ShowTotal(sender, e);
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            List<DataGridViewRow> lines = Lines();
            if (lines.Count == 0)
            {
                MessageBox.Show("Nothing To Bill!!!");
                return;
            }
            double total = Sum(lines, "AMT");
            double tax = Sum(lines, "TAX");
            double discount = Number(textBox3.Text);
            double grand = total + tax - discount;
            DateTime today = DateTime.Today;
            string time = DateTime.Now.ToString("hh:mm tt");
            c1.open();
            // The next bill number is one above the largest stored, or 1 when the table is empty.
            int billno = Convert.ToInt32(c1.select("select IFNULL(MAX(Billno),0)+1 from customer").Rows[0][0]);
            // Cancel is stored as 0, so the dashboard's totals count this bill.
            c1.idu("insert into customer (Date1,Billno,Name,Discount,TotVAT,TOTAL,GRANTTOTAL,PhoneNo,Parcel,Cancel,Time,CHARGES,Waiter,Table1,Person) values (@date,@billno,@name,@discount,@tax,@total,@grand,@phone,@parcel,0,@time,0,'',@table,'')",
                new MySqlParameter("@date", today), new MySqlParameter("@billno", billno), new MySqlParameter("@name", textBox1.Text),
                new MySqlParameter("@discount", discount), new MySqlParameter("@tax", tax), new MySqlParameter("@total", total),
                new MySqlParameter("@grand", grand), new MySqlParameter("@phone", textBox2.Text), new MySqlParameter("@parcel", parcel),
                new MySqlParameter("@time", time), new MySqlParameter("@table", tableno ?? ""));
            foreach (DataGridViewRow row in lines)
            {
                MySqlParameter product = new MySqlParameter("@product", Convert.ToString(row.Cells["PRODUCT"].Value).Trim());
                MySqlParameter qty = new MySqlParameter("@qty", Number(row.Cells["QTY"].Value));
                c1.idu("insert into bill (SLNO,BILLNO,PRODUCT,RATE,QUANTITY,TAX,AMOUNT,Ocredit,card,date1) values (@slno,@billno,@product,@rate,@qty,@tax,@amt,0,0,@date)",
                    new MySqlParameter("@slno", row.Index + 1), new MySqlParameter("@billno", billno), product,
                    new MySqlParameter("@rate", Number(row.Cells["RATE"].Value)), qty, new MySqlParameter("@tax", Number(row.Cells["TAX"].Value)),
                    new MySqlParameter("@amt", Number(row.Cells["AMT"].Value)), new MySqlParameter("@date", today));
                // The same quantity and product parameters feed the stock update, so stock falls
                // by the billed quantity; a product missing from stock changes no row.
                c1.idu("update stock set QTY=QTY-@qty where PRODUCT=@product", qty, product);
            }
            if (!string.IsNullOrEmpty(tableno))
            {
                c1.idu("update tables set card='1' where Tableno=@table and Date1=@date", new MySqlParameter("@table", tableno), new MySqlParameter("@date", today));
            }
            c1.close();

            // Printdgv1 changes the grid it prints, so it gets a copy of the lines.
            dataGridView2.Columns.Clear();
            // Only names and header texts are copied, and cell values are then copied by position
            // into these columns.
            foreach (DataGridViewColumn column in dataGridView1.Columns)
            {
                dataGridView2.Columns.Add(column.Name, column.HeaderText);
            }
            foreach (DataGridViewRow row in lines)
            {
                dataGridView2.Rows.Add(row.Cells.Cast<DataGridViewCell>().Select(c => c.Value).ToArray());
            }
            Printdgv1.billType = " CASH BILL";
            Printdgv1.phonec = textBox2.Text;
            Printdgv1.disc1 = discount.ToString();
            Printdgv1.Gtotal = grand.ToString();
            Printdgv1.TotTax = (float)tax;
            Printdgv1.Date1 = today.ToString("dd/MM/yyyy");
            Printdgv1.timestr = time;
            // Passed to Printdgv1 as the fifth argument, with the table number and parcel flag
            // among fixed values.
            ArrayList extra = new ArrayList { "", tableno ?? "", 0f, "", parcel.ToString() };
            Printdgv1.Print_DataGridView(dataGridView2, grand.ToString(), textBox1.Text, billno.ToString(), extra);

            // The form is reset for the next bill; emptying a discount box that held text
            // recalculates NET through TextChanged.
            dataGridView1.Rows.Clear();
            textBox1.Text = "";
            textBox2.Text = "";
            textBox3.Text = "";
        }

        private void InitializeComponent()
        {
            dataGridView1 = new DataGridView();
            dataGridView2 = new DataGridView();
            label1 = new Label();
            label2 = new Label();
            label3 = new Label();
            label4 = new Label();
            textBox1 = new TextBox();
            textBox2 = new TextBox();
            textBox3 = new TextBox();
            checkBox1 = new CheckBox();
            button1 = new Button();
            ((System.ComponentModel.ISupportInitialize)dataGridView1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dataGridView2).BeginInit();
            SuspendLayout();
            dataGridView1.Columns.Add("SLNO", "SLNO");
            dataGridView1.Columns.Add("PRODUCT", "PRODUCT");
            dataGridView1.Columns.Add("RATE", "RATE");
            dataGridView1.Columns.Add("QTY", "QTY");
            dataGridView1.Columns.Add("TAX", "TAX");
            dataGridView1.Columns.Add("AMT", "AMT");
            dataGridView1.Columns["SLNO"].ReadOnly = true;
            dataGridView1.Columns["TAX"].ReadOnly = true;
            dataGridView1.Columns["AMT"].ReadOnly = true;
            dataGridView1.Columns["PRODUCT"].FillWeight = 250;
            dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridView1.Location = new Point(12, 60);
            dataGridView1.Name = "dataGridView1";
            dataGridView1.Size = new Size(660, 300);
            dataGridView1.TabIndex = 3;
            dataGridView1.CellValueChanged += new DataGridViewCellEventHandler(dataGridView1_CellValueChanged);
            dataGridView1.RowsRemoved += new DataGridViewRowsRemovedEventHandler(ShowTotal);
            dataGridView2.AllowUserToAddRows = false;
            dataGridView2.Location = new Point(300, 150);
            dataGridView2.Name = "dataGridView2";
            dataGridView2.Size = new Size(300, 100);
            dataGridView2.Visible = false;
            label1.AutoSize = true;
            label1.Location = new Point(12, 15);
            label1.Name = "label1";
            label1.Text = "NAME";
            textBox1.Location = new Point(60, 12);
            textBox1.Name = "textBox1";
            textBox1.Size = new Size(150, 20);
            textBox1.TabIndex = 0;
            label2.AutoSize = true;
            label2.Location = new Point(225, 15);
            label2.Name = "label2";
            label2.Text = "PHONE";
            textBox2.Location = new Point(275, 12);
            textBox2.Name = "textBox2";
            textBox2.Size = new Size(120, 20);
            textBox2.TabIndex = 1;
            checkBox1.Location = new Point(420, 12);
            checkBox1.Name = "checkBox1";
            checkBox1.Size = new Size(90, 20);
            checkBox1.TabIndex = 2;
            checkBox1.Text = "PARCEL";
            checkBox1.CheckedChanged += new EventHandler(checkBox1_CheckedChanged);
            label3.AutoSize = true;
            label3.Location = new Point(12, 378);
            label3.Name = "label3";
            label3.Text = "DISCOUNT";
            textBox3.Location = new Point(80, 375);
            textBox3.Name = "textBox3";
            textBox3.Size = new Size(80, 20);
            textBox3.TabIndex = 4;
            textBox3.TextChanged += new EventHandler(ShowTotal);
            label4.Font = new Font("Sylfaen", 14f, FontStyle.Bold, GraphicsUnit.Point, 0);
            label4.Location = new Point(190, 370);
            label4.Name = "label4";
            label4.Size = new Size(250, 30);
            label4.Text = "NET  0.00";
            button1.BackColor = Color.SaddleBrown;
            button1.Font = new Font("Sylfaen", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            button1.ForeColor = Color.Gold;
            button1.Location = new Point(482, 368);
            button1.Name = "button1";
            button1.Size = new Size(190, 40);
            button1.TabIndex = 5;
            button1.Text = "SAVE && PRINT";
            button1.UseVisualStyleBackColor = false;
            button1.Click += new EventHandler(button1_Click);
            BackColor = Color.Tan;
            ClientSize = new Size(684, 420);
            Controls.Add(dataGridView1);
            Controls.Add(dataGridView2);
            Controls.Add(label1);
            Controls.Add(textBox1);
            Controls.Add(label2);
            Controls.Add(textBox2);
            Controls.Add(checkBox1);
            Controls.Add(label3);
            Controls.Add(textBox3);
            Controls.Add(label4);
            Controls.Add(button1);
            Name = "billing";
            ((System.ComponentModel.ISupportInitialize)dataGridView1).EndInit();
            ((System.ComponentModel.ISupportInitialize)dataGridView2).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
