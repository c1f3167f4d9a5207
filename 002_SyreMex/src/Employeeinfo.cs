using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SyreMex
{
    /// <summary>
    /// The employees who may log in, with their STOCK, REPORTS and DASHBOARD permissions.
    /// </summary>
    public class Employeeinfo : Form
    {
        private prireRen.connect c1 = new prireRen.connect();

        private DataGridView dataGridView1;

        private Button button1;

        public Employeeinfo()
        {
            InitializeComponent();
        }

        private void Employeeinfo_Load(object sender, EventArgs e)
        {
            c1.open();
            dataGridView1.DataSource = c1.select("select Name, address, phone, state, password, flagstock, flagreport, flagdashboard from employee order by Name");
            c1.close();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            dataGridView1.EndEdit();
            DataRow[] rows = ((DataTable)dataGridView1.DataSource).Select();
            if (rows.Any(r => Convert.ToString(r["Name"]).Trim() == ""))
            {
                MessageBox.Show("Enter The Employee Name!!!");
                return;
            }
            c1.open();
            c1.idu("delete from employee");
            foreach (DataRow r in rows)
            {
                c1.idu("insert into employee (Name, address, phone, state, password, flagstock, flagreport, flagdashboard) values (@name, @address, @phone, @state, @password, @stock, @report, @dashboard)",
                    new MySqlParameter("@name", Convert.ToString(r["Name"]).Trim()), new MySqlParameter("@address", r["address"]), new MySqlParameter("@phone", r["phone"]),
                    new MySqlParameter("@state", r["state"]), new MySqlParameter("@password", r["password"]), new MySqlParameter("@stock", r["flagstock"]),
                    new MySqlParameter("@report", r["flagreport"]), new MySqlParameter("@dashboard", r["flagdashboard"]));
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
            dataGridView1.Size = new Size(760, 320);
            dataGridView1.TabIndex = 0;
            button1.BackColor = Color.SaddleBrown;
            button1.Font = new Font("Sylfaen", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            button1.ForeColor = Color.Gold;
            button1.Location = new Point(622, 342);
            button1.Name = "button1";
            button1.Size = new Size(150, 40);
            button1.TabIndex = 1;
            button1.Text = "SAVE";
            button1.UseVisualStyleBackColor = false;
            button1.Click += new EventHandler(button1_Click);
            BackColor = Color.Tan;
            ClientSize = new Size(784, 394);
            Controls.Add(dataGridView1);
            Controls.Add(button1);
            Name = "Employeeinfo";
            Text = "EMPLOYEE INFO";
            Load += new EventHandler(Employeeinfo_Load);
            ((System.ComponentModel.ISupportInitialize)dataGridView1).EndInit();
            ResumeLayout(false);
        }
    }
}
