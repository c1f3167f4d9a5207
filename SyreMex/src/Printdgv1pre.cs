/*
 * Prints a DataGridView as a narrow receipt-style pre-order bill through one static PrintDocument.
 * Print_DataGridView prepares the grid in place: it drops some columns, sums quantities, shortens
 * product names and fixes widths. It then lets PrintOption pick columns and rows, sizes the paper
 * to the summed row height, attaches the two handlers and prints. BeginPrint resets the per-print
 * state, PrintPage lays out columns on page 1 and draws the date, headers and rows, and DrawFooter
 * draws the shop heading and the totals. All of these share static fields, so printing must start
 * through Print_DataGridView and only one print can run at a time.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Data.SqlClient;



namespace SyreMex

{
    /// <summary>
    /// As a form it only gets the empty designer layout; all printing work is in static members, so
    /// no instance is needed to print.
    /// </summary>
    public class Printdgv1pre : Form

    {
        /// <summary>
        /// Built in BeginPrint: left-aligned, vertically centred and trimmed by character; used for
        /// header text and text or link cells.
        /// </summary>
        private static StringFormat StrFormat;
        /// <summary>
        /// Used only for combo box cell text: vertically centred, no wrapping, and an ellipsis when
        /// the text is too long.
        /// </summary>
        private static StringFormat StrFormatComboBox;
        /// <summary>
        /// These three controls are reused for every cell of their kind: each is resized, rendered
        /// into a bitmap, and the bitmap is drawn on the page.
        /// </summary>
        private static Button CellButton;
        private static CheckBox CellCheckBox;
        private static ComboBox CellComboBox;
        private static int TotalWidth;
        /// <summary>
        /// Index of the next grid row to print; it survives between PrintPage calls, so a following
        /// page resumes where the last one stopped.
        /// </summary>
        private static int RowPos;
        private static int RowPos1;
        /// <summary>
        /// True when the date and column headers must be drawn before the next row.
        /// </summary>
        private static bool NewPage;
        private static int PageNo;
        /// <summary>
        /// Height of the row being drawn; DrawFooter lowers it by 30 and places the shop heading
        /// from it.
        /// </summary>
        private static int CellHeight;
        /// <summary>
        /// Rows drawn on page 1 only; while it is zero, PrintPage draws no footer.
        /// </summary>
        private static int RowsPerPage;
        private static DataGridView dgv;
        private static String billTotal;
        private static String customerName;
        private static String billNumber;
        private static String paidAmount;
        private static String balanceAmount;
        private static string billRemarks;
        /// <summary>
        /// Vertical base set when the headers are drawn; DrawFooter offsets the totals and remarks
        /// from it.
        /// </summary>
        private static float allign1;
        /// <summary>
        /// ColumnLefts, ColumnWidths and ColumnTypes are parallel: entry n of each describes the
        /// nth printed column.
        /// </summary>
        private static ArrayList ColumnLefts = new ArrayList();
        private static ArrayList ColumnWidths = new ArrayList();
        private static ArrayList ColumnTypes = new ArrayList();
        /// <summary>
        /// Sum of all row heights plus 10; it sets the paper height and the vertical position of
        /// the totals.
        /// </summary>
        private static int CellHeight1 = 0;
        /// <summary>
        /// Quantity total printed in the footer; recomputed on each call.
        /// </summary>
        public static float qty = 0;
        public static string Alreadypaid = "";
        public static string disc1 = "";
        public static string Gtotal = "";
        public static float TotTax = 0;
        /// <summary>
        /// Empty keeps whatever printer printDoc already targets.
        /// </summary>
        public static string printername = "";
       public static string companyname = "";
        public static string content = "";
        public static string address = "";
        public static string tinno = "";
        public static string phoneno = "";
        /// <summary>
        /// Shared by every call; handlers are attached per call and detached in the finally block.
        /// </summary>
        private static PrintDocument printDoc = new PrintDocument();
        private static string PrintTitle = "DEMO SHOP";

        /// <summary>
        /// Columns are matched by HeaderText, so two columns with the same header text print or are
        /// skipped together.
        /// </summary>
        private static List<string> SelectedColumns = new List<string>();

        private static List<string> AvailableColumns = new List<string>();
        /// <summary>
        /// When false, only selected grid rows are printed.
        /// </summary>
        private static bool PrintAllRows = false;
        private static bool FitToPageWidth = false;
        private static int HeaderHeight = 0;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only builds the empty designer layout.
        /// </summary>
        public Printdgv1pre()

        {
            InitializeComponent();
        }

        /// <summary>
        /// The arguments land in billTotal to billRemarks, which DrawFooter prints as total, name,
        /// bill number, paid, balance and remarks. An empty string leaves that item out. companyname, address, tinno,
        /// phoneno, disc1, Alreadypaid and TotTax are read from the public static fields, so set
        /// them before calling.
        /// </summary>
        public static void Print_DataGridView(DataGridView dgv1, string total, string name, string billno, string paid, string balance, string remarks)
        {
            PrintDocument document = new PrintDocument();

            if (printername != "")

            {

                // Only printDoc gets the name, and it stays set for later calls even if they pass
                // an empty printername.
                printDoc.PrinterSettings.PrinterName = printername;
            }

            billTotal = total;
            customerName = name;
            billNumber = billno;
            paidAmount = paid;
            balanceAmount = balance;
            billRemarks = remarks;
            document.DefaultPageSettings.PaperSize = new PaperSize("PaperA4", 300, 1180);
            try

            {
                // The grid passed in is changed in place from here on: its font, removed columns,
                // product text and column widths stay changed after printing.
                dgv = dgv1;
                dgv.Font = new System.Drawing.Font("Times New Roman", 8);
                GridStyle.Inherit(dgv);

                // Only a visible SLNO column is removed; a hidden one stays, but it never prints,
                // since only visible columns are offered and drawn.
                if (dgv.Columns.Contains("SLNO") && dgv.Columns["SLNO"].Visible)
                {
                    dgv.Columns.Remove("SLNO");
                }

                if (dgv.Columns.Contains("TAX") && dgv.Columns["TAX"].Visible)
                {
                    dgv.Columns.Remove("TAX");
                }

                // Reset because qty is static and would otherwise add onto the previous bill.
                // Example: QTY cells "2", "1.5" and "x" give 3.5, since a value that fails to
                // parse adds 0.
                qty = 0;
                //Column Width Changing 
                for (int count = 0; count <= dgv.Rows.Count - 1; count++)
                {
                    if (dgv.Columns.Contains("QTY") && dgv.Columns["QTY"].Visible == true)
                    {


                        if (dgv1.Rows[count].Cells["QTY"].Value != null)
                        {
                            float rowQty = 0;
                            Single.TryParse(dgv1.Rows[count].Cells["QTY"].Value.ToString().Trim(), out rowQty);
                            qty = rowQty + qty;

                        }
                    }
                    int nameStart = 0;
                    string productName = "";
                    if (dgv.Columns.Contains("PRODUCT") && dgv.Columns["PRODUCT"].Visible == true)
                    {
                        if (dgv1.Rows[count].Cells["PRODUCT"].Value != null)
                        {
                            productName = dgv1.Rows[count].Cells["PRODUCT"].Value.ToString().Trim();
                        }
                        // The split happens before any "zz" is removed, so productWords still
                        // holds the words of the unmodified name.
                        string[] productWords = productName.Split(' ');
                        // A leading word "zz", in any case, is a marker and is removed.
                        if (String.Compare("zz", productWords[0], true) == 0)
                        {
                            productName = productName.Substring(2);
                            dgv1.Rows[count].Cells["PRODUCT"].Value = productName;

                        }
                        // With more than three words, the name is cut to at most 12 characters,
                        // starting at the last occurrence of the second word. Example: "Fresh Red
                        // Apple Juice" becomes "Red Apple Ju".
                        if (productWords.Length > 3)
                        {
                            nameStart = productName.LastIndexOf(productWords[1]);
                            if (nameStart != -1)
                            {
                                String shortName = productName.Substring(nameStart, Math.Min(12, productName.Length - nameStart));
                                dgv.Rows[count].Cells["PRODUCT"].Value = shortName;

                            }
                        }
                        FitToPageWidth = false;
                        // These widths are set for each row whenever a PRODUCT column exists, so
                        // RATE, QTY and AMT must exist as well, or the error box is shown.
                        // Together they add up to 280, the paper width.
                        dgv.Columns["PRODUCT"].Width = 100;
                        dgv.Columns["RATE"].Width = 60;
                        dgv.Columns["QTY"].Width = 45;
                        dgv.Columns["AMT"].Width = 75;
                    }
                }
                // Only visible columns are offered, listed by header text, the same text
                // SelectedColumns is later matched against.
                AvailableColumns.Clear();
                foreach (DataGridViewColumn column in dgv.Columns)
                {
                    if (column.Visible)
                    {
                        AvailableColumns.Add(column.HeaderText);
                    }
                }
                PrintOption PrintOptionForm = new PrintOption(AvailableColumns);

                // On cancel nothing prints; the finally block still runs, and removing handlers
                // that were never attached does nothing.
                if (PrintOptionForm.ShowDialog() != DialogResult.OK)
                {
                    PrintOptionForm.Dispose();
                    return;
                }

                PrintTitle = PrintOptionForm.PrintTitle;
                PrintAllRows = PrintOptionForm.PrintAllRows;
                FitToPageWidth = false;
                SelectedColumns = PrintOptionForm.GetSelectedColumns();
                PrintOptionForm.Dispose();
                // Only the selected rows print then, so only they count in the Qty.
                if (!PrintAllRows && dgv.Columns.Contains("QTY") && dgv.Columns["QTY"].Visible)
                {
                    qty = PrintOption.SelectedQty(dgv, out _);
                }

                // Every row counts here, selected or not. Example: 10 rows of height 22 give 230,
                // so the paper is 280 by 530 hundredths of an inch.
                CellHeight1 = 0;
                RowPos1 = 0;
                while (RowPos1 < dgv.Rows.Count)
                {
                    DataGridViewRow Row = dgv.Rows[RowPos1];
                    RowPos1++;
                    CellHeight1 += Row.Height;
                }
                CellHeight1 += 10;

                printDoc.DefaultPageSettings.PaperSize = new PaperSize("rA4", 280, CellHeight1 + 300);
                RowsPerPage = 0;
                var printPrv = new PrintPreviewDialog();
                printPrv.Document = printDoc;
                printPrv.Document = document;
                printPrv.Dispose();


                // Attached only for this call, so BeginPrint and PrintPage read the static state
                // just set above.
                printDoc.BeginPrint += new PrintEventHandler(PrintDoc_BeginPrint);
                printDoc.PrintPage += new PrintPageEventHandler(PrintDoc_PrintPage);

                printDoc.PrintController = new ReceiptPrintController();

                // Print is synchronous: BeginPrint runs, then PrintPage repeats until HasMorePages
                // is false, and only then does the finally block detach the handlers.
                printDoc.Print();

            }



            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Detaching matters because printDoc is static and reused, also after a print
                // that failed. If left attached, each later call would add another pair of
                // handlers and every page would be drawn once per earlier call. Removing a new
                // delegate works because delegates compare equal by target and method.
                printDoc.BeginPrint -= new PrintEventHandler(PrintDoc_BeginPrint);
                printDoc.PrintPage -= new PrintPageEventHandler(PrintDoc_PrintPage);
            }



        }



        /// <summary>
        /// Runs once per print, before any page. It resets the state PrintPage relies on, so the
        /// page count, column lists and row position start fresh.
        /// </summary>
        private static void PrintDoc_BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e)

        {
            try
            {
                StrFormat = new StringFormat();
                StrFormat.Alignment = StringAlignment.Near;
                StrFormat.LineAlignment = StringAlignment.Center;
                StrFormat.Trimming = StringTrimming.Character;

                StrFormatComboBox = new StringFormat();
                StrFormatComboBox.LineAlignment = StringAlignment.Center;
                StrFormatComboBox.FormatFlags = StringFormatFlags.NoWrap;
                StrFormatComboBox.Trimming = StringTrimming.EllipsisCharacter;

                // Cleared because the lists are static; PrintPage refills them on page 1, and
                // stale entries would shift every index.
                ColumnLefts.Clear();
                ColumnWidths.Clear();
                ColumnTypes.Clear();
                CellHeight -= 30;
                RowsPerPage = 0;
                CellButton = new Button();
                CellCheckBox = new CheckBox();
                CellComboBox = new ComboBox();

                TotalWidth = 0;

                // Sum of the widths of the printed columns only.
                foreach (DataGridViewColumn GridCol in dgv.Columns)
                {
                    if (GridCol.Visible && SelectedColumns.Contains(GridCol.HeaderText))
                    {
                        TotalWidth += GridCol.Width;
                    }
                }

                // PageNo 1 makes PrintPage build the column layout, and NewPage makes it draw the
                // date and headers before the first row.
                PageNo = 1;

                NewPage = true;

                RowPos = 0;
            }

            catch (Exception f)
            {
                MessageBox.Show(f.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Called once per page. Draws rows from RowPos on and then draws the footer, or sets
        /// HasMorePages so that another page follows.
        /// </summary>
        private static void PrintDoc_PrintPage(object sender, PrintPageEventArgs e)
        {

            int CellLeft = 0, i, CellWidth = 0;



            int HeaderTop = e.MarginBounds.Top;
            // Columns start 80 left of the margin. With the default margin of 100 and widths 100,
            // 60, 45 and 75, the lefts are 20, 120, 180 and 225.
            int columnLeft = e.MarginBounds.Left - 80;

            try
            {
                // The layout is built once, on page 1, and reused for later pages.
                if (PageNo == 1)
                {
                    foreach (DataGridViewColumn GridCol in dgv.Columns)
                    {
                        if (GridCol.Visible && SelectedColumns.Contains(GridCol.HeaderText))
                        {
                            if (FitToPageWidth)
                            {
                                CellWidth = (int)Math.Floor(((double)GridCol.Width / (double)TotalWidth) * TotalWidth * (290.0 / TotalWidth));
                            }
                            else
                            {
                                CellWidth = GridCol.Width;
                            }
                            SizeF headerSize = e.Graphics.MeasureString(GridCol.HeaderText, GridCol.InheritedStyle.Font, CellWidth);

                            // Overwritten for each column, so the last printed column's measured
                            // header height plus 11 is used for every header.
                            HeaderHeight = (int)(headerSize.Height + 11);

                            ColumnLefts.Add(columnLeft);
                            ColumnWidths.Add(CellWidth);
                            // The column type decides below how each cell is drawn.
                            ColumnTypes.Add(GridCol.GetType());
                            columnLeft += CellWidth;
                        }
                    }
                }


                //Print Rows
                while (RowPos <= dgv.Rows.Count - 1)
                {
                    DataGridViewRow GridRow = dgv.Rows[RowPos];
                    // The new-row placeholder never prints; without PrintAllRows, neither does an
                    // unselected row.
                    if (GridRow.IsNewRow || (!PrintAllRows && !GridRow.Selected))
                    {
                        RowPos++;

                        continue;
                    }
                    CellHeight = GridRow.Height;
                    // A row taller than the height summed in Print_DataGridView ends the page: the
                    // footer is drawn, and the next page starts again with headers.
                    if (CellHeight > CellHeight1)
                    {
                        DrawFooter(e, RowsPerPage);
                        NewPage = true;
                        PageNo++;
                        e.HasMorePages = true;
                        return;
                    }

                    if (NewPage)
                    {

                        DateTime now = DateTime.Now;
                        // The date uses the pt-BR short pattern, day/month/year, while the time
                        // uses the current culture's short time.
                        CultureInfo culture = new CultureInfo("pt-BR");
                        String date = now.ToString("d", culture);

                        String time = now.ToShortTimeString();
                        date = date + " " + time;
                        Font dateFont = new Font("Times New Roman", 8);

                        e.Graphics.DrawString(date, new Font(dateFont, FontStyle.Regular), Brushes.Black, e.MarginBounds.Left + (e.MarginBounds.Width - e.Graphics.MeasureString(date, new Font(dateFont, FontStyle.Regular), e.MarginBounds.Width).Width) + 50, e.MarginBounds.Top - e.Graphics.MeasureString(date, new Font(new Font(dateFont, FontStyle.Regular), FontStyle.Regular), e.MarginBounds.Width).Height - 28);

                        // allign1 is the top margin minus the date's measured height, plus 10.
                        allign1 = e.MarginBounds.Top - e.Graphics.MeasureString(date, new Font(new Font(dgv.Font, FontStyle.Regular), FontStyle.Regular), e.MarginBounds.Width).Height + 10;

                        // Headers start 10 above the top margin; from here on HeaderTop is the
                        // running y of the next line.
                        HeaderTop = e.MarginBounds.Top - 10;

                        i = 0;
                        // i advances only for printed columns, so it matches the entries added on
                        // page 1, which were added in the same column order.
                        foreach (DataGridViewColumn GridCol in dgv.Columns)
                        {
                            if (GridCol.Visible && SelectedColumns.Contains(GridCol.HeaderText))
                            {
                                e.Graphics.DrawString(GridCol.HeaderText, new Font(dgv.Font, FontStyle.Bold), new SolidBrush(GridCol.InheritedStyle.ForeColor), new RectangleF((int)ColumnLefts[i], HeaderTop, (int)ColumnWidths[i], HeaderHeight), StrFormat);
                                i++;
                            }
                        }
                        NewPage = false;
                        HeaderTop += HeaderHeight;
                    }

                    CellLeft = 0;
                    // CellLeft is an index into the column lists, not a position. It advances only
                    // for printed cells, and cells and columns are both walked by column index, so
                    // the nth printed cell meets the nth list entry.
                    foreach (DataGridViewCell Cel in GridRow.Cells)
                    {
                        if (Cel.OwningColumn.Visible && SelectedColumns.Contains(Cel.OwningColumn.HeaderText))
                        {
                            // Text and link cells print as bold 8 point text in the grid's font
                            // family, whatever font the cell itself has.
                            if (((Type)ColumnTypes[CellLeft]).Name == "DataGridViewTextBoxColumn" || ((Type)ColumnTypes[CellLeft]).Name == "DataGridViewLinkColumn")
                            {
                                e.Graphics.DrawString(Convert.ToString(Cel.Value), new Font(dgv.Font.Name, 8, FontStyle.Bold), new SolidBrush(Cel.InheritedStyle.ForeColor), new RectangleF((int)ColumnLefts[CellLeft], HeaderTop, (int)ColumnWidths[CellLeft], CellHeight), StrFormat);
                            }
                            else if (((Type)ColumnTypes[CellLeft]).Name == "DataGridViewButtonColumn")
                            {
                                // The shared Button is resized to the cell, rendered into a
                                // bitmap, drawn, and then the bitmap is freed.
                                CellButton.Text = Convert.ToString(Cel.Value);
                                CellButton.Size = new Size((int)ColumnWidths[CellLeft], CellHeight);
                                Bitmap bmpButton = new Bitmap(CellButton.Width, CellButton.Height);
                                CellButton.DrawToBitmap(bmpButton, new Rectangle(0, 0, bmpButton.Width, bmpButton.Height));
                                e.Graphics.DrawImage(bmpButton, new Point((int)ColumnLefts[CellLeft], HeaderTop));
                                bmpButton.Dispose();
                            }
                            else if (((Type)ColumnTypes[CellLeft]).Name == "DataGridViewCheckBoxColumn")
                            {
                                // The box is drawn 14 by 14, centred on a white bitmap the size of
                                // the cell. Example: a 75 by 22 cell places it at 30, 4.
                                CellCheckBox.Size = new Size(14, 14);

                                CellCheckBox.Checked = (bool)Cel.Value;
                                Bitmap bmpCheckBox = new Bitmap((int)ColumnWidths[CellLeft], CellHeight);
                                using (Graphics bmpCheckBoxGraphics = Graphics.FromImage(bmpCheckBox))
                                {
                                    bmpCheckBoxGraphics.FillRectangle(Brushes.White, new Rectangle(0, 0, bmpCheckBox.Width, bmpCheckBox.Height));
                                }
                                CellCheckBox.DrawToBitmap(bmpCheckBox, new Rectangle((bmpCheckBox.Width - CellCheckBox.Width) / 2, (bmpCheckBox.Height - CellCheckBox.Height) / 2, CellCheckBox.Width, CellCheckBox.Height));
                                e.Graphics.DrawImage(bmpCheckBox, new Point((int)ColumnLefts[CellLeft], HeaderTop));
                                bmpCheckBox.Dispose();
                            }
                            else if (((Type)ColumnTypes[CellLeft]).Name == "DataGridViewComboBoxColumn")
                            {
                                CellComboBox.Size = new Size((int)ColumnWidths[CellLeft], CellHeight);
                                Bitmap bmpComboBox = new Bitmap(CellComboBox.Width, CellComboBox.Height);
                                CellComboBox.DrawToBitmap(bmpComboBox, new Rectangle(0, 0, bmpComboBox.Width, bmpComboBox.Height));
                                e.Graphics.DrawImage(bmpComboBox, new Point((int)ColumnLefts[CellLeft], HeaderTop));
                                bmpComboBox.Dispose();
                                // The text is drawn over the rendered box, 1 to the right and 16
                                // narrower than the cell.
                                e.Graphics.DrawString(Convert.ToString(Cel.Value), Cel.InheritedStyle.Font, new SolidBrush(Cel.InheritedStyle.ForeColor), new RectangleF((int)ColumnLefts[CellLeft] + 1, HeaderTop, (int)ColumnWidths[CellLeft] - 16, CellHeight), StrFormatComboBox);
                            }
                            else if (((Type)ColumnTypes[CellLeft]).Name == "DataGridViewImageColumn")
                            {
                                // The image keeps its own size and is centred in the cell.
                                // Example: a 16 by 16 image in a 60 by 22 cell lands 22 right and
                                // 3 down from the cell's corner.
                                Rectangle CellBounds = new Rectangle((int)ColumnLefts[CellLeft], HeaderTop, (int)ColumnWidths[CellLeft], CellHeight);
                                Size ImageSize = ((Image)Cel.FormattedValue).Size;
                                e.Graphics.DrawImage((Image)Cel.FormattedValue, new Rectangle((int)ColumnLefts[CellLeft] + (CellBounds.Width - ImageSize.Width) / 2, HeaderTop + (CellBounds.Height - ImageSize.Height) / 2, ((Image)Cel.FormattedValue).Width, ((Image)Cel.FormattedValue).Height));
                            }
                            CellLeft += 1;
                        }
                    }
                    HeaderTop += CellHeight;
                    RowPos++;
                    // Only page 1 counts rows; later pages keep page 1's count.
                    if (PageNo == 1)
                    {
                        RowsPerPage++;
                    }

                }
                // With no row printed on page 1, nothing at all is drawn, not even headers, and
                // HasMorePages stays false.
                if (RowsPerPage == 0) return;
                DrawFooter(e, RowsPerPage);
                e.HasMorePages = false;
            }


            catch (Exception h)
            {
                MessageBox.Show(h.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Draws the shop heading near the top and the totals block below the rows. The heading
        /// items are placed from CellHeight, the height of the last row drawn; the totals are
        /// placed from CellHeight1, the summed row height.
        /// </summary>
        private static void DrawFooter(PrintPageEventArgs e, int RowsPerPage)
        {

            Font companyFont = new Font("Times New Roman", 14);
            Font bodyFont = new Font("Arial", 8);
            Font shopDetailsFont = new Font("Arial", 6);


            int printedRows;
            if (PrintAllRows)
            {
                if (dgv.Rows[dgv.Rows.Count - 1].IsNewRow)
                {
                    printedRows = dgv.Rows.Count - 1;

                }
                else
                {
                    printedRows = dgv.Rows.Count;
                }
            }
            else
            {
                printedRows = dgv.SelectedRows.Count;
            }

            // Both are lowered by 30 on every call. Example: a last row of height 22 gives
            // CellHeight -8, which puts the company box at y 2, the address at 22 and the long
            // dashed line at 82.
            CellHeight1 -= 30;
            CellHeight -= 30;





            // An empty billTotal leaves out the whole totals, paid and balance block. billRemarks,
            // customerName and billNumber each gate their own line the same way.
            if (billTotal != "")
            {

                // Base of the totals block: allign1 plus the company font height plus 55. Total,
                // Qty and the discount lines sit 25 above CellHeight1 + allign.
                float allign = allign1 + companyFont.Height + 55;
                e.Graphics.DrawString("---------------------------------------------------------------------------\n", new Font(dgv.Font, FontStyle.Bold), Brushes.Black, e.MarginBounds.Left - 100, CellHeight1 + allign - 40);


                Font labelFont = new Font("Times New Roman", 10);
                Font valueFont = new Font("Times New Roman", 10);



                e.Graphics.DrawString("Total   : ", new Font(labelFont, FontStyle.Regular), Brushes.Black, e.MarginBounds.Right - 20, CellHeight1 + allign - 25);
                int plainTotal = 1;
                float discount = 0;
                float totalValue = 0;
                Gtotal = billTotal;
                // With a discount, Total shows billTotal plus the discount and Grant Total shows
                // billTotal itself. For example, billTotal "450" and disc1 "50" print Total 500,
                // Discount 50, Grant Total 450. An unparsable value counts as 0.
                if (disc1 != "" && disc1 != "0")
                    {
                    float.TryParse(disc1, out discount);
                    float.TryParse(billTotal, out totalValue);
                    string totalWithDiscount = (totalValue + discount).ToString();
                    e.Graphics.DrawString(totalWithDiscount, new Font(labelFont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Right + 30, CellHeight1 + allign - 25);
                    plainTotal = 0;

                }
                if (plainTotal != 0)
                {
                    e.Graphics.DrawString(billTotal, new Font(labelFont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Right + 30, CellHeight1 + allign - 25);

                }

                e.Graphics.DrawString("Qty     : ", new Font(labelFont, FontStyle.Regular), Brushes.Black, e.MarginBounds.Left - 80, CellHeight1 + allign - 25);
                e.Graphics.DrawString(qty.ToString(), new Font(labelFont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Left - 20, CellHeight1 + allign - 25);
                // Printed only when non-zero, one line (20) below Qty on the left.
                if (TotTax != 0)
                {
                    e.Graphics.DrawString("TotalTax : ", new Font(labelFont, FontStyle.Regular), Brushes.Black, e.MarginBounds.Left - 80, CellHeight1 + allign - 25 + 20);
                    e.Graphics.DrawString(TotTax.ToString(), new Font(labelFont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Left - 20, CellHeight1 + allign - 25 + 20);

                }

                if (disc1 != "" && disc1 != "0")
                {
                    // Each 13 added to CellHeight1 moves every later line down, the remarks block
                    // included.
                    CellHeight1 += 13;

                    e.Graphics.DrawString("Discount :", new Font(labelFont, FontStyle.Regular), Brushes.Black, e.MarginBounds.Right - 37, CellHeight1 + allign - 25);
                    e.Graphics.DrawString(disc1, new Font(labelFont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Right + 30, CellHeight1 + allign - 25);
                    CellHeight1 += 13;
                    e.Graphics.DrawString("Grant Total :", new Font(labelFont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Right - 50, CellHeight1 + allign - 25);
                    e.Graphics.DrawString(Gtotal, new Font(labelFont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Right + 30, CellHeight1 + allign - 25);

                }
                // Alpaid goes 13 below the current line, and the 13 added to allign pushes down
                // the rule, Paid, Balance and the thank-you line, but not the remarks, which
                // compute their own allign.
                if (Alreadypaid != "")
                {

                    e.Graphics.DrawString("Alpaid : ", new Font(labelFont, FontStyle.Regular), Brushes.Black, e.MarginBounds.Right - 20, CellHeight1 + allign - 25 + 13);
                    e.Graphics.DrawString(Alreadypaid, new Font(labelFont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Right + 30, CellHeight1 + allign - 25 + 13);
                    allign += 13;


                }




                e.Graphics.DrawString("                                   ----------------------------------------\n", new Font(dgv.Font, FontStyle.Bold), Brushes.Black, e.MarginBounds.Left - 100, CellHeight1 + allign - 10);



                // paidAmount and balanceAmount print as given, even when empty, whenever billTotal
                // is non-empty.
                e.Graphics.DrawString("  Paid  : ", new Font(labelFont, FontStyle.Regular), Brushes.Black, e.MarginBounds.Right - 20, CellHeight1 + allign + 5);
                e.Graphics.DrawString(paidAmount, new Font(labelFont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Right + 30, CellHeight1 + allign + 5);
                e.Graphics.DrawString("Balance : ", new Font(labelFont, FontStyle.Regular), Brushes.Black, e.MarginBounds.Right - 30, CellHeight1 + allign + 20);
                e.Graphics.DrawString(balanceAmount, new Font(labelFont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Right + 30, CellHeight1 + allign + 20);
                e.Graphics.DrawString("---------Thankyou For Shopping With Us-----------------------\n", new Font(dgv.Font, FontStyle.Bold), Brushes.Black, e.MarginBounds.Left - 100, CellHeight1 + allign + 38);
            }

            if (billRemarks != "")
            {
                // Remarks use their own base, 105 instead of 55 past the company font height. The
                // text sits 10 below and 40 right of where the label starts.
                float allign = allign1 + companyFont.Height + 105;
                Font labelFont = new Font("Times New Roman", 10);
                Font valueFont = new Font("Times New Roman", 10);



                e.Graphics.DrawString("Remarks  : ", new Font(labelFont, FontStyle.Regular), Brushes.Black, e.MarginBounds.Left - 80, CellHeight1 + allign);
                e.Graphics.DrawString(billRemarks, new Font(valueFont, FontStyle.Regular), Brushes.Black, e.MarginBounds.Left - 40, CellHeight1 + allign + 10);


            }

            if (customerName != "")
            {

                Font labelFont = new Font("Times New Roman", 8);
                Font valueFont = new Font("Times New Roman", 8);



                // Name and Billno are placed from CellHeight, like the heading, so they appear
                // near the top of the receipt, not with the totals.
                e.Graphics.DrawString("  Name : ", new Font(labelFont, FontStyle.Regular), Brushes.Black, e.MarginBounds.Left - 100, CellHeight + 85);
                e.Graphics.DrawString(customerName, new Font(valueFont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Left - 60, CellHeight + 85);


            }

            if (billNumber != "")
            {

                Font labelFont = new Font("Times New Roman", 8);
                Font valueFont = new Font("Times New Roman", 11);


                e.Graphics.DrawString("  Billno : ", new Font(labelFont, FontStyle.Regular), Brushes.Black, e.MarginBounds.Left - 102, CellHeight + 60);
                e.Graphics.DrawString(billNumber, new Font(valueFont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Left - 60, CellHeight + 58);
            }







            // Always drawn at the left margin, 70 below CellHeight.
            e.Graphics.DrawString("PreOrder Bill ", new Font(bodyFont, FontStyle.Bold | FontStyle.Underline), Brushes.Black, e.MarginBounds.Left, CellHeight + 70);

            // A local centred format that hides the static StrFormat. The company name and address
            // are centred in 280-wide boxes starting at x -10, as wide as the paper.
            StringFormat StrFormat = new StringFormat();
            StrFormat.Alignment = StringAlignment.Center;
            StrFormat.LineAlignment = StringAlignment.Center;
            RectangleF companyRect = new RectangleF(-10, CellHeight + 10, 280, 15);
            // Draw the string in the heading rectangle
            e.Graphics.DrawString(companyname, new Font(companyFont, FontStyle.Bold), Brushes.Black, companyRect, StrFormat);
            RectangleF addressRect = new RectangleF(-10, CellHeight + 30, 280, 15);
            // Draw the string in the heading rectangle
            e.Graphics.DrawString(address, new Font(bodyFont, FontStyle.Regular), Brushes.Black, addressRect, StrFormat);



            e.Graphics.DrawString("-------------------------------------------------------------------------------------------------------------------------------------------\n", new Font(dgv.Font, FontStyle.Bold), Brushes.Black, e.MarginBounds.Left - 100, CellHeight + 90);


            // The TIN label and the phone line always print, even when their values are empty.
            e.Graphics.DrawString("TIN No:" + tinno, new Font(shopDetailsFont, FontStyle.Regular), Brushes.Black, e.MarginBounds.Left - 100, CellHeight + 50);







            e.Graphics.DrawString(phoneno, new Font(shopDetailsFont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Left, CellHeight + 44);




        }



        /// <summary>
        /// Empty handler, hooked up in InitializeComponent.
        /// </summary>
        private void Printdgv1pre_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Frees the designer components when disposing; components stays null here because
        /// InitializeComponent creates none.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout only: sizes the empty form and hooks up the Load handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Printdgv1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1090, 266);
            this.Name = "Printdgv1";
            this.Text = "Printdgv1";
            this.Load += new System.EventHandler(Printdgv1pre_Load);
            this.ResumeLayout(false);

        }
    }




}
