/*
 * Checks the typed name and password against the login table and then the employee table. It
 * records in static fields whether the user is the administrator and who logged in, then swaps the
 * login window for the main menu.
 */
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace SyreMex
{
    /// <summary>
    /// The login window. The administrator is found in table login, an employee in table
    /// employee; either opens the main menu.
    /// </summary>
    public class MainForm : Form
    {
        /// <summary>
        /// "True" for the administrator, "False" for an employee, kept as text.
        /// </summary>
        public static string vis;

        public static string username;

        public static int flagService;

        private prireRen.connect c1 = new prireRen.connect();

        private Label label1;

        private Label label2;

        private TextBox textBox1;

        private TextBox textBox2;

        private Button button1;

        public MainForm()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // The name is trimmed but the password is compared exactly as typed; both queries
            // share these two parameters.
            MySqlParameter[] parameters = { new MySqlParameter("@name", textBox1.Text.Trim()), new MySqlParameter("@pass", textBox2.Text) };
            c1.open();
            DataTable admin = c1.select("select username from login where username=@name and password=@pass", parameters);
            DataTable employee = c1.select("select Name from employee where Name=@name and password=@pass", parameters);
            c1.close();
            // A name matching both tables counts as the administrator; on no match the window
            // stays open for another try.
            if (admin.Rows.Count > 0)
            {
                vis = "True";
            }
            else if (employee.Rows.Count > 0)
            {
                vis = "False";
            }
            else
            {
                MessageBox.Show("Wrong User Name Or Password!!!");
                return;
            }
            username = textBox1.Text.Trim();
            Hide();
            Menu menu = new Menu();
            menu.Show();
        }

        private void InitializeComponent()
        {
            label1 = new Label();
            label2 = new Label();
            textBox1 = new TextBox();
            textBox2 = new TextBox();
            button1 = new Button();
            SuspendLayout();
            label1.AutoSize = true;
            label1.Location = new Point(30, 33);
            label1.Name = "label1";
            label1.Text = "USER NAME";
            label2.AutoSize = true;
            label2.Location = new Point(30, 73);
            label2.Name = "label2";
            label2.Text = "PASSWORD";
            textBox1.Location = new Point(130, 30);
            textBox1.Name = "textBox1";
            textBox1.Size = new Size(180, 20);
            textBox1.TabIndex = 0;
            textBox2.Location = new Point(130, 70);
            textBox2.Name = "textBox2";
            textBox2.PasswordChar = '*';
            textBox2.Size = new Size(180, 20);
            textBox2.TabIndex = 1;
            button1.BackColor = Color.SaddleBrown;
            button1.Font = new Font("Sylfaen", 12.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            button1.ForeColor = Color.Gold;
            button1.Location = new Point(130, 110);
            button1.Name = "button1";
            button1.Size = new Size(180, 40);
            button1.TabIndex = 2;
            button1.Text = "LOGIN";
            button1.UseVisualStyleBackColor = false;
            button1.Click += new EventHandler(button1_Click);
            AcceptButton = button1;
            BackColor = Color.Tan;
            ClientSize = new Size(350, 180);
            Controls.Add(label1);
            Controls.Add(label2);
            Controls.Add(textBox1);
            Controls.Add(textBox2);
            Controls.Add(button1);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            Name = "MainForm";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "LOGIN";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
