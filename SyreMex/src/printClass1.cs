/*
 * Draws a fixed-layout invoice for the rows of a DataGridView on custom 580 by 830 paper, either
 * straight to the printer or through a preview dialog. Both entry points copy their arguments into
 * static fields, attach the BeginPrint and PrintPage handlers to one shared static PrintDocument,
 * run it, then detach the handlers. BeginPrint resets the row counter. PrintPage draws the header,
 * watermark, totals and footer at fixed positions on every page, then draws item rows from
 * rowIndex until space runs out, and asks for another page if rows remain. Callers must set the
 * public static fields first, because PrintPage reads them only while it draws.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;

namespace SyreMex
{
    class printClass1
    {
        /// <summary>
        /// Horizontal offset added to almost every x position. PrintPage sets it to 8 at the start
        /// of each page.
        /// </summary>
        static float currentX = 0;
        /// <summary>
        /// disc1, TotTax, phoneA and VehNo are set by callers and drawn by PrintPage. As statics
        /// they keep their values between bills until a caller overwrites them.
        /// </summary>
        public static string disc1 = "";
        public static float TotTax = 0;
        public static string phoneA = "";
        public static string VehNo = "";
        /// <summary>
        /// billTotal, customerName and billNumber are copied from the arguments each time an entry
        /// point runs.
        /// </summary>
        static string billTotal = "";
        static string customerName = "";
        static string billNumber = "";
        /// <summary>
        /// Holds a reference to the caller's grid, not a copy. PrintPage reads it and also writes
        /// to its cells and font.
        /// </summary>
        static DataGridView dataGridView4 = null;

        /// <summary>
        /// One document is shared by both entry points, so paper settings made by either call stay
        /// on it for later calls.
        /// </summary>
        static PrintDocument printDocument2 = new PrintDocument();
        /// <summary>
        /// Index of the next grid row to draw. BeginPrint sets it to 0 so each job starts at the
        /// top.
        /// </summary>
        public static int rowIndex = 0;

        /// <summary>
        /// Gtotal is drawn as the bill amount, billType on the invoice line, and con followed by
        /// site under the customer block.
        /// </summary>
        public static string Gtotal;
        public static string pay;
        public static string balance;
        public static string billType;
        public static string oldbalance;
        public static string con;
        public static string site;

        /// <summary>
        /// Sets up the grid columns and the paper, then prints directly. Print() raises BeginPrint
        /// once and then PrintPage repeatedly for as long as a page sets HasMorePages.
        /// </summary>
        public static void Print_DataGridView(DataGridView dgv1, string Total, string Name, string billno)
        {
            billTotal = Total;
            customerName = Name;
            billNumber = billno;
            dataGridView4 = dgv1;

			// These width settings change the caller's grid on screen. The printed column widths
			// come from the fixed rectangles in PrintPage instead.
			if (dataGridView4.Columns.Contains("SLNO") && dataGridView4.Columns["SLNO"].Visible)
			{
				dataGridView4.Columns["SLNO"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
				dataGridView4.Columns["SLNO"].Width = 80;
			}
			if (dataGridView4.Columns.Contains("PRODUCT") && dataGridView4.Columns["PRODUCT"].Visible)
			{
				dataGridView4.Columns["PRODUCT"].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
			}

			//rawkind=0 for custom and it takes width in 100 of a inch and height in 100 of a inch.
			PrintPreviewDialog printPreviewDialog1 = new PrintPreviewDialog();
            // PaperSize takes hundredths of an inch, so this page is 5.8 by 8.3 inches. All
            // drawing coordinates below assume that size.
            PaperSize paperSize = new PaperSize("custom", 580,830);
            paperSize.RawKind = (int)PaperKind.Custom;
            printDocument2.DefaultPageSettings.PaperSize = paperSize;
            printDocument2.PrinterSettings.DefaultPageSettings.PaperSize = paperSize;

            printPreviewDialog1.Document = printDocument2;
            printPreviewDialog1.Dispose();
            printDocument2.BeginPrint += new PrintEventHandler(printDocument2_BeginPrint);
            printDocument2.PrintPage += new PrintPageEventHandler(printDocument2_PrintPage);
            // Handlers are detached right after Print(), or when it fails, so later calls do not
            // stack duplicate PrintPage handlers on the shared static document.
            try
            {
                printDocument2.PrintController = new ReceiptPrintController();
                printDocument2.Print();
            }
            finally
            {
                printDocument2.BeginPrint -= new PrintEventHandler(printDocument2_BeginPrint);
                printDocument2.PrintPage -= new PrintPageEventHandler(printDocument2_PrintPage);
            }
        }


        /// <summary>
        /// Without this reset, a second job on the shared document would start at the row where the
        /// previous job stopped.
        /// </summary>
        public static void printDocument2_BeginPrint(object sender, PrintEventArgs e)
        {
            rowIndex = 0;
        }
        /// <summary>
        /// Every page repeats the same header, watermark, totals and footer. Only the item rows
        /// differ from page to page.
        /// </summary>
        public static void printDocument2_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Used twice: as the gap kept above the bottom of the margin area when rows are
            // paginated, and to place the totals at 400 - 30 = 370 below the header.
            int bottomMargin = 30;      //this will be the actual margin at the bottom     

            string productName = "";
            // Runs over every row, including the last, on every page. After the first page the
            // markers are already gone from the grid.
            for (int c = 0; c <= (dataGridView4.Rows.Count - 1); c++)
            {
                if (dataGridView4.Columns.Contains("PRODUCT") && dataGridView4.Columns["PRODUCT"].Visible)
                {
                    // productName keeps its previous value when a cell is null, so an empty cell is
                    // checked with the prior row's text.
                    if (dataGridView4.Rows[c].Cells["PRODUCT"].Value != null)
                    {
                        productName = dataGridView4.Rows[c].Cells["PRODUCT"].Value.ToString().Trim();
                    }

                    // Example: "zz Valve" splits to "zz", which matches, and the cell becomes "
                    // Valve" with its leading space. The space is trimmed again the next time the
                    // cell is read.
                    string[] productWords = productName.Split(' ');
                    // A product whose first word is "zz" (any case) has that marker removed and is
                    // written back into the grid, so this changes the caller's data, not just the
                    // printout.
                    if (string.Compare("zz", productWords[0], true) == 0)
                    {
                        productName = productName.Substring(2);
                        dataGridView4.Rows[c].Cells["PRODUCT"].Value = productName;
                    }
                }
            }

            // Short date "d" in pt-BR culture gives day-first dd/MM/yyyy. The time part uses the
            // current culture.
            System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo("pt-BR");
            string dayTime = DateTime.Now.ToString("d", culture);
            string shortTime = DateTime.Now.ToShortTimeString();
            dayTime = dayTime + " " + shortTime;
            // Sets the font for the table text below. It also changes the font of the caller's
            // grid.
            dataGridView4.Font = new Font("Times New Roman", 11, FontStyle.Bold);
            // Page border, inset 15 from the top-left of the 580 by 830 page.
            e.Graphics.DrawRectangle(Pens.Black, 15, 15, 553, 803);

            currentX = 8;
			double totalValue=0;
			// If Total cannot be parsed, totalValue stays 0 and the words line is built from zero.
			double.TryParse(billTotal, out totalValue);
			NumberToEnglish converter = new NumberToEnglish();
			string amountInWords = converter.changeNumericToWords(totalValue) + "Rs/-";
			// Wording longer than 55 characters is blanked, so that line of the invoice stays
			// empty.
			if (amountInWords.Length > 55)
			{
				amountInWords = "";
			}

			string executingDirectory = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
			// Loaded from the folder of the running assembly and drawn at its own pixel size.
			// Image.FromFile throws if the file is missing.
			Image logo = Image.FromFile(System.IO.Path.Combine(executingDirectory, "z1.jpg"));
			e.Graphics.DrawImage(logo, currentX + 100, 20, logo.Width, logo.Height);
			logo.Dispose();

			using (Image tire = Image.FromFile(System.IO.Path.Combine(executingDirectory, "tire-vector.jpg")))
			using (Bitmap bitmap = new Bitmap(tire))
			{

				var newHeight = 200;
				// Sets the alpha of each pixel to 20 of 255 and keeps its colour, which turns the
				// image into a faint watermark. This per-pixel loop runs again on every page.
				for (int i = 0; i < bitmap.Height; i++)
				{
					for (int j = 0; j < bitmap.Width; j++)
					{
						var pixel = bitmap.GetPixel(j, i);
						bitmap.SetPixel(j, i, Color.FromArgb(20, pixel.R, pixel.G, pixel.B));
					}
				}
				// Pixels with the same colour as the top-left pixel become fully transparent.
				bitmap.MakeTransparent(bitmap.GetPixel(0, 0));
				// Scaled to 400 by 400 at y = 240, behind the item table and the text drawn after
				// it.
				e.Graphics.DrawImage(bitmap, currentX + 68.0f, (float)newHeight + 40, 400.0f, 400.0f);
			}

			Font firstFont = new Font("Times New Roman", 10);
			Font secondFont = new Font("Times New Roman", 15);
			Font serviceFonts = new Font("Times New Roman", 12);
			Font myFonts = new Font("Times New Roman", 10);
			Font myFonts1 = new Font("Calibri", 10);
			int columnX = 0, rowY = 0;

			// Item cells are left-aligned and vertically centred. Text too long for its rectangle
			// is cut with an ellipsis.
			StringFormat format1 = new StringFormat();
			format1.Alignment = StringAlignment.Near;
			format1.LineAlignment = StringAlignment.Center;
			format1.Trimming = StringTrimming.EllipsisCharacter;
			Pen blackPen = new Pen(Color.Black, 2.5F);

			// Header trace: address at y 110, phone at 125, tax numbers at 135, invoice line at
			// 170, customer block at 195, vehicle box at 245.
			float yPosn2 = 70;
			yPosn2 = yPosn2 + 40;
			e.Graphics.DrawString("45 HILL STREET,RIVERSIDE,LAKEVIEW,Sampletown-000000", new Font(myFonts1, FontStyle.Bold), Brushes.Black, currentX + 100, yPosn2);
			yPosn2 = yPosn2 + 15;
			e.Graphics.DrawString("  Phone :5550100001,5550100002,5550100003", new Font(myFonts, FontStyle.Bold), Brushes.Black, currentX + 156, yPosn2);
			yPosn2 = yPosn2 + 10;
			e.Graphics.DrawString("TIN N0:00000000000", new Font(myFonts, FontStyle.Regular), Brushes.Black, currentX + 10, yPosn2);
			e.Graphics.DrawString("CST N0:0000000", new Font(myFonts, FontStyle.Regular), Brushes.Black, currentX + 440, yPosn2);
			yPosn2 = yPosn2 + 25;
			yPosn2 = yPosn2 + 10;
			e.Graphics.DrawString("Invoice NO: " + billNumber, new Font(myFonts, FontStyle.Bold), Brushes.Black, currentX + 10, yPosn2);
			e.Graphics.DrawString(billType, new Font(myFonts, FontStyle.Bold), Brushes.Black, currentX + 230, yPosn2);
			e.Graphics.DrawString(dayTime, new Font(myFonts, FontStyle.Bold), Brushes.Black, currentX + 420, yPosn2);
			// Box around the invoice number, bill type and date line, starting 3 above the text.
			e.Graphics.DrawRectangle(Pens.Black, (currentX + 7), yPosn2 - 3, 553, 22);
			yPosn2 = yPosn2 + 15;			
			yPosn2 = yPosn2 + 10;
			e.Graphics.DrawString("Name & Address:", new Font(myFonts, FontStyle.Regular), Brushes.Black, currentX + 10, yPosn2);
			e.Graphics.DrawString(customerName, new Font(myFonts, FontStyle.Regular), Brushes.Black, currentX + 10, yPosn2 + 14);
			e.Graphics.DrawString("Telephone: " + phoneA, new Font(myFonts, FontStyle.Regular), Brushes.Black, currentX + 392, yPosn2);
			yPosn2 = yPosn2 + 50;
			e.Graphics.DrawRectangle(Pens.Black, (currentX + 398), yPosn2, 162, 40);
			Font vehNoFont = new Font("Times New Roman", 16);
			e.Graphics.DrawString(VehNo, new Font(vehNoFont, FontStyle.Bold), Brushes.Blue, currentX + 400, yPosn2 + 4);
			// A null con also passes this test. Concatenation treats null as empty, so site alone
			// is drawn.
			if (con != "")
			{
				e.Graphics.DrawString(con + site, new Font(myFonts, FontStyle.Regular), Brushes.Black, currentX + 10, yPosn2 + 16);
			}
			yPosn2 = yPosn2 + 20;
			// tableTop is the top of the item table: the header ends at this y, plus 20; rows
			// start 8 below tableTop.
			int tableTop = Convert.ToInt32(yPosn2.ToString());
			tableTop = tableTop + 20;
			// The totals go at a fixed y (265 + 370 + 20 = 655) whatever the row count. The
			// page-break check below is all that keeps rows from running into them.
			yPosn2 = yPosn2 + (400 - bottomMargin);
			yPosn2 = yPosn2 + 20;
			e.Graphics.DrawString("  Total: ", new Font(myFonts, FontStyle.Bold), Brushes.Black, currentX + 10, yPosn2);
			e.Graphics.DrawString(billTotal, new Font(myFonts, FontStyle.Bold), Brushes.Black, currentX + 10 + 480, yPosn2);
			// Tax is drawn only when it is non-zero, to the left of the total.
			if (TotTax !=0)
			{
				e.Graphics.DrawString(TotTax.ToString("0.00"), new Font(myFonts, FontStyle.Bold), Brushes.Black, currentX + 10 + 420, yPosn2);
			}
			e.Graphics.DrawRectangle(Pens.Black, (currentX + 7), yPosn2 - 3, 553, 22);
			yPosn2 = yPosn2 + 10;			
			yPosn2 = yPosn2 + 10;
			e.Graphics.DrawString("Discount: " + disc1, new Font(myFonts, FontStyle.Bold), Brushes.Black, currentX + 420, yPosn2);
			yPosn2 = yPosn2 + 20;
			e.Graphics.DrawString(amountInWords, new Font(myFonts, FontStyle.Bold), Brushes.Black, currentX + 10, yPosn2);

			yPosn2 = yPosn2 + 10;
			// Drawn 8 above the running y, so it shares a band with the words line above it.
			e.Graphics.DrawString("Bill Amount: " + Gtotal, new Font(serviceFonts, FontStyle.Bold), Brushes.Black, currentX + 380, yPosn2 - 8);
            yPosn2 = yPosn2 + 10;
            e.Graphics.DrawString("I/We agree to the terms & conditions.", new Font(myFonts, FontStyle.Regular), Brushes.Black, currentX + 10, yPosn2);
            yPosn2 = yPosn2 + 10;
            e.Graphics.DrawString("Northfield Tyre Centre", new Font(myFonts, FontStyle.Regular), Brushes.Black, currentX + 420, yPosn2);
            yPosn2 = yPosn2 + 10;
            e.Graphics.DrawString("Goods Received in Good Condition.", new Font(myFonts, FontStyle.Regular), Brushes.Black, currentX + 10, yPosn2);
            yPosn2 = yPosn2 + 40;
            yPosn2 = yPosn2 + 7;
            e.Graphics.DrawString("This is a computer generated Invoice", new Font(myFonts, FontStyle.Regular), Brushes.Black, currentX + 190, yPosn2);
            // Signature labels move 20 back up from the computer-generated line, to y 762.
            yPosn2 = yPosn2 - 20;
            e.Graphics.DrawString("Customer Signature", new Font(myFonts, FontStyle.Regular), Brushes.Black, currentX + 10, yPosn2);
            e.Graphics.DrawString("Authorised Signature", new Font(myFonts, FontStyle.Regular), Brushes.Black, currentX + 430, yPosn2);
            yPosn2 = yPosn2 + 40;

            float leftMargin = currentX;
            int cellcount = tableTop;
            // With a PRODUCT column the widths are 60, 250, 70, 50, 50 and 95 (575 in all);
            // without one they are 110, 60, 110, 110, 110 and 50. Both layouts read columns 0 to 5
            // and Rows[0].Height, so the grid needs at least six columns and one row.
            if (dataGridView4.Columns.Contains("PRODUCT"))
			{
				e.Graphics.DrawRectangle(Pens.Black, (currentX + 7), cellcount, 553, dataGridView4.Rows[0].Height);
				e.Graphics.DrawString(dataGridView4.Columns[0].HeaderText, dataGridView4.Font, Brushes.Black, new RectangleF(leftMargin + 10, cellcount, 60, (int)dataGridView4.Rows[0].Height), format1);
				e.Graphics.DrawString(dataGridView4.Columns[1].HeaderText, dataGridView4.Font, Brushes.Black, new RectangleF(leftMargin + 10 + 60, cellcount, 250, (int)dataGridView4.Rows[0].Height), format1);
				e.Graphics.DrawString(dataGridView4.Columns[2].HeaderText, dataGridView4.Font, Brushes.Black, new RectangleF(leftMargin + 10 + 310, cellcount, 70, (int)dataGridView4.Rows[0].Height), format1);
				e.Graphics.DrawString(dataGridView4.Columns[3].HeaderText, dataGridView4.Font, Brushes.Black, new RectangleF(leftMargin + 10 + 380, cellcount, 50, (int)dataGridView4.Rows[0].Height), format1);
				e.Graphics.DrawString(dataGridView4.Columns[4].HeaderText, dataGridView4.Font, Brushes.Black, new RectangleF(leftMargin + 10 + 430, cellcount, 50, (int)dataGridView4.Rows[0].Height), format1);
				e.Graphics.DrawString(dataGridView4.Columns[5].HeaderText, dataGridView4.Font, Brushes.Black, new RectangleF(leftMargin + 10 + 480, cellcount, 95, (int)dataGridView4.Rows[0].Height), format1);
			}
			else
			{
				e.Graphics.DrawRectangle(Pens.Black, (currentX + 7), cellcount, 580, dataGridView4.Rows[0].Height);
				e.Graphics.DrawString(dataGridView4.Columns[0].HeaderText, dataGridView4.Font, Brushes.Black, new RectangleF(leftMargin + 10, cellcount, 110, (int)dataGridView4.Rows[0].Height), format1);
				e.Graphics.DrawString(dataGridView4.Columns[1].HeaderText, dataGridView4.Font, Brushes.Black, new RectangleF(leftMargin + 10 + 110, cellcount, 60, (int)dataGridView4.Rows[0].Height), format1);
				e.Graphics.DrawString(dataGridView4.Columns[2].HeaderText, dataGridView4.Font, Brushes.Black, new RectangleF(leftMargin + 10 + 170, cellcount, 110, (int)dataGridView4.Rows[0].Height), format1);
				e.Graphics.DrawString(dataGridView4.Columns[3].HeaderText, dataGridView4.Font, Brushes.Black, new RectangleF(leftMargin + 10 + 280, cellcount, 110, (int)dataGridView4.Rows[0].Height), format1);
				e.Graphics.DrawString(dataGridView4.Columns[4].HeaderText, dataGridView4.Font, Brushes.Black, new RectangleF(leftMargin + 10 + 390, cellcount, 110, (int)dataGridView4.Rows[0].Height), format1);
				e.Graphics.DrawString(dataGridView4.Columns[5].HeaderText, dataGridView4.Font, Brushes.Black, new RectangleF(leftMargin + 10 + 500, cellcount, 50, (int)dataGridView4.Rows[0].Height), format1);
			}

			columnX = 100 + dataGridView4.Columns[0].Width;
			// Rows start 8 below the header band. Each row first moves down by its own height and
			// is then drawn, so the first row sits at 293 plus its height.
			rowY = tableTop + 8;

            // rowIndex persists across PrintPage calls, so each page resumes at the first row not yet
            // drawn; the last grid row (Count - 1) is never printed.
            while (rowIndex < (dataGridView4.Rows.Count - 1))
            {

                // The check comes before the row is drawn. The row that triggers it is skipped,
                // and rowIndex stays unchanged so it opens the next page. With the default
                // 100-unit margins, MarginBounds.Height is 630 on this paper, so a new page starts
                // once rowY passes 600.
                if (rowY > e.MarginBounds.Height - bottomMargin)
				{
					rowY = tableTop;
					columnX = 100;
					e.HasMorePages = true;
                    return;
                }
				// Rows move down by their own heights, but every cell rectangle uses the height of
				// row 0.
				rowY = rowY + dataGridView4.Rows[rowIndex].Height;
				if (dataGridView4.Columns.Contains("PRODUCT"))
				{
					e.Graphics.DrawString(dataGridView4.Rows[rowIndex].Cells[0].FormattedValue.ToString(), dataGridView4.Font, Brushes.Black, new RectangleF(leftMargin + 10, rowY, 60, (int)dataGridView4.Rows[0].Height), format1);
					// Cells 1 to 5 print their Value, an empty cell (null) as blank; cell 0 goes
					// through FormattedValue.
					e.Graphics.DrawString(Convert.ToString(dataGridView4.Rows[rowIndex].Cells[1].Value), dataGridView4.Font, Brushes.Black, new RectangleF(leftMargin + 10 + 60, rowY, 250, (int)dataGridView4.Rows[0].Height), format1);
					e.Graphics.DrawString(Convert.ToString(dataGridView4.Rows[rowIndex].Cells[2].Value), dataGridView4.Font, Brushes.Black, new RectangleF(leftMargin + 10 + 310, rowY, 70, (int)dataGridView4.Rows[0].Height), format1);
					e.Graphics.DrawString(Convert.ToString(dataGridView4.Rows[rowIndex].Cells[3].Value), dataGridView4.Font, Brushes.Black, new RectangleF(leftMargin + 10 + 380, rowY, 50, (int)dataGridView4.Rows[0].Height), format1);
					e.Graphics.DrawString(Convert.ToString(dataGridView4.Rows[rowIndex].Cells[4].Value), dataGridView4.Font, Brushes.Black, new RectangleF(leftMargin + 10 + 430, rowY, 50, (int)dataGridView4.Rows[0].Height), format1);
					e.Graphics.DrawString(Convert.ToString(dataGridView4.Rows[rowIndex].Cells[5].Value), dataGridView4.Font, Brushes.Black, new RectangleF(leftMargin + 10 + 480, rowY, 95, (int)dataGridView4.Rows[0].Height), format1);
				}
				else
				{
					e.Graphics.DrawString(dataGridView4.Rows[rowIndex].Cells[0].FormattedValue.ToString(), dataGridView4.Font, Brushes.Black, new RectangleF(leftMargin + 10, rowY, 110, (int)dataGridView4.Rows[0].Height), format1);
					e.Graphics.DrawString(Convert.ToString(dataGridView4.Rows[rowIndex].Cells[1].Value), dataGridView4.Font, Brushes.Black, new RectangleF(leftMargin + 10 + 110, rowY, 60, (int)dataGridView4.Rows[0].Height), format1);
					e.Graphics.DrawString(Convert.ToString(dataGridView4.Rows[rowIndex].Cells[2].Value), dataGridView4.Font, Brushes.Black, new RectangleF(leftMargin + 10 + 170, rowY, 110, (int)dataGridView4.Rows[0].Height), format1);
					e.Graphics.DrawString(Convert.ToString(dataGridView4.Rows[rowIndex].Cells[3].Value), dataGridView4.Font, Brushes.Black, new RectangleF(leftMargin + 10 + 280, rowY, 110, (int)dataGridView4.Rows[0].Height), format1);
					e.Graphics.DrawString(Convert.ToString(dataGridView4.Rows[rowIndex].Cells[4].Value), dataGridView4.Font, Brushes.Black, new RectangleF(leftMargin + 10 + 390, rowY, 110, (int)dataGridView4.Rows[0].Height), format1);
					e.Graphics.DrawString(Convert.ToString(dataGridView4.Rows[rowIndex].Cells[5].Value), dataGridView4.Font, Brushes.Black, new RectangleF(leftMargin + 10 + 500, rowY, 50, (int)dataGridView4.Rows[0].Height), format1);
				}
				columnX = columnX + (int)dataGridView4.Columns[0].Width;
                rowIndex++;
            }
          
        }

        /// <summary>
        /// Builds the same document as Print_DataGridView but shows it in a preview dialog, which
        /// runs the PrintPage handler to render the pages. Any exception from ShowDialog is shown
        /// in a message box instead of reaching the caller.
        /// </summary>
        public static void printpreview(DataGridView dgv, string Total, string Name, string billno)
        {
            billTotal = Total;
            customerName = Name;
            billNumber = billno;
            currentX = -5;
            dataGridView4 = dgv;                        
            PrintPreviewDialog printPreviewDialog1 = new PrintPreviewDialog();
            PaperSize paperSize = new PaperSize("Custom", 580, 830);
            paperSize.RawKind = (int)PaperKind.Custom;
            // Portrait is set explicitly here; the direct print path leaves orientation as the
            // document already has it.
            printDocument2.DefaultPageSettings.Landscape = false;
            printDocument2.DefaultPageSettings.PaperSize = paperSize;
            printDocument2.PrinterSettings.DefaultPageSettings.PaperSize = paperSize;
            // The handlers stay attached for as long as ShowDialog runs, so printing from inside
            // the preview uses the same drawing code and row reset.
            printPreviewDialog1.Document = printDocument2;
            printDocument2.BeginPrint += new PrintEventHandler(printDocument2_BeginPrint);
            printDocument2.PrintPage += new PrintPageEventHandler(printDocument2_PrintPage);
            try
            {
                // Handlers are detached however ShowDialog ends, so the next call adds no second
                // copy.
                printPreviewDialog1.ShowDialog();
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                printDocument2.BeginPrint -= new PrintEventHandler(printDocument2_BeginPrint);
                printDocument2.PrintPage -= new PrintPageEventHandler(printDocument2_PrintPage);
                printPreviewDialog1.Dispose();
            }
        }   
    }
}
