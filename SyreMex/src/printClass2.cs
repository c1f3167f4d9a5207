/*
 * Renders a bill from a DataGridView onto a custom 580 by 830 page, either straight to the printer
 * through Print_DataGridView or in a preview window through printpreview. Both entry points copy
 * the total, customer name and bill number into static fields, point the shared PrintDocument at
 * the grid, and attach BeginPrint and PrintPage only for the length of the job. Other printed
 * values, such as date, phone, vehicle number, discount and bill amount, come from public static
 * fields that the caller must fill before calling. BeginPrint resets rowIndex, and each PrintPage
 * call draws the fixed header, watermark and totals, then grid rows from rowIndex until the page
 * fills.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Drawing.Printing;
using System.Reflection;
namespace SyreMex
{
    class printClass2
    {
        /// <summary>
        /// Horizontal offset added to every x coordinate on the page; PrintPage sets it to 8 at the
        /// start of each page, so the value from printpreview does not reach the drawing.
        /// </summary>
        private static float currentX = 0;
        /// <summary>
        /// Set by the caller before printing and drawn as they stand; TotTax1 is drawn only when it
        /// is not the empty string.
        /// </summary>
        public static string disc1 = "", TotTax1 = "", phoneA ="",VehNo="",Date1 = "";

        private static string billTotal = "", customerName = "", billNumber = "";
        private static DataGridView dataGridView4;
        public static int rowIndex;
        /// <summary>
        /// One PrintDocument serves every call, so its paper size and controller carry over between
        /// calls, and the handlers must be detached after each job or they would fire twice on the
        /// next.
        /// </summary>
        private static PrintDocument printDocument2 = new PrintDocument();
        /// <summary>
        /// Gtotal is drawn on the Bill Amount line and billType in the middle of the invoice-number
        /// row.
        /// </summary>
        public static string Gtotal, pay, balance, billType, oldbalance;
        /// <summary>
        /// con and site are joined and printed under the address block, skipped only when con
        /// equals the empty string.
        /// </summary>
        public static string con, site;
        public static void Print_DataGridView(DataGridView dgv1, string Total, string Name,string billno)
        {
            billTotal = Total;
            customerName = Name;
            billNumber = billno;
            dataGridView4 = dgv1;

            // These width and sizing changes apply to the grid as shown on screen; the printed
            // columns use the fixed rectangles in PrintPage instead.
            if ((dataGridView4.Columns.Contains("SLNO") && dataGridView4.Columns["SLNO"].Visible))
            {
                dataGridView4.Columns["SLNO"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None; // or Fill
                dataGridView4.Columns["SLNO"].Width = 80;
            }
            if ((dataGridView4.Columns.Contains("PRODUCT") && dataGridView4.Columns["PRODUCT"].Visible))
            {
                dataGridView4.Columns["PRODUCT"].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            }

            PrintPreviewDialog print_preview2 = new PrintPreviewDialog();
            // PaperSize dimensions are in hundredths of an inch, so this page is 5.8 by 8.3
            // inches.
            PaperSize psize = new PaperSize("custom", 580, 830);
            // A RawKind of 0 marks the size as custom rather than a standard printer paper kind.
            psize.RawKind = 0;
            printDocument2.DefaultPageSettings.PaperSize = psize;


            // The size is set on both the document and its printer settings, so either one that is
            // consulted gives the same page.
            printDocument2.PrinterSettings.DefaultPageSettings.PaperSize = psize;
            print_preview2.Document = printDocument2;
            print_preview2.Dispose();
            printDocument2.BeginPrint += new PrintEventHandler(printDocument2_BeginPrint);
            printDocument2.PrintPage += new PrintPageEventHandler(printDocument2_PrintPage);

            // Print runs the whole job before returning, so the handlers are removed only after
            // every page has been drawn, or when it fails.
            try
            {
                // This controller stays assigned on the shared document after the call returns.
                printDocument2.PrintController = new ReceiptPrintController();
                printDocument2.Print();
            }
            finally
            {
                printDocument2.BeginPrint -= new PrintEventHandler(printDocument2_BeginPrint);
                printDocument2.PrintPage -= new PrintPageEventHandler(printDocument2_PrintPage);
            }
        }
        public static void printDocument2_BeginPrint(object sender, PrintEventArgs e)
        {
            // BeginPrint runs once per print job and before the first page, so resetting rowIndex
            // here makes a repeat print or a preview start again from the first row.
            rowIndex = 0;
        }

        public static void printDocument2_PrintPage(object sender, PrintPageEventArgs e)
        {
            int margin_x = 30; string str = "";
            // Runs on every PrintPage call, so the cleanup is repeated on each page of the job.
            for (int i = 0; i <= dataGridView4.Rows.Count - 1; i++)
            {
                if ((dataGridView4.Columns.Contains("PRODUCT") && dataGridView4.Columns["PRODUCT"].Visible))
                {
                    if (dataGridView4.Rows[i].Cells["PRODUCT"].Value != null)
                    {
                        str = dataGridView4.Rows[i].Cells["PRODUCT"].Value.ToString().Trim();
                    }
                    // Split always returns at least one element, so words[0] exists even for an
                    // empty name.
                    string[] words = str.Split(' ');
                    // A product name whose first word is "zz" in any case loses that marker. The
                    // cleaned value is written back into the grid cell, so the change stays
                    // visible after printing.
                    if (string.Compare("zz", (words[0]), true) == 0)
                    {
                        // Only the two marker characters are removed, so "zz Tyre" becomes " Tyre"
                        // with its leading space kept.
                        str = str.Substring(2);
                        dataGridView4.Rows[i].Cells["PRODUCT"].Value = str;
                    }
                }
            }

             
            // The grid's own font is replaced, which changes it on screen too; this font is used
            // below for the item table.
            dataGridView4.Font = new Font("Times New Roman", 11, FontStyle.Bold);
            
            // Page border from 15 to 568 across and 15 to 818 down, inside the 580 by 830 page.
            e.Graphics.DrawRectangle(Pens.Black, 15, 15, 553, 803);
            currentX = 8;
            
            double totalValue = 0 ;
            // If billTotal does not parse, totalValue stays 0 and the amount in words is produced
            // for zero.
            double.TryParse(billTotal, out totalValue);
            NumberToEnglish converter = new NumberToEnglish();
            string amountInWords = converter.changeNumericToWords(totalValue) + "Rs/-";
            // A long amount is not wrapped; the whole words line is left blank instead.
            if (amountInWords.Length > 55)
            {
                amountInWords = "";
            }

            string rootDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
           
            // Both images are loaded from the executable's folder on every page, and
            // Image.FromFile throws if a file is missing, which stops the page.
            Image s = Image.FromFile(Path.Combine(rootDirectory, "z1.jpg"));

            e.Graphics.DrawImage(s, currentX+100, 20, s.Width, s.Height);
            s.Dispose();

            using (Image tire = Image.FromFile(Path.Combine(rootDirectory, "tire-vector.jpg")))
            using (Bitmap bmp = new Bitmap(tire))
            {

                // Despite its name, this is the top offset of the watermark, which is drawn at y
                // 240 as a 400 by 400 square.
                int imageheight = 200;
                Color c;
                for (int py = 0; py < bmp.Height; py++)
                    for (int px = 0; px < bmp.Width; px++)
                    {
                        c = bmp.GetPixel(px, py);
                        // Every pixel keeps its colour but gets alpha 20 out of 255, so the
                        // picture prints as a faint watermark.
                        bmp.SetPixel(px, py, Color.FromArgb(20, c.R, c.G, c.B));
                    }
                // Pixels equal to the top-left pixel, already at alpha 20, become fully
                // transparent, removing a flat background.
                bmp.MakeTransparent(bmp.GetPixel(0, 0));
                e.Graphics.DrawImage(bmp, currentX + 68, imageheight + 40, 400, 400);
            }

            Font stringFont = new Font("Times New Roman", 10);


            Font stringFont2 = new Font("Times New Roman", 15);


            Font stringFontbold = new Font("Times New Roman", 12);

            Font stringFont1 = new Font("Times New Roman", 10);
            Font stringHeaderFont = new Font("Calibri", 10);
            int feed = 0;
            int yFeed = 0;
            StringFormat cellFormat = new StringFormat();
            cellFormat.Alignment = StringAlignment.Near;
            cellFormat.LineAlignment = StringAlignment.Center;
            cellFormat.Trimming = StringTrimming.EllipsisCharacter;

            Pen whitePen = new Pen(Color.Black, 2.5f);
            // Header layout from here is fixed: the address at 110, phone at 125, tax numbers at
            // 135 and the invoice row at 170.
            float currentY =70; currentY +=40;

            e.Graphics.DrawString("12 MAIN ROAD,SAMPLE NAGAR,EXAMPLETOWN-600001", new Font(stringHeaderFont, FontStyle.Bold), Brushes.Black, currentX + 96, currentY);
            currentY += 15;
            e.Graphics.DrawString("  Phone :9000000001,9000000002,9000000003", new Font(stringFont1, FontStyle.Bold), Brushes.Black, currentX + 152, currentY);
            currentY += 10;
             
            e.Graphics.DrawString("TIN N0:00000000000", new Font(stringFont1, FontStyle.Regular), Brushes.Black, currentX + 10, currentY);
            e.Graphics.DrawString("CST N0:0000000", new Font(stringFont1, FontStyle.Regular), Brushes.Black, currentX + 448, currentY);

            currentY += 25;
            currentY += 10;

            e.Graphics.DrawString("Invoice NO: " + billNumber, new Font(stringFont1, FontStyle.Bold), Brushes.Black, currentX +10, currentY);
            e.Graphics.DrawString(billType, new Font(stringFont1, FontStyle.Bold), Brushes.Black, currentX + 230, currentY);
            e.Graphics.DrawString(Date1, new Font(stringFont1, FontStyle.Bold), Brushes.Black, currentX + 448, currentY);
            
            // Box around the invoice row, from y 167 and 22 high, sharing the border's left and
            // right edges at 15 and 568.
            e.Graphics.DrawRectangle(Pens.Black, currentX + 7, currentY-3, 553, 22);

            currentY += 15;
            currentY += 10;

            e.Graphics.DrawString("Name & Address:", new Font(stringFont1, FontStyle.Regular), Brushes.Black, currentX + 10, currentY);

            e.Graphics.DrawString(customerName , new Font(stringFont1, FontStyle.Regular), Brushes.Black, currentX + 10, currentY + 14);
            e.Graphics.DrawString("Telephone: " + phoneA, new Font(stringFont1, FontStyle.Regular), Brushes.Black, currentX + 392, currentY );
            currentY += 50;
            // The vehicle-number box runs from x 406 to 568, so its right side meets the page
            // border.
            e.Graphics.DrawRectangle(Pens.Black, currentX + 398, currentY, 162, 40);
            Font stringVehNo = new Font("Times New Roman", 16);
            e.Graphics.DrawString(VehNo, new Font(stringVehNo, FontStyle.Bold), Brushes.Blue, currentX + 400, currentY+4);

            if (con != "")
            {
                e.Graphics.DrawString(con + site, new Font(stringFont1, FontStyle.Regular), Brushes.Black, currentX + 10, currentY + 16);
            }

            currentY += 20;
            // currentY is 265 here; the round trip through a string only works while every step
            // above stays a whole number, since a fractional text would not convert.
            int y =Convert.ToInt32(currentY.ToString());
            // y, 285 with the current steps, is the top of the item table header.
            y += 20;
            // Reserves 370 plus 20 for the item table, putting the Total row at 655.
            currentY += 400 - margin_x; currentY += 20;

            e.Graphics.DrawString("  Total: ", new Font(stringFont1, FontStyle.Bold), Brushes.Black, currentX + 10, currentY);
            e.Graphics.DrawString(billTotal, new Font(stringFont1, FontStyle.Bold), Brushes.Black, currentX + 10 + 480, currentY);

            if (TotTax1 != "") 
            {
                e.Graphics.DrawString(TotTax1, new Font(stringFont1, FontStyle.Bold), Brushes.Black, currentX + 10 + 420, currentY);
            }
            e.Graphics.DrawRectangle(Pens.Black, currentX + 7, currentY - 3, 553, 22);
            currentY += 10;
            currentY += 10;
            // Discount sits on its own line at 675, under the Total box.
            e.Graphics.DrawString("Discount: " + disc1, new Font(stringFont1, FontStyle.Bold), Brushes.Black, currentX + 420, currentY);
            currentY +=20;
            e.Graphics.DrawString(amountInWords, new Font(stringFont1, FontStyle.Bold), Brushes.Black, currentX + 10, currentY);

            currentY += 10;
            // Drawn 8 above the current line, so it shares height with the amount in words at
            // roughly 697.
            e.Graphics.DrawString("Bill Amount: " + Gtotal, new Font(stringFontbold, FontStyle.Bold), Brushes.Black, currentX + 380, currentY-8);
            currentY += 10;
            e.Graphics.DrawString("I/We agree to the terms & conditions.", new Font(stringFont1, FontStyle.Regular), Brushes.Black, currentX + 10, currentY);
            currentY += 10;
            e.Graphics.DrawString("Sample Tyre Traders", new Font(stringFont1, FontStyle.Regular), Brushes.Black, currentX + 420, currentY);
            currentY += 10;
            e.Graphics.DrawString("Goods Received in Good Condition.", new Font(stringFont1, FontStyle.Regular), Brushes.Black, currentX + 10, currentY);

            currentY += 40;
            currentY += 7;
            e.Graphics.DrawString("This is a computer generated Invoice", new Font(stringFont1, FontStyle.Regular), Brushes.Black, currentX + 190, currentY);
            // Moves back up 20, so the signature captions at 762 sit above the computer-generated
            // note at 782.
            currentY -= 20;
            e.Graphics.DrawString("Customer Signature" , new Font(stringFont1, FontStyle.Regular), Brushes.Black, currentX + 10, currentY);
            e.Graphics.DrawString("Authorised Signature" , new Font(stringFont1, FontStyle.Regular), Brushes.Black, currentX + 430, currentY);
            currentY += 40;
          
                // Needs at least one grid row, because the header height is taken from Rows[0].
                e.Graphics.DrawRectangle(Pens.Black, currentX + 7, (float)y, 553, dataGridView4.Rows[0].Height);
                // The six header cells are laid out side by side from x 18, with widths 60, 250,
                // 70, 50, 50 and 95, so each starts where the previous ends.
                e.Graphics.DrawString(dataGridView4.Columns[0].HeaderText, dataGridView4.Font, Brushes.Black, new RectangleF(currentX + 10, y, 60, dataGridView4.Rows[0].Height), cellFormat);
                e.Graphics.DrawString(dataGridView4.Columns[1].HeaderText, dataGridView4.Font, Brushes.Black, new RectangleF(currentX + 10+ 60, y, 250, dataGridView4.Rows[0].Height), cellFormat);
                e.Graphics.DrawString(dataGridView4.Columns[2].HeaderText, dataGridView4.Font, Brushes.Black, new RectangleF(currentX + 10+310, y, 70, dataGridView4.Rows[0].Height), cellFormat);
                e.Graphics.DrawString(dataGridView4.Columns[3].HeaderText, dataGridView4.Font, Brushes.Black, new RectangleF(currentX + 10+380, y, 50, dataGridView4.Rows[0].Height), cellFormat);
                e.Graphics.DrawString(dataGridView4.Columns[4].HeaderText, dataGridView4.Font, Brushes.Black, new RectangleF(currentX + 10+430, y, 50, dataGridView4.Rows[0].Height), cellFormat);
                e.Graphics.DrawString(dataGridView4.Columns[5].HeaderText, dataGridView4.Font, Brushes.Black, new RectangleF(currentX + 10 +480, y, 95, dataGridView4.Rows[0].Height), cellFormat);

                feed = 100 + dataGridView4.Columns[0].Width;
                // The first row is drawn one row height below 293, just under the header.
                yFeed = y + 8;
                // rowIndex is the next grid row to print and persists across PrintPage calls, so a
                // later page resumes where the previous one stopped. The loop stops one row short of
                // Rows.Count, which leaves out the last row of the grid.
                while (rowIndex < dataGridView4.Rows.Count - 1)
                {
                    // When the next row would fall within margin_x of the bottom of the margin
                    // area, the method returns with HasMorePages set. The next call redraws the
                    // whole page, including header, logo and totals, and then continues from row
                    // rowIndex.
                    if (yFeed > e.MarginBounds.Height - margin_x)
                    {
                        // With the default 100-hundredths margins, MarginBounds.Height is 630 on
                        // this page, so a new page is asked for once yFeed passes 600.
                        yFeed = y;
                        feed = 100;
                        e.HasMorePages = true;
                        return;
                    }

                    yFeed += dataGridView4.Rows[rowIndex].Height;
                    // The first column prints the grid's formatted value; the others print the raw
                    // Value, and Convert.ToString turns a null cell into an empty string.
                    e.Graphics.DrawString(dataGridView4.Rows[rowIndex].Cells[0].FormattedValue.ToString(), dataGridView4.Font, Brushes.Black, new RectangleF(currentX + 10, yFeed, 60, dataGridView4.Rows[0].Height), cellFormat);
                    e.Graphics.DrawString(Convert.ToString(dataGridView4.Rows[rowIndex].Cells[1].Value), dataGridView4.Font, Brushes.Black, new RectangleF(currentX + 10 + 60, yFeed, 250, dataGridView4.Rows[0].Height), cellFormat);
                    e.Graphics.DrawString(Convert.ToString(dataGridView4.Rows[rowIndex].Cells[2].Value), dataGridView4.Font, Brushes.Black, new RectangleF(currentX + 10 + 310, yFeed, 70, dataGridView4.Rows[0].Height), cellFormat);
                    e.Graphics.DrawString(Convert.ToString(dataGridView4.Rows[rowIndex].Cells[3].Value), dataGridView4.Font, Brushes.Black, new RectangleF(currentX + 10 + 380, yFeed, 50, dataGridView4.Rows[0].Height), cellFormat);
                    e.Graphics.DrawString(Convert.ToString(dataGridView4.Rows[rowIndex].Cells[4].Value), dataGridView4.Font, Brushes.Black, new RectangleF(currentX + 10 + 430, yFeed, 50, dataGridView4.Rows[0].Height), cellFormat);
                    e.Graphics.DrawString(Convert.ToString(dataGridView4.Rows[rowIndex].Cells[5].Value), dataGridView4.Font, Brushes.Black, new RectangleF(currentX + 10 + 480, yFeed, 95, dataGridView4.Rows[0].Height), cellFormat);
                    feed += dataGridView4.Columns[0].Width;
                    // Advanced only after the row is drawn, so a page break never skips or repeats
                    // a row.
                    rowIndex++;
                }
        }
        public static void printpreview(DataGridView dgv,string Total, string Name, string billno)
        {
            billTotal = Total;
            customerName = Name;
            billNumber = billno;
            // Overwritten to 8 when PrintPage starts drawing each page.
            currentX = -5;
            dataGridView4 = dgv;
            PrintPreviewDialog print_preview2 = new PrintPreviewDialog();

            PaperSize psize = new PaperSize("Custom", 580, 830);  //(w,h)   580--w,830--h

            psize.RawKind = 0;


            // Preview forces portrait; Print_DataGridView leaves orientation as the document
            // already has it.
            printDocument2.DefaultPageSettings.Landscape = false;
            printDocument2.DefaultPageSettings.PaperSize = psize;



            printDocument2.PrinterSettings.DefaultPageSettings.PaperSize = psize;
            print_preview2.Document = printDocument2;
            printDocument2.BeginPrint += new PrintEventHandler(printDocument2_BeginPrint);
            printDocument2.PrintPage += new PrintPageEventHandler(printDocument2_PrintPage);
            try
            {
                // The handlers are removed however the dialog closes, so a later call adds no
                // second set.
                print_preview2.ShowDialog();  
            }
            catch(Exception ex)
            {
                // Any exception from the dialog is shown to the user and not rethrown, so the
                // caller carries on after a failed preview.
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                printDocument2.BeginPrint -= new PrintEventHandler(printDocument2_BeginPrint);
                printDocument2.PrintPage -= new PrintPageEventHandler(printDocument2_PrintPage);
                // The dialog is disposed only after it closes, unlike in Print_DataGridView, where
                // the preview dialog is never shown.
                print_preview2.Dispose();
            }
        }

    }
}
