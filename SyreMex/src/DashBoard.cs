/*
 * Shows today's bill total, discount and cash total over the customer rows, leaving out cancelled
 * bills. The load handler opens the connection, runs one aggregate query, closes it and fills the
 * value labels. The print button sends whatever the labels last showed.
 */
using MySql.Data.MySqlClient;
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace SyreMex
{
    /// <summary>
    /// Today's totals over the bills that are not cancelled, with the summary print.
    /// </summary>
    public class DashBoard : Form
    {
        private prireRen.connect c1 = new prireRen.connect();

        private Label label1;

        private Label label2;

        private Label label3;

        private Label label4;

        private Button button1;

        public DashBoard()
        {
            InitializeComponent();
        }

        private void DashBoard_Load(object sender, EventArgs e)
        {
            c1.open();
            // An aggregate with no GROUP BY gives exactly one row, and IFNULL turns the sums of a
            // day with no bills into 0, so Rows[0] below is always there.
            DataTable dt = c1.select("select IFNULL(SUM(TOTAL),0), IFNULL(SUM(Discount),0), IFNULL(SUM(GRANTTOTAL),0) from customer where Date1=@date and (Cancel is null or Cancel<>1)", new MySqlParameter("@date", DateTime.Today));
            c1.close();
            label1.Text = DateTime.Today.ToString("dd/MM/yyyy");
            label2.Text = dt.Rows[0][0].ToString();
            label3.Text = dt.Rows[0][1].ToString();
            label4.Text = dt.Rows[0][2].ToString();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // The four texts go in screen order: date, bill total, discount, cash total.
            PrintdgvSummary.Print_DataGridView(new ArrayList { label1.Text, label2.Text, label3.Text, label4.Text });
        }

        /// <summary>
        /// Adds an auto-sized bold label at x 20 to the form; InitializeComponent later moves the
        /// four value labels to x 200.
        /// </summary>
        private Label Caption(string text, int top)
        {
            Label label = new Label();
            label.AutoSize = true;
            label.Font = new Font("Sylfaen", 14f, FontStyle.Bold, GraphicsUnit.Point, 0);
            label.Location = new Point(20, top);
            label.Text = text;
            Controls.Add(label);
            return label;
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            Caption("DATE", 20);
            Caption("BILL TOTAL", 60);
            Caption("DISCOUNT", 100);
            Caption("CASH TOTAL", 140);
            label1 = Caption("", 20);
            label2 = Caption("", 60);
            label3 = Caption("", 100);
            label4 = Caption("", 140);
            label1.Left = label2.Left = label3.Left = label4.Left = 200;
            label1.Name = "label1";
            label2.Name = "label2";
            label3.Name = "label3";
            label4.Name = "label4";
            button1 = new Button();
            button1.BackColor = Color.SaddleBrown;
            button1.Font = new Font("Sylfaen", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            button1.ForeColor = Color.Gold;
            button1.Location = new Point(200, 190);
            button1.Name = "button1";
            button1.Size = new Size(190, 40);
            button1.Text = "PRINT SUMMARY";
            button1.UseVisualStyleBackColor = false;
            button1.Click += new EventHandler(button1_Click);
            Controls.Add(button1);
            BackColor = Color.Tan;
            ClientSize = new Size(420, 250);
            Name = "DashBoard";
            Text = "DASHBOARD";
            Load += new EventHandler(DashBoard_Load);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
