using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SyreMex
{
    /// <summary>
    /// The products that billing sells from: PRODUCT, RATE and QTY in table stock.
    /// </summary>
    public class stock : Form
    {
        public static string companyName;

        private prireRen.connect c1 = new prireRen.connect();

        private DataGridView dataGridView1;

        private Button button1;

        public stock()
        {
            InitializeComponent();
        }

        private void stock_Load(object sender, EventArgs e)
        {
            c1.open();
            dataGridView1.DataSource = c1.select("select PRODUCT, RATE, QTY from stock order by PRODUCT");
            c1.close();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            dataGridView1.EndEdit();
            DataRow[] rows = ((DataTable)dataGridView1.DataSource).Select();
            if (rows.Any(r => Convert.ToString(r["PRODUCT"]).Trim() == ""))
            {
                MessageBox.Show("Enter The Product Name!!!");
                return;
            }
            c1.open();
            c1.idu("delete from stock");
            foreach (DataRow r in rows)
            {
                c1.idu("insert into stock (PRODUCT, RATE, QTY) values (@product, @rate, @qty)",
                    new MySqlParameter("@product", Convert.ToString(r["PRODUCT"]).Trim()), new MySqlParameter("@rate", r["RATE"]), new MySqlParameter("@qty", r["QTY"]));
            }
            c1.close();
            ((DataTable)dataGridView1.DataSource).AcceptChanges();
        }

        private void InitializeComponent()
        {
            dataGridView1 = new DataGridView();
            button1 = new Button();
            ((System.ComponentModel.ISupportInitialize)dataGridView1).BeginInit();
            SuspendLayout();
            dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridView1.Location = new Point(12, 12);
            dataGridView1.Name = "dataGridView1";
            dataGridView1.Size = new Size(460, 320);
            dataGridView1.TabIndex = 0;
            button1.BackColor = Color.SaddleBrown;
            button1.Font = new Font("Sylfaen", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            button1.ForeColor = Color.Gold;
            button1.Location = new Point(322, 342);
            button1.Name = "button1";
            button1.Size = new Size(150, 40);
            button1.TabIndex = 1;
            button1.Text = "SAVE";
            button1.UseVisualStyleBackColor = false;
            button1.Click += new EventHandler(button1_Click);
            BackColor = Color.Tan;
            ClientSize = new Size(484, 394);
            Controls.Add(dataGridView1);
            Controls.Add(button1);
            Name = "stock";
            Text = "STOCK";
            Load += new EventHandler(stock_Load);
            ((System.ComponentModel.ISupportInitialize)dataGridView1).EndInit();
            ResumeLayout(false);
        }
    }
}
