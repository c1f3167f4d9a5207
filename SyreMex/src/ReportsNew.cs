/*
 * Lists the bills stored for the current date and prints any one of them again. On load, check
 * queries the customer table for today and binds the result to ultraGrid3. It then defers putting
 * the first Billno cell into edit mode. Up and Down move between rows, and Enter or the row's
 * Print button passes the bill number and date to printBill. printBill reads the bill header and
 * item rows, sets static fields on Printdgv3, trims the items into the hidden dataGridView2 and
 * prints it. Each database call opens and closes the shared c1 connection around itself.
 */
using Infragistics.Win.UltraWinGrid;
using MySql.Data.MySqlClient;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;

namespace SyreMex
{
	public class ReportsNew : Form
	{
		public static string companyName;

		/// <summary>
		/// Both date fields are set by check to today in yyyy-MM-dd form, the same text the query
		/// compares Date1 against.
		/// </summary>
		public static string stdate;

		public static string endate;

		/// <summary>
		/// Connection helper used by both ReportsNew_Load and printBill; each opens it before
		/// selecting and closes it afterwards.
		/// </summary>
		private prireRen.connect c1 = new prireRen.connect();

		private IContainer components;

		private UltraGrid ultraGrid3;

		/// <summary>
		/// Static, so the item rows of the last printed bill are shared by every instance of this
		/// form.
		/// </summary>
		private static DataTable billItems;
		/// <summary>
		/// Kept invisible; it only serves as the data source handed to Printdgv3 for printing.
		/// </summary>
		private DataGridView dataGridView2;
		

		public ReportsNew()
		{
			InitializeComponent();
			// Loads the style library from the application's startup folder.
			Infragistics.Win.AppStyling.StyleManager.Load(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "test6.isl"));
		}
		private void ReportsNew_Load(object sender, EventArgs e)
		{
			// The connection must be open before check, because check runs c1.select.
			c1.open();
			check();
			c1.close();
		}



		private void check()
		{
			stdate = DateTime.Now.ToString("yyyy-MM-dd");
			endate = DateTime.Now.ToString("yyyy-MM-dd");
			// DATE_FORMAT returns Date1 as day/month/year text, which printBill later parses back.
			// Sorting by billno descending puts the highest bill number in the first row.
			string text = "select DATE_FORMAT(date1,'%d/%m/%Y') as Date1,Billno,Name,Discount,TotVAT,TOTAL,GRANTTOTAL,PhoneNo,Parcel,Cancel from customer  where Date1='" + stdate + "'" + " ORDER BY billno DESC ;";
			DataTable dataTable = c1.select(text);
			if (dataTable.Columns.Contains("VehNo"))
			{
				dataTable.Columns.Remove("VehNo");
			}
			ultraGrid3.DataSource = dataTable;
			// Posted through BeginInvoke so that activation runs after Load returns and the grid
			// has built its rows.
			this.BeginInvoke(new MethodInvoker(ActivateFirstBill));
		}
		/// <summary>
		/// With no bills for the day this does nothing; otherwise the top row's Billno cell becomes
		/// active, which is what ProcessCmdKey checks for.
		/// </summary>
		private void ActivateFirstBill()
		{
			// enter edit mode
			if (this.ultraGrid3.Rows.Count > 0)
			{
				this.ultraGrid3.Rows[0].Cells["Billno"].Activate();
				this.ultraGrid3.PerformAction(UltraGridAction.EnterEditMode);
			}
		}

