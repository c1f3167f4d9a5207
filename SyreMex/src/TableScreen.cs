using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SyreMex
{
    /// <summary>
    /// A screen over one table: its rows in a grid where they can be added, changed and deleted,
    /// and SAVE, which writes them back. A row without a value in the first column is refused
    /// and nothing is saved.
    /// </summary>
    public class TableScreen : Form
    {
        private prireRen.connect c1 = new prireRen.connect();

        private readonly string table;

        private readonly string[] columns;

        private readonly string missing;

        private DataGridView dataGridView1;

        private Button button1;

        public TableScreen(string title, string table, string[] columns, string missing)
        {
            this.table = table;
            this.columns = columns;
            this.missing = missing;
            InitializeComponent();
            Text = title;
        }

        private void TableScreen_Load(object sender, EventArgs e)
        {
            c1.open();
            DataTable dt = c1.select("select " + string.Join(", ", columns) + " from " + table + " order by " + columns[0]);
            c1.close();
            // Under Mono a grid bound to a DataTable ends the program when a row is typed into its
            // new row; the grid holds the rows itself instead. Load comes again when the screen is
            // shown inside the menu, so the grid is filled anew.
            dataGridView1.Columns.Clear();
            foreach (DataColumn column in dt.Columns)
            {
                DataGridViewColumn col = column.DataType == typeof(bool) ? new DataGridViewCheckBoxColumn() : (DataGridViewColumn)new DataGridViewTextBoxColumn();
                col.Name = column.ColumnName;
                dataGridView1.Columns.Add(col);
            }
            foreach (DataRow r in dt.Rows)
            {
                dataGridView1.Rows.Add(r.ItemArray);
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            dataGridView1.EndEdit();
            DataGridViewRow[] rows = dataGridView1.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).ToArray();
            if (rows.Any(r => Convert.ToString(r.Cells[0].Value).Trim() == ""))
            {
                MessageBox.Show(missing);
                return;
            }
            string insert = "insert into " + table + " (" + string.Join(", ", columns) + ") values (" + string.Join(", ", columns.Select((c, i) => "@p" + i)) + ")";
            c1.open();
            c1.idu("delete from " + table);
            foreach (DataGridViewRow r in rows)
            {
                c1.idu(insert, columns.Select((c, i) => new MySqlParameter("@p" + i, i == 0 ? Convert.ToString(r.Cells[0].Value).Trim() : Value(r.Cells[i]))).ToArray());
            }
            c1.close();
        }

        /// <summary>A cell's value to save; a box left unticked on a new row holds none and is saved as false.</summary>
        private static object Value(DataGridViewCell cell)
        {
            return cell is DataGridViewCheckBoxCell ? Convert.ToBoolean(cell.Value) : cell.Value;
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
            Name = "TableScreen";
            Load += new EventHandler(TableScreen_Load);
            ((System.ComponentModel.ISupportInitialize)dataGridView1).EndInit();
            ResumeLayout(false);
        }
    }
}
