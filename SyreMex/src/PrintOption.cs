/*
 * A modal dialog: the caller fills the column list from the given names, all checked, and after OK
 * reads the title, the all-rows choice and the checked names. SelectedQty works on any grid with a
 * QTY column and does not use the dialog.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SyreMex
{
    /// <summary>
    /// The print options asked before every receipt: the columns to print (all checked), a title,
    /// and whether all rows print or only the selected ones.
    /// </summary>
    public class PrintOption : Form
    {
        private CheckedListBox chklst;
        private Label label1;
        private TextBox txtTitle;
        private CheckBox chkAllRows;
        private Button btnOK;
        private Button btnCancel;

        public PrintOption(List<string> availableFields)
        {
            InitializeComponent();
            foreach (string field in availableFields)
            {
                chklst.Items.Add(field, true);
            }
        }

        public string PrintTitle
        {
            get { return txtTitle.Text; }
        }

        public bool PrintAllRows
        {
            get { return chkAllRows.Checked; }
        }

        public List<string> GetSelectedColumns()
        {
            // Names come back in the order they were given, leaving out any the user unticked.
            return chklst.CheckedItems.Cast<object>().Select(item => item.ToString()).ToList();
        }

        /// <summary>
        /// The quantity of the grid's selected rows, which alone print when PrintAllRows is off,
        /// and in items the number of those rows with a QTY value. A QTY that is not a number
        /// adds 0.
        /// </summary>
        internal static float SelectedQty(DataGridView grid, out int items)
        {
            float qty = 0;
            items = 0;
            foreach (DataGridViewRow row in grid.SelectedRows)
            {
                if (row.Cells["QTY"].Value != null)
                {
                    float value = 0;
                    // A failed parse leaves value at 0, and parsing follows the current culture.
                    // For QTY values "2", "1.5", "x" and an empty cell, the result is 3.5 with
                    // items 3.
                    float.TryParse(row.Cells["QTY"].Value.ToString().Trim(), out value);
                    qty += value;
                    items++;
                }
            }
            return qty;
        }

        private void InitializeComponent()
        {
            chklst = new CheckedListBox();
            label1 = new Label();
            txtTitle = new TextBox();
            chkAllRows = new CheckBox();
            btnOK = new Button();
            btnCancel = new Button();
            SuspendLayout();
            chklst.CheckOnClick = true;
            chklst.Location = new Point(12, 12);
            chklst.Name = "chklst";
            chklst.Size = new Size(200, 124);
            chklst.TabIndex = 0;
            label1.AutoSize = true;
            label1.Location = new Point(12, 146);
            label1.Name = "label1";
            label1.Text = "Title";
            txtTitle.Location = new Point(50, 143);
            txtTitle.Name = "txtTitle";
            txtTitle.Size = new Size(162, 20);
            txtTitle.TabIndex = 1;
            chkAllRows.Checked = true;
            chkAllRows.Location = new Point(12, 172);
            chkAllRows.Name = "chkAllRows";
            chkAllRows.Size = new Size(200, 20);
            chkAllRows.TabIndex = 2;
            chkAllRows.Text = "All rows";
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Location = new Point(56, 202);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(75, 25);
            btnOK.TabIndex = 3;
            btnOK.Text = "OK";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(137, 202);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 25);
            btnCancel.TabIndex = 4;
            btnCancel.Text = "Cancel";
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(224, 239);
            Controls.Add(chklst);
            Controls.Add(label1);
            Controls.Add(txtTitle);
            Controls.Add(chkAllRows);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "PrintOption";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Print Options";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