		/// <summary>
		/// Keys are intercepted only while a Billno cell is active. Up and Down move one row and
		/// re-enter edit mode; Enter prints the active row.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (ultraGrid3.ActiveCell != null)
			{
				if (ultraGrid3.ActiveCell.Column.Key == "Billno")
				{
					if (keyData == Keys.Up)
					{
						ultraGrid3.PerformAction(UltraGridAction.AboveRow);
						ultraGrid3.PerformAction(UltraGridAction.EnterEditMode); // enter edit mode
						// Selecting the text is deferred so it runs after the editor for the newly
						// activated cell exists.
						ultraGrid3.BeginInvoke(new MethodInvoker(SelectActiveCellText));
						return true;
					}
					else if (keyData != Keys.Return)
					{
						if (keyData == Keys.Down)
						{
							ultraGrid3.PerformAction(UltraGridAction.BelowRow);
							ultraGrid3.PerformAction(UltraGridAction.EnterEditMode); // enter edit mode
							ultraGrid3.BeginInvoke(new MethodInvoker(SelectActiveCellText));
							return true;
						}
					}
					else
					{
						// The DATE1 value is the day/month/year text produced by check's query.
						printBill(ultraGrid3.DisplayLayout.ActiveRow.Cells["BILLNO"].Value.ToString(), ultraGrid3.DisplayLayout.ActiveRow.Cells["DATE1"].Value.ToString());
						return true;
					}
				}
			}
			// The keys handled above stop here; every other key goes on to the base handler.
			return base.ProcessCmdKey(ref msg, keyData);

		}
		private void SelectActiveCellText()
		{
			// Assumes a cell is active, which holds when it is queued right after a row move.
			ultraGrid3.ActiveCell.SelectAll();
		}

		private void ultraGrid3_ClickCellButton(object sender, CellEventArgs e)
		{
			// Looks up the clicked row by index, prints it, and then gives the active row a
			// BurlyWood background.
			printBill(this.ultraGrid3.DisplayLayout.Rows[e.Cell.Row.Index].Cells["BILLNO"].Value.ToString(), this.ultraGrid3.DisplayLayout.Rows[e.Cell.Row.Index].Cells["DATE1"].Value.ToString());
			this.ultraGrid3.DisplayLayout.ActiveRow.Appearance.BackColor = System.Drawing.Color.BurlyWood;
		}
		/// <summary>
		/// Runs two queries: the bill header from customer and the item lines from bill, both
		/// matched on bill number and date.
		/// </summary>
		private void printBill(string billNumber, string billDate)
		{
			c1.open();
			try
			{
				IFormatProvider provider = new CultureInfo("fr-FR", true);
				// fr-FR reads the text as day/month/year, so "05/03/…" means 5 March, not May 3.
				// The result is rewritten as yyyy-MM-dd to match Date1.
				string new_date = Convert.ToDateTime(billDate, provider).ToString("yyyy-MM-dd");
				// The bill number is escaped before concatenation; new_date is built by ToString,
				// so it contains only digits and dashes.
				string billNo = MySqlHelper.EscapeString(billNumber);
				string text = "SELECT *  FROM customer where BILLNO='" + billNo + "' and Date1='" + new_date + "';";
				DataTable customer = c1.select(text);
				string text2 = "SELECT SLNO,BILLNO,PRODUCT,RATE,QUANTITY,TAX,AMOUNT,CON,Site,ucredit,Ocredit,card as Cancel,DATE_FORMAT(date1, '%d/%m/%Y') as DATE  FROM bill where BILLNO='" + billNo + "' and Date1='" + new_date + "';";
				billItems = c1.select(text2);
				if (customer.Columns.Contains("VehNo"))
				{
					customer.Columns.Remove("VehNo");
				}
				// Rows[0] throws if no header or item row matched; the catch below turns that into
				// the "correct bill number" prompt.
				string grandTotal = customer.Rows[0]["GRANTTOTAL"].ToString();
				string name = customer.Rows[0]["NAME"].ToString();
				string printedBillNo = billItems.Rows[0]["BILLNO"].ToString();
				// Only an Ocredit value of exactly "1" gives a credit bill with CON and site. Any
				// other value gives a cash bill and leaves those two fields untouched.
				if (billItems.Rows[0]["Ocredit"].ToString() == "1")
				{
					Printdgv3.billType = "CREDIT BILL";
					Printdgv3.con = billItems.Rows[0]["CON"].ToString();
					Printdgv3.site = billItems.Rows[0]["site"].ToString();
				}
				else
				{
					Printdgv3.billType = " CASH BILL";
				}
				Printdgv3.phonec = customer.Rows[0]["PhoneNo"].ToString();
				Printdgv3.disc1 = customer.Rows[0]["discount"].ToString();
				Printdgv3.Gtotal = customer.Rows[0]["GRANTTOTAL"].ToString();
				Printdgv3.Date1 = billItems.Rows[0]["DATE"].ToString();
				Printdgv3.timestr = customer.Rows[0]["Time"].ToString();
				// The copy keeps billItems whole; the printed table ends up as SLNO, PRODUCT,
				// RATE, QTY, TAX and AMT.
				DataTable printedItems = billItems.Copy();
				printedItems.Columns.Remove("CON");
				printedItems.Columns.Remove("Site");
				if (printedItems.Columns.Contains("VehNo"))
				{
					printedItems.Columns.Remove("VehNo");
				}
				printedItems.Columns.Remove("BILLNO");
				printedItems.Columns.Remove("ucredit");
				printedItems.Columns.Remove("Ocredit");
				printedItems.Columns.Remove("cancel");
				printedItems.Columns.Remove("DATE");
				printedItems.Columns["QUANTITY"].ColumnName = "QTY";
				printedItems.Columns["AMOUNT"].ColumnName = "AMT";
				dataGridView2.DataSource = printedItems;
				float result = 0f;
				// An empty or non-numeric CHARGES value leaves result at 0, because TryParse sets
				// it to 0 on failure.
				float.TryParse(customer.Rows[0]["CHARGES"].ToString(), out result);
				// Print_DataGridView receives these extras by position: waiter, table, charges as
				// a float, person, then parcel.
				ArrayList arrayList = new ArrayList();
				string waiter = customer.Rows[0]["Waiter"].ToString();
				string table = customer.Rows[0]["Table1"].ToString();
				string person = customer.Rows[0]["Person"].ToString();
				arrayList.Add(waiter);
				arrayList.Add(table);
				arrayList.Add(result);
				arrayList.Add(person);
				arrayList.Add(customer.Rows[0]["Parcel"].ToString());
				Printdgv3.Print_DataGridView(dataGridView2, grandTotal, name, printedBillNo, arrayList);
			}
			catch (Exception ex)
			{
				// Any failure lands here, whether from date parsing, a missing row or a missing
				// column: first the full exception text, then the prompt.
				MessageBox.Show(ex.ToString());
				MessageBox.Show("Enter The Correct Bill Number!!!");
			}
			// Placed after the try/catch so the connection is closed both after printing and after
			// a caught error.
			c1.close();
		}

		private void ultraGrid3_InitializeLayout(object sender, InitializeLayoutEventArgs e)
		{
			// Adds an unbound PRINT button column at visible position 2; InitializeRow fills in
			// its caption.
			this.ultraGrid3.DisplayLayout.Bands[0].Columns.Add("PRINT");
			this.ultraGrid3.DisplayLayout.Bands[0].Columns["PRINT"].Style = ColumnStyle.Button;
			this.ultraGrid3.DisplayLayout.Rows.Band.Columns["PRINT"].ButtonDisplayStyle = ButtonDisplayStyle.Always;
			this.ultraGrid3.DisplayLayout.Bands[0].Columns["PRINT"].Header.VisiblePosition = 2;
			this.ultraGrid3.DisplayLayout.GroupByBox.Hidden = true;
			this.ultraGrid3.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.True;
			this.ultraGrid3.DisplayLayout.Bands[0].CardSettings.ShowCaption = false;
			this.ultraGrid3.Text = "";
			// ActivateOnly lets a cell take focus, which the Billno key handling relies on,
			// without allowing its value to be edited. The black disabled fore colour keeps the
			// text readable.
			this.ultraGrid3.DisplayLayout.Bands[0].Columns["Date1"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
			this.ultraGrid3.DisplayLayout.Bands[0].Columns["Date1"].CellAppearance.ForeColorDisabled = System.Drawing.Color.Black;
			this.ultraGrid3.DisplayLayout.Bands[0].Columns["Billno"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
			this.ultraGrid3.DisplayLayout.Bands[0].Columns["Billno"].CellAppearance.ForeColorDisabled = System.Drawing.Color.Black;
			this.ultraGrid3.DisplayLayout.Bands[0].Columns["Name"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
			this.ultraGrid3.DisplayLayout.Bands[0].Columns["Name"].CellAppearance.ForeColorDisabled = System.Drawing.Color.Black;
			this.ultraGrid3.DisplayLayout.Bands[0].Columns["Discount"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
			this.ultraGrid3.DisplayLayout.Bands[0].Columns["Discount"].CellAppearance.ForeColorDisabled = System.Drawing.Color.Black;
			this.ultraGrid3.DisplayLayout.Bands[0].Columns["TotVAT"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
			this.ultraGrid3.DisplayLayout.Bands[0].Columns["TotVAT"].CellAppearance.ForeColorDisabled = System.Drawing.Color.Black;
			this.ultraGrid3.DisplayLayout.Bands[0].Columns["Total"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
			this.ultraGrid3.DisplayLayout.Bands[0].Columns["Total"].CellAppearance.ForeColorDisabled = System.Drawing.Color.Black;
			this.ultraGrid3.DisplayLayout.Bands[0].Columns["GRANTTOTAL"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
			this.ultraGrid3.DisplayLayout.Bands[0].Columns["GRANTTOTAL"].CellAppearance.ForeColorDisabled = System.Drawing.Color.Black;
			this.ultraGrid3.DisplayLayout.Bands[0].Columns["PhoneNo"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
			this.ultraGrid3.DisplayLayout.Bands[0].Columns["PhoneNo"].CellAppearance.ForeColorDisabled = System.Drawing.Color.Black;
			this.ultraGrid3.DisplayLayout.Bands[0].Columns["Parcel"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
			this.ultraGrid3.DisplayLayout.Bands[0].Columns["Parcel"].CellAppearance.ForeColorDisabled = System.Drawing.Color.Black;
			this.ultraGrid3.DisplayLayout.Bands[0].Columns["Cancel"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
			this.ultraGrid3.DisplayLayout.Bands[0].Columns["Cancel"].CellAppearance.ForeColorDisabled = System.Drawing.Color.Black;
			UltraGridLayout layout = e.Layout;
			layout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			this.ultraGrid3.DisplayLayout.Bands.Layout.Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
		}

		private void ultraGrid3_InitializeRow(object sender, InitializeRowEventArgs e)
		{
			// ReInitialize is false only on a row's first initialization, so the button caption
			// and colours are set once per row.
			if (!e.ReInitialize)
			{
				e.Row.Cells["PRINT"].Value = "Print";
				// A Cancel value of "1" marks a cancelled bill, shown as yellow text on red.
				if (e.Row.Cells["Cancel"].Value.ToString() == "1")
				{
					e.Row.Appearance.BackColor = System.Drawing.Color.Red;
					e.Row.Appearance.BackColor2 = System.Drawing.Color.Red;
					e.Row.Appearance.ForeColor = System.Drawing.Color.Yellow;
				}
			}
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The grid fills the form with its layout, row and button events wired; dataGridView2 sits
		/// hidden behind it.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			this.ultraGrid3 = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.dataGridView2 = new System.Windows.Forms.DataGridView();
			((System.ComponentModel.ISupportInitialize)(this.ultraGrid3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
			this.SuspendLayout();
			// 
			// ultraGrid3
			// 
			appearance.BackColor = System.Drawing.SystemColors.Window;
			appearance.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.ultraGrid3.DisplayLayout.Appearance = appearance;
			this.ultraGrid3.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Etched;
			this.ultraGrid3.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance2.BorderColor = System.Drawing.SystemColors.Window;
			this.ultraGrid3.DisplayLayout.GroupByBox.Appearance = appearance2;
			appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ultraGrid3.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
			this.ultraGrid3.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Etched;
			appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance4.BackColor2 = System.Drawing.SystemColors.Control;
			appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
			appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ultraGrid3.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
			appearance5.BackColor = System.Drawing.SystemColors.Window;
			appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ultraGrid3.DisplayLayout.Override.ActiveCellAppearance = appearance5;
			appearance6.BackColor = System.Drawing.SystemColors.Highlight;
			appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.ultraGrid3.DisplayLayout.Override.ActiveRowAppearance = appearance6;
			this.ultraGrid3.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.ultraGrid3.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance7.BackColor = System.Drawing.SystemColors.Window;
			this.ultraGrid3.DisplayLayout.Override.CardAreaAppearance = appearance7;
			appearance8.BorderColor = System.Drawing.Color.Silver;
			appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.ultraGrid3.DisplayLayout.Override.CellAppearance = appearance8;
			this.ultraGrid3.DisplayLayout.Override.CellPadding = 0;
			appearance9.BackColor = System.Drawing.SystemColors.Control;
			appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
			appearance9.BorderColor = System.Drawing.SystemColors.Window;
			this.ultraGrid3.DisplayLayout.Override.GroupByRowAppearance = appearance9;
			appearance10.TextHAlignAsString = "Left";
			this.ultraGrid3.DisplayLayout.Override.HeaderAppearance = appearance10;
			this.ultraGrid3.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance11.BackColor = System.Drawing.SystemColors.Window;
			appearance11.BorderColor = System.Drawing.Color.Silver;
			this.ultraGrid3.DisplayLayout.Override.RowAppearance = appearance11;
			appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
			this.ultraGrid3.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
			this.ultraGrid3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraGrid3.Location = new System.Drawing.Point(0, 0);
			this.ultraGrid3.Name = "ultraGrid3";
			this.ultraGrid3.Size = new System.Drawing.Size(767, 370);
			this.ultraGrid3.TabIndex = 6;
			this.ultraGrid3.Text = "ultraGrid3";
			this.ultraGrid3.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ultraGrid3_InitializeLayout);
			this.ultraGrid3.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ultraGrid3_InitializeRow);
			this.ultraGrid3.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ultraGrid3_ClickCellButton);
			// 
			// dataGridView2
			// 
			this.dataGridView2.AllowUserToAddRows = false;
			this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView2.Location = new System.Drawing.Point(256, 116);
			this.dataGridView2.Name = "dataGridView2";
			this.dataGridView2.Size = new System.Drawing.Size(466, 139);
			this.dataGridView2.TabIndex = 83;
			this.dataGridView2.Visible = false;
			// 
			// ReportsNew
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(767, 370);
			this.Controls.Add(this.ultraGrid3);
			this.Controls.Add(this.dataGridView2);
			this.Name = "Report2";
			this.Text = "Report2";
			this.Load += new System.EventHandler(this.ReportsNew_Load);
			((System.ComponentModel.ISupportInitialize)(this.ultraGrid3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
