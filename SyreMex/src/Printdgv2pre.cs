/*
 * Prints a DataGridView as a narrow receipt. Print_DataGridView reshapes the grid, asks for the
 * title, columns and row scope through PrintOption, sizes the paper to the rows, shows a preview
 * and then prints the same static PrintDocument. Each render, preview or print, starts in
 * PrintDoc_BeginPrint, which resets the paging state. PrintDoc_PrintPage then lays out the columns
 * on page 1, draws the date, headers and each chosen row, and calls DrawFooter for the shop header
 * and the totals. All state is static and shared between these methods, so it belongs to the bill
 * now printing and must be set before the handlers run.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Windows.Forms;
using System.Collections.Generic;

namespace SyreMex
{
    public class Printdgv2pre : Form
    {
        /// <summary>
        /// Format for header and text cells: left-aligned, vertically centred, trimmed by
        /// character; rebuilt by every BeginPrint.
        /// </summary>
        static StringFormat StrFormat;
        /// <summary>
        /// Format for combo box cell text: one line, cut with an ellipsis when it does not fit.
        /// </summary>
        static StringFormat StrFormatComboBox;
        /// <summary>
        /// Off-screen controls that are drawn to bitmaps to render button, check box and combo box
        /// cells; BeginPrint creates them anew for each render.
        /// </summary>
        static Button CellButton;
        static CheckBox CellCheckBox;
        static ComboBox CellComboBox;
        /// <summary>
        /// Sum of the widths of visible, selected grid columns; it is read only by the fit-to-width
        /// formula in PrintPage.
        /// </summary>
        static int TotalWidth;
        /// <summary>
        /// Index of the next grid row to consider. It is kept across PrintPage calls so a new page
        /// resumes at the row that did not fit, and BeginPrint resets it to 0.
        /// </summary>
        static int RowPos;
        /// <summary>
        /// Loop index used only while summing row heights in Print_DataGridView.
        /// </summary>
        static int RowPos1;
        /// <summary>
        /// True when the next printed row must first have the date and column headers drawn above
        /// it.
        /// </summary>
        static bool NewPage;
        static int PageNo;
        /// <summary>
        /// Height of the row being drawn. After the row loop it holds the last row's height, which
        /// DrawFooter uses as the base for the shop header lines.
        /// </summary>
        static int CellHeight;
        /// <summary>
        /// Count of rows printed on page 1 only. A zero ends PrintPage before the footer.
        /// </summary>
        static int RowsPerPage;
        /// <summary>
        /// The grid passed to Print_DataGridView; both print handlers and DrawFooter read it
        /// directly.
        /// </summary>
        static DataGridView dgv;
        /// <summary>
        /// Vertical base set on each new page from the top margin; DrawFooter adds to it to place
        /// the totals block.
        /// </summary>
        static float allign1;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// ColumnLefts, ColumnWidths and ColumnTypes are parallel lists with one entry per printed
        /// column in grid order, filled on page 1 of each render.
        /// </summary>
        static ArrayList ColumnLefts = new ArrayList();
        static ArrayList ColumnWidths = new ArrayList();
        static ArrayList ColumnTypes = new ArrayList();
        /// <summary>
        /// Running y base of the totals block: the sum of all row heights plus 40, then moved down
        /// by DrawFooter as each line is added.
        /// </summary>
        static int CellHeight1 = 0;
        /// <summary>CellHeight1 as set for the bill, before a footer moves it.</summary>
        static int RowsHeight = 0;
        /// <summary>
        /// One document shared by every call. The preview and the real print both render it, so its
        /// handlers and settings persist between bills.
        /// </summary>
        static PrintDocument printDoc = new PrintDocument();
        static String PrintTitle = "DEMO SHOP ";
        /// <summary>
        /// Holds header texts, not column names, so columns are matched by HeaderText when laying
        /// out and drawing.
        /// </summary>
        static List<String> SelectedColumns = new List<String>();
        static List<String> AvailableColumns = new List<String>();
        /// <summary>
        /// When false, only rows selected in the grid are printed.
        /// </summary>
        static bool PrintAllRows = false;
        static bool FitToPageWidth = false;
        /// <summary>
        /// Header text height plus 11, taken from the last printed column measured on page 1.
        /// </summary>
        static int HeaderHeight = 0;
        static string billTotal = "";
        static string customerName = "";
        static string billNumber = "";
        /// <summary>
        /// Printed as the bill title under the shop header. The value "CREDIT BILL" also adds the
        /// old balance line to the totals.
        /// </summary>
        public static string billType = "";
        public static float TotTax = 0;
        public static bool gstflag = false;
        /// <summary>
        /// pay, balance, oldbalance and Gtotal are printed as given; of the bill values only disc1
        /// and billTotal are parsed as numbers.
        /// </summary>
        public static string pay = "";
        public static string balance = "";
        public static string oldbalance = "";
        /// <summary>
        /// When non-empty, this text replaces the current date and time at the top of each page.
        /// </summary>
        public static string Date1 = "";
        public static string con = "";
        public static string site = "";
        public static string disc1 = "";
        public static string Gtotal = "";
        /// <summary>
        /// Total quantity printed beside "Qty"; Print_DataGridView sums it before the preview.
        /// </summary>
        public static float qty = 0;
        public static string companyname = "";
        public static string content = "";
        public static string address = "";
        public static string tinno = "";
        public static string phoneno = "";
        /// <summary>
        /// The caller's list, read by index in DrawFooter; it is replaced, not copied, on every
        /// call.
        /// </summary>
        public static ArrayList extra1 = new ArrayList();
        static string ruleLine = "";
        /// <summary>
        /// Added to nearly every y position and three times to the column header row, so changing
        /// it shifts the whole layout.
        /// </summary>
        static private int heightoffset = 10;
        /// <summary>
        /// Empty means the system default printer.
        /// </summary>
        public static string printername = "";
        /// <summary>
        /// Builds only the designer layout; printing goes through the static Print_DataGridView and
        /// needs no instance.
        /// </summary>
        public Printdgv2pre()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// This changes the grid passed in: it sets the font and colour, removes columns, and
        /// rewrites and shortens PRODUCT and DATE1 values. total is printed as the net total, name
        /// as the customer name and billno as the bill number. DrawFooter reads extra at indexes 0 to 4
        /// (waiter, table, service charge, persons, parcel flag), so it needs at least five
        /// non-null entries.
        /// </summary>
        public static void Print_DataGridView(DataGridView dgv1, String total, string name, string billno, ArrayList extra)
        {

            // Stored in a static field because DrawFooter reads it later, inside the print
            // handlers.
            extra1 = extra;

            PrintDocument pd = new PrintDocument();

            // An empty printername prints on the system default printer, also after a bill that
            // named another one.
            if (printername != "")
            {

                pd.PrinterSettings.PrinterName = printername;
                printDoc.PrinterSettings.PrinterName = printername;
            }
            else
            {
                printDoc.PrinterSettings = new PrinterSettings();
            }
            // DrawFooter reads these three; an empty string hides the lines each one gates.
            billTotal = total;
            customerName = name;
            billNumber = billno;
            pd.DefaultPageSettings.PaperSize = new PaperSize("rA4", 300, 1180);

            try
            {
                // The grid is changed in place below, so the caller's grid keeps the removed
                // columns, shortened names and new widths after printing.
                dgv = dgv1;

                dgv.ForeColor = Color.Black;
                // Size 7 is set on the grid; PrintPage reuses only the font name for headers and
                // cells at sizes 9 and 8, and DrawFooter uses it at 12 and at this size.
                dgv.Font = new Font("Fake Receipt", 7);
                GridStyle.Inherit(dgv);

                // Each of these columns is removed only when present and visible, so a missing one
                // does not stop the print.
                if (dgv.Columns.Contains("SLNO") && dgv.Columns["SLNO"].Visible)
                {
                    dgv.Columns.Remove("SLNO");
                }


                if (dgv.Columns.Contains("TAX") && dgv.Columns["TAX"].Visible)
                {

                    dgv.Columns.Remove("TAX");
                }
                int i;
                string productName;
                string[] productWords;
                qty = 0;
                // This sums QTY over all rows; when only the selected rows print, they are summed
                // again below from those rows alone. A blank or non-numeric cell adds 0, because
                // TryParse leaves rowQty at 0. Example: "2", "1.5" and "x" give 3.5.
                for (int j = 0; j <= dgv.Rows.Count - 1; j++)
                {
                    if (dgv.Columns.Contains("QTY") && dgv.Columns["QTY"].Visible)
                    {
                        if (dgv1.Rows[j].Cells["QTY"].Value != null)
                        {
                            float rowQty = 0;
                            float.TryParse(dgv1.Rows[j].Cells["QTY"].Value.ToString().Trim(), out rowQty);
                            qty = rowQty + qty;

                        }

                    }

                    productName = "";
                    if (dgv.Columns.Contains("PRODUCT") && dgv.Columns["PRODUCT"].Visible)
                    {
                        if (dgv1.Rows[j].Cells["PRODUCT"].Value != null)
                        {
                            productName = dgv1.Rows[j].Cells["PRODUCT"].Value.ToString().Trim();
                        }

                        // A first word equal to "zz" in any case marks the name. That marker is
                        // then removed and written back before the cut below.
                        productWords = productName.Split(' ');

                        if (string.Compare("zz", productWords[0], true) == 0)
                        {

                            productName = productName.Substring(2);
                            dgv1.Rows[j].Cells["PRODUCT"].Value = productName;
                        }
                        // Names longer than 14 characters are cut to 14. For example, a
                        // 20-character name keeps its first 14 and a 9-character name is kept
                        // whole.
                        int nameLength = 0;
                        if (productName.Length < 14)
                        {

                            nameLength = productName.Length;

                        }
                        else
                        {

                            nameLength = 14;
                        }
                        dgv.Rows[j].Cells["PRODUCT"].Value = productName.Substring(0, nameLength);
                        // Widths are set inside the row loop, so a grid with no rows keeps its own
                        // widths. With AMT the four widths add up to 254; without it the three add
                        // up to 250.
                        FitToPageWidth = false;
                        if (dgv.Columns.Contains("AMT") && dgv.Columns["AMT"].Visible)
                        {
                            dgv.Columns["PRODUCT"].Width = 100;
                            dgv.Columns["RATE"].Width = 48;
                            dgv.Columns["QTY"].Width = 34;
                            dgv.Columns["AMT"].Width = 72;
                        }
                        else
                        {
                            dgv.Columns["PRODUCT"].Width = 120;
                            dgv.Columns["RATE"].Width = 60;
                            dgv.Columns["QTY"].Width = 70;

                        }

                    }

                }


                // When DATE1 is visible, card and BILLNO are removed, and the four remaining
                // columns get fixed widths that add up to 270.
                if (dgv.Columns.Contains("DATE1") && dgv.Columns["DATE1"].Visible)
                {

                    dgv.Columns.Remove("card");
                    dgv.Columns.Remove("BILLNO");
                    FitToPageWidth = false;
                    dgv.Columns["DATE1"].Width = 50;
                    dgv.Columns["CREDIT"].Width = 70;
                    dgv.Columns["PAY"].Width = 70;
                    dgv.Columns["BALANCE"].Width = 80;
                }
                if (dgv.Columns.Contains("DATE1") && dgv.Columns["DATE1"].Visible)
                {
                    DateTime dt;
                    // Stops at Rows.Count - 2, so the last row is not touched. Every other DATE1
                    // value must be text as day/month/four-digit year, or ParseExact throws and
                    // the catch below shows the error. The year is dropped from what prints.
                    for (i = 0; i <= dgv1.Rows.Count - 2; i++)
                    {


                        dt = DateTime.ParseExact(dgv.Rows[i].Cells["DATE1"].Value.ToString(), "dd/MM/yyyy", CultureInfo.InvariantCulture);
                        dgv.Rows[i].Cells["DATE1"].Value = dt.ToString("dd/MM");

                    }
                }
                // When both QTY and DATE are visible, RATE, then CTC if present, and then DATE are
                // removed before the column list is built.
                if (dgv.Columns.Contains("QTY") && dgv.Columns["QTY"].Visible && dgv.Columns.Contains("DATE") && dgv.Columns["DATE"].Visible)
                {

                    dgv.Columns.Remove("RATE");

                    if (dgv.Columns.Contains("CTC") && dgv.Columns["CTC"].Visible)
                    {
                        dgv.Columns.Remove("CTC");
                    }
                    dgv.Columns.Remove("DATE");
                }
                // Built after all removals, so the dialog offers only visible columns still in the
                // grid.
                AvailableColumns.Clear();
                foreach (DataGridViewColumn column in dgv.Columns)
                {
                    if (column.Visible)
                    {
                        AvailableColumns.Add(column.HeaderText);
                    }


                }
                // A cancel here returns before any handler is attached; the finally block's
                // removals then do nothing, since removing a handler that is not attached has no
                // effect.
                PrintOption option = new PrintOption(AvailableColumns);
                if (option.ShowDialog() != DialogResult.OK)
                {
                    option.Dispose();
                    return; // User cancelled
                }

                PrintTitle = option.PrintTitle;
                PrintAllRows = option.PrintAllRows;
                // Replaces the previous bill's list; BeginPrint and PrintPage print a column only
                // when its header text is in it.
                SelectedColumns = option.GetSelectedColumns();
                option.Dispose();
                if (!PrintAllRows && dgv.Columns.Contains("QTY") && dgv.Columns["QTY"].Visible)
                {
                    qty = PrintOption.SelectedQty(dgv, out _);
                }

                // Every row counts here, including unselected rows and the new row. For example,
                // ten 22-pixel rows give 220, plus 40 is 260.
                CellHeight1 = 0;
                RowPos1 = 0;
                while (RowPos1 < dgv.Rows.Count)
                {
                    DataGridViewRow row = dgv.Rows[RowPos1];
                    RowPos1++;
                    CellHeight1 = CellHeight1 + row.Height;
                }

                CellHeight1 = CellHeight1 + 40;
                RowsHeight = CellHeight1;
                // PaperSize is in hundredths of an inch: 280 wide and 300 taller than the rows, so
                // 260 above gives a page 560 tall.
                printDoc.DefaultPageSettings.PaperSize = new PaperSize("rA4", 280, CellHeight1 + 300);
                RowsPerPage = 0;

                PrintPreviewDialog printPreviewDialog1 = new PrintPreviewDialog();

                printPreviewDialog1.Document = printDoc;
                // The handlers are attached only for this call and removed however it ends. The
                // document is static, so leaving them attached would make the next bill run each
                // handler twice.
                printDoc.BeginPrint += new PrintEventHandler(PrintDoc_BeginPrint);
                printDoc.PrintPage += new PrintPageEventHandler(PrintDoc_PrintPage);
                // The preview renders the document through BeginPrint and PrintPage; printing goes
                // on only when the dialog returns OK.
                DialogResult previewed = printPreviewDialog1.ShowDialog();
                printPreviewDialog1.Dispose();
                if (previewed != DialogResult.OK)
                {
                    return; // User cancelled
                }


                // Print renders the document again from BeginPrint, this time under
                // ReceiptPrintController.
                printDoc.PrintController = new ReceiptPrintController();


                printDoc.Print();

            }
            catch (Exception ex)
            {
                // Any error while reshaping the grid, in the dialogs or in printing is shown in a
                // message box and is not passed on to the caller.
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                printDoc.BeginPrint -= new PrintEventHandler(PrintDoc_BeginPrint);
                printDoc.PrintPage -= new PrintPageEventHandler(PrintDoc_PrintPage);
            }
        }


        /// <summary>
        /// This runs once for the preview and again for the real print, so the paging state is
        /// reset here, CellHeight1 included. ColumnLefts, ColumnWidths and ColumnTypes are emptied
        /// here and refilled on page 1.
        /// </summary>
        static private void PrintDoc_BeginPrint(object sender, PrintEventArgs e)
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

                ColumnLefts.Clear();
                ColumnWidths.Clear();
                ColumnTypes.Clear();
                CellHeight1 = RowsHeight;
                CellHeight = CellHeight - 30;
                RowsPerPage = 0;


                CellButton = new Button();
                CellCheckBox = new CheckBox();
                CellComboBox = new ComboBox();

                TotalWidth = 0;
                // Counts only visible, selected columns; the total feeds the fit-to-width formula
                // in PrintPage.
                foreach (DataGridViewColumn Col in dgv.Columns)
                {
                    if (Col.Visible && SelectedColumns.Contains(Col.HeaderText))
                    {
                        TotalWidth = TotalWidth + Col.Width;
                    }

                }
                PageNo = 1;
                NewPage = true;
                RowPos = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        static private void PrintDoc_PrintPage(object sender, PrintPageEventArgs e)
        {
            int colWidth;
            int top = e.MarginBounds.Top;
            // Printed columns start 100 left of the margin, the same x that the footer's labels
            // and rule lines use.
            int columnLeft = e.MarginBounds.Left - 100;

            int i;

            try
            {
                // The layout lists are filled only on page 1 and reused on later pages; BeginPrint
                // empties them before each render, so the preview and the print each build them
                // once.
                if (PageNo == 1)
                    foreach (DataGridViewColumn GridCol in dgv.Columns)
                    {
                        if (GridCol.Visible && SelectedColumns.Contains(GridCol.HeaderText))
                        {
                            //Calculate column widths from percentages
                            if (FitToPageWidth)
                            {
                                // This reduces to Width × 290 ÷ TotalWidth, scaling the columns to
                                // 290 in total. For example, a width of 100 out of 254 gives
                                // floor(114.17) = 114.
                                colWidth = (int)Math.Floor((double)((double)GridCol.Width / (double)TotalWidth * (double)TotalWidth * ((290.0) / (double)TotalWidth)));
                            }
                            else
                            {
                                // PRODUCT and TAX print 10 wider than in the grid and other
                                // columns keep their grid width. With AMT the printed row spans
                                // 264.
                                if (GridCol.Name == "PRODUCT")
                                {
                                    colWidth = GridCol.Width + 10;
                                }
                                else if (GridCol.Name == "TAX")
                                {
                                    colWidth = GridCol.Width + 10;
                                }
                                else
                                {
                                    colWidth = GridCol.Width;
                                }
                            }
                            SizeF size = e.Graphics.MeasureString(GridCol.HeaderText, GridCol.InheritedStyle.Font, colWidth);
                            // Overwritten for each column, so the header of the last printed
                            // column, wrapped to its width, sets the header row height.
                            HeaderHeight = (int)(size.Height) + 11;

                            ColumnLefts.Add(columnLeft);
                            ColumnWidths.Add(colWidth);
                            ColumnTypes.Add(GridCol.GetType());
                            columnLeft += colWidth;
                        }

                    }


                // RowPos persists between calls, so after a page break the next call continues
                // from the same row.
                while (RowPos <= dgv.Rows.Count - 1)
                {
                    DataGridViewRow GridRow = dgv.Rows[RowPos];
                    if (GridRow.IsNewRow || (!PrintAllRows && !GridRow.Selected))
                    {//Ignore new row and unselected rows
                        RowPos++;
                        continue;
                    }

                    CellHeight = GridRow.Height;
                    // CellHeight1 is not lowered as rows print, so this breaks the page only when
                    // a single row is taller than it. RowPos is not advanced, so that row is tried
                    // again on the next page.
                    if (CellHeight > CellHeight1)
                    {
                        DrawFooter(e, RowsPerPage);
                        NewPage = true;
                        PageNo++;
                        e.HasMorePages = true;
                        return;
                    }



                    // On each new page the date and then the column headers are drawn before the
                    // first row.
                    if (NewPage)
                    {

                        // The date uses the pt-BR short pattern (day/month/year) followed by the
                        // current culture's short time; a non-empty Date1 replaces both.
                        CultureInfo ci = new CultureInfo("pt-BR");
                        string shortDate = DateTime.Now.ToString("d", ci);

                        string shortTime = DateTime.Now.ToShortTimeString();

                        if (Date1 == "")
                        {

                            shortDate = shortDate + " " + shortTime;
                        }
                        else
                        {
                            shortDate = Date1;
                        }
                        Font dateBaseFont = new Font("Times New Roman", 8);
                        Graphics g = e.Graphics;
                        string text = shortDate;
                        Font dateFont = new Font(dateBaseFont, FontStyle.Regular);
                        Brush dateBrush = Brushes.Black;
                        float marginLeft = e.MarginBounds.Left;
                        float marginWidth = e.MarginBounds.Width;
                        SizeF size;
                        size = e.Graphics.MeasureString(shortDate, new Font(dateBaseFont, FontStyle.Regular), e.MarginBounds.Width);
                        // Puts the text's right edge 55 past the right margin. The y below sits
                        // above the top margin by the text height plus 10.
                        float dateX = marginLeft + (marginWidth - size.Width) + 55;
                        float dateTop = e.MarginBounds.Top;
                        size = e.Graphics.MeasureString(shortDate, new Font(new Font(dateBaseFont, FontStyle.Regular), FontStyle.Regular), e.MarginBounds.Width);
                        g.DrawString(text, dateFont, dateBrush, dateX, dateTop - size.Height - 10);
                        float marginTop = e.MarginBounds.Top;
                        size = e.Graphics.MeasureString(shortDate, new Font(new Font(dgv.Font, FontStyle.Regular), FontStyle.Regular), e.MarginBounds.Width);
                        // The top margin less the date's height in the grid font, plus 10;
                        // DrawFooter adds the company font height and 55 to it.
                        allign1 = marginTop - size.Height + 10;

                        //Draw header
                        top = e.MarginBounds.Top + 10 + 3 * heightoffset;
                        // Headers print 40 below the top margin (10 plus three times
                        // heightoffset), and i walks the layout lists in step with the columns
                        // that pass the filter.
                        i = 0;
                        foreach (DataGridViewColumn GridCol in dgv.Columns)
                        {
                            if (GridCol.Visible && SelectedColumns.Contains(GridCol.HeaderText))
                            {
                                e.Graphics.DrawString(GridCol.HeaderText, new Font(dgv.Font.Name, 9, FontStyle.Regular), new System.Drawing.SolidBrush(GridCol.InheritedStyle.ForeColor), new RectangleF((int)ColumnLefts[i], top, (int)ColumnWidths[i], HeaderHeight), StrFormat);
                                i++;
                            }

                        }

                        // Cleared so that later rows on this page skip the headers; the page-break
                        // path sets it again.
                        NewPage = false;
                        top += HeaderHeight;
                    }

                    //Draw Columns Contents                
                    i = 0;

                    foreach (DataGridViewCell Cel in GridRow.Cells)
                    {
                        if (Cel.OwningColumn.Visible && SelectedColumns.Contains(Cel.OwningColumn.HeaderText))
                        {
                            // ColumnTypes, ColumnLefts and ColumnWidths are indexed by position
                            // among the printed columns. This filter must therefore match the one
                            // used when they were built on page 1. An empty text or link cell
                            // (null Value) prints as blank.
                            if (((Type)ColumnTypes[i]).Name == "DataGridViewTextBoxColumn" || ((Type)ColumnTypes[i]).Name == "DataGridViewLinkColumn")

                                e.Graphics.DrawString(Convert.ToString(Cel.Value), new Font(dgv.Font.Name, 8, FontStyle.Bold), new System.Drawing.SolidBrush(Cel.InheritedStyle.ForeColor), new RectangleF((int)(ColumnLefts[i]), (float)(top), (int)ColumnWidths[i], CellHeight), StrFormat);
                            else if (((Type)ColumnTypes[i]).Name == "DataGridViewButtonColumn")
                            {
                                // A button cell is a Button sized to the cell, with the value as
                                // its caption, drawn to a bitmap and then onto the page.
                                CellButton.Text = Convert.ToString(Cel.Value);
                                CellButton.Size = new Size((int)ColumnWidths[i], CellHeight);
                                Bitmap bm = new Bitmap(CellButton.Width, CellButton.Height);
                                CellButton.DrawToBitmap(bm, new Rectangle(0, 0, bm.Width, bm.Height));
                                e.Graphics.DrawImage(bm, new Point((int)ColumnLefts[i], top));
                                bm.Dispose();
                            }
                            else if (((Type)ColumnTypes[i]).Name == "DataGridViewCheckBoxColumn")
                            {
                                // The check box is drawn at 14 by 14 in the middle of a white
                                // bitmap the size of the cell.
                                CellCheckBox.Size = new Size(14, 14);
                                CellCheckBox.Checked = (bool)Cel.Value;
                                Bitmap bm = new Bitmap((int)ColumnWidths[i], CellHeight);
                                using (Graphics bmGraphics = Graphics.FromImage(bm))
                                {
                                    bmGraphics.FillRectangle(Brushes.White, new Rectangle(0, 0, bm.Width, bm.Height));
                                }
                                CellCheckBox.DrawToBitmap(bm, new Rectangle((bm.Width - CellCheckBox.Width) / 2, (bm.Height - CellCheckBox.Height) / 2, CellCheckBox.Width, CellCheckBox.Height));
                                e.Graphics.DrawImage(bm, new Point((int)ColumnLefts[i], top));
                                bm.Dispose();
                            }
                            else if (((Type)ColumnTypes[i]).Name == "DataGridViewComboBoxColumn")
                            {
                                // The combo control is drawn at the cell's size, and the value is
                                // then drawn over it 1 in from the left and 16 short of the right
                                // edge.
                                CellComboBox.Size = new Size((int)ColumnWidths[i], CellHeight);
                                Bitmap bm = new Bitmap(CellComboBox.Width, CellComboBox.Height);
                                CellComboBox.DrawToBitmap(bm, new Rectangle(0, 0, bm.Width, bm.Height));
                                e.Graphics.DrawImage(bm, new Point((int)ColumnLefts[i], top));
                                bm.Dispose();
                                e.Graphics.DrawString(Convert.ToString(Cel.Value), Cel.InheritedStyle.Font, new System.Drawing.SolidBrush(Cel.InheritedStyle.ForeColor), new RectangleF((int)ColumnLefts[i] + 1, top, (int)ColumnWidths[i] - 16, CellHeight), StrFormatComboBox);
                            }
                            else if (((Type)ColumnTypes[i]).Name == "DataGridViewImageColumn")
                            {
                                // Images are centred in the cell at their own size; they are not
                                // scaled to fit.
                                Rectangle CelSize = new Rectangle((int)ColumnLefts[i], top, (int)ColumnWidths[i], CellHeight);
                                Size ImgSize = ((Image)(Cel.FormattedValue)).Size;
                                e.Graphics.DrawImage((Image)Cel.FormattedValue, new Rectangle((int)ColumnLefts[i] + (CelSize.Width - ImgSize.Width) / 2, top + (CelSize.Height - ImgSize.Height) / 2, ((Image)(Cel.FormattedValue)).Width, ((Image)(Cel.FormattedValue)).Height));
                            }
                            i++;
                        }

                    }
                    top += CellHeight;
                    RowPos++;
                    // Only rows on page 1 are counted, and the count serves only to tell whether
                    // anything printed.
                    if (PageNo == 1)
                        RowsPerPage++;
                }

                // If no row printed on page 1, for example with nothing selected and PrintAllRows
                // off, no footer is drawn and HasMorePages stays at its default of false.
                if (RowsPerPage == 0)
                    return;


                DrawFooter(e, RowsPerPage);

                e.HasMorePages = false;
            }
            catch (Exception ex)
            {
                // An error mid-page is shown and the page ends without setting HasMorePages, so
                // the job stops there.
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// This draws the shop header near the top, placed from CellHeight (the last row's height).
        /// It draws the totals below the rows, placed from CellHeight1 plus allign. CellHeight1
        /// grows as each optional line is added, so the lines stack in order. Changes to both
        /// fields persist after the call, until BeginPrint starts the next render.
        /// </summary>
        static private void DrawFooter(PrintPageEventArgs e, int RowsPerPage)
        {
            Font companyFont = new Font("Times New Roman", 16);
            Font bodyFont = new Font("Arial", 10);
            Font shopDetailsFont = new Font("Arial", 8);
            // Both bases drop by 30 first. For example, a last row of 22 puts CellHeight at -8, so
            // the company name box starts at y 2.
            CellHeight1 = CellHeight1 - 30;
            CellHeight = CellHeight - 30;
            // Totals are drawn at CellHeight1 plus this value, so they sit below the shop header
            // by the company font height and 55.
            float allign = allign1 + companyFont.Height + 55;

            float charges = 0;

            // A value in extra1[2] that does not parse as a number counts as 0 and hides the
            // service charge lines.
            float.TryParse(extra1[2].ToString(), out charges);
            if (charges != 0)
            {
                // Each line moves CellHeight1 down before it is drawn, so later lines stack under
                // it. With charges, the totals block starts 25 lower: 2 + 13 + 10.
                CellHeight1 = CellHeight1 + 2;
                e.Graphics.DrawString("----------------------------------------------------------------------\n", new Font(dgv.Font.Name, 12, FontStyle.Bold), Brushes.Black, e.MarginBounds.Left - 100, (CellHeight1 + allign - 40));

                CellHeight1 = CellHeight1 + 13 + heightoffset;
                e.Graphics.DrawString("Service Charges", new Font(dgv.Font.Name, dgv.Font.Size, FontStyle.Bold), Brushes.Black, e.MarginBounds.Left - 100, (CellHeight1 + allign - 40));
                e.Graphics.DrawString("18", new Font(dgv.Font.Name, dgv.Font.Size, FontStyle.Bold), Brushes.Black, e.MarginBounds.Left + 100, (CellHeight1 + allign - 40));
                e.Graphics.DrawString(extra1[2].ToString(), new Font(dgv.Font.Name, dgv.Font.Size, FontStyle.Bold), Brushes.Black, e.MarginBounds.Left + 135, (CellHeight1 + allign - 40));


            }
            if (billTotal != "")
            {
                CellHeight1 = CellHeight1 + 5 + heightoffset;
                ruleLine = "----------------------------------------------------------------------\n";
                e.Graphics.DrawString(ruleLine, new Font(dgv.Font.Name, 12, FontStyle.Bold), Brushes.Black, e.MarginBounds.Left - 100, (CellHeight1 + allign - 40));
                Font totalsFont = new Font("Times New Roman", 14);


                e.Graphics.DrawString("NET TOT", new Font(totalsFont, FontStyle.Regular), Brushes.Black, e.MarginBounds.Right - 50, (float)(CellHeight1 + allign - 25 + heightoffset));

                float discountValue = 0;
                float totalValue = 0;
                string netTotal;
                // With a discount, NET TOT shows billTotal plus the discount, and Grand Total
                // prints Gtotal as passed in. Example: billTotal "450" and disc1 "50" print NET TOT 500.
                if (disc1 != "" && disc1 != "0")
                {
                    float.TryParse(disc1, out discountValue);
                    float.TryParse(billTotal, out totalValue);
                    netTotal = (totalValue + discountValue).ToString();
                    e.Graphics.DrawString(netTotal, new Font(totalsFont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Right + 36, (float)(CellHeight1 + allign - 25 + heightoffset));
                }
                else
                {
                    e.Graphics.DrawString(billTotal, new Font(totalsFont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Right + 36, (float)(CellHeight1 + allign - 25 + heightoffset));
                }

                e.Graphics.DrawString("Qty     : ", new Font(totalsFont, FontStyle.Regular), Brushes.Black, e.MarginBounds.Left - 80, (float)(CellHeight1 + allign - 25 + heightoffset));
                // qty uses default float text, so 3 prints as "3" and 3.5 prints as "3.5".
                e.Graphics.DrawString((qty).ToString(), new Font(totalsFont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Left - 20, (float)(CellHeight1 + allign - 25 + heightoffset));
                // With a discount, two more lines follow, each 13 lower: Discount shows disc1 as
                // given and Grant Total shows Gtotal.
                if (disc1 != "" && disc1 != "0")
                {
                    CellHeight1 = CellHeight1 + 13;
                    e.Graphics.DrawString("Discount :", new Font(totalsFont, FontStyle.Regular), Brushes.Black, e.MarginBounds.Right - 37, (float)(CellHeight1 + allign - 25 + heightoffset));
                    e.Graphics.DrawString(disc1, new Font(totalsFont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Right + 30, (float)(CellHeight1 + allign - 25 + heightoffset));
                    CellHeight1 = CellHeight1 + 13;
                    e.Graphics.DrawString("Grant Total :", new Font(totalsFont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Right - 50, (float)(CellHeight1 + allign - 25 + heightoffset));
                    e.Graphics.DrawString(Gtotal, new Font(totalsFont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Right + 30, (float)(CellHeight1 + allign - 25 + heightoffset));
                }
                // On a credit bill the old balance goes 13 below the last total. allign grows by
                // 13, so the short rule, Paid, Balance and thank-you lines all move down with it.
                if (oldbalance != "" && billType == "CREDIT BILL")
                {
                    e.Graphics.DrawString("oldBal : ", new Font(totalsFont, FontStyle.Regular), Brushes.Black, e.MarginBounds.Right - 20, (float)(CellHeight1 + allign - 25 + 13 + heightoffset));
                    e.Graphics.DrawString(oldbalance, new Font(totalsFont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Right + 30, (float)(CellHeight1 + allign - 25 + 13 + heightoffset));
                    allign = allign + 13;

                }


                e.Graphics.DrawString("                                         ----------------------------------------\n", new Font(dgv.Font.Name, 12, FontStyle.Bold), Brushes.Black, e.MarginBounds.Left - 100, (CellHeight1 + allign - 10 + heightoffset));

                // Paid and Balance sit at fixed offsets of 15 and 30 below the short rule; an
                // empty one is skipped, but its space is kept.
                if (pay != "")
                {
                    e.Graphics.DrawString("  Paid  : ", new Font(totalsFont, FontStyle.Regular), Brushes.Black, e.MarginBounds.Right - 20, (float)(CellHeight1 + allign + 5 + heightoffset));
                    e.Graphics.DrawString(pay, new Font(totalsFont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Right + 30, (float)(CellHeight1 + allign + 5 + heightoffset));
                }

                if (balance != "")
                {
                    e.Graphics.DrawString("Balance : ", new Font(totalsFont, FontStyle.Regular), Brushes.Black, e.MarginBounds.Right - 30, (float)(CellHeight1 + allign + 20 + heightoffset));
                    e.Graphics.DrawString(balance, new Font(totalsFont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Right + 30, (float)(CellHeight1 + allign + 20 + heightoffset));

                }


                Font detailFont = new Font("Times New Roman", 9);
                // The thank-you line is 80 below the short rule, and a single dot is drawn 18
                // below that.
                e.Graphics.DrawString("--------- Thank You, Visit Again -----------\n", new Font(detailFont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Left - 70, (CellHeight1 + allign + 35 + 35 + heightoffset));
                e.Graphics.DrawString(".", new Font(detailFont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Left - 10, (CellHeight1 + allign + 35 + 35 + heightoffset + 18));

            }
             // From here lines are placed from CellHeight, not CellHeight1, so they belong to the
             // shop header and do not move with the totals.
             if (customerName != "")
            {
                Font detailFont = new Font("Times New Roman", 8);
                e.Graphics.DrawString("Name  : ", new Font(detailFont, FontStyle.Regular), Brushes.Black, e.MarginBounds.Left - 100, (float)(CellHeight + 80 + heightoffset));
                e.Graphics.DrawString(customerName, new Font(detailFont, FontStyle.Regular), Brushes.Black, e.MarginBounds.Left - 60, (float)(CellHeight + 80 + heightoffset));
            }
            // billType is printed as the bill title, and "CREDIT BILL" also adds the Con and Site
            // lines.
            if (billType == "CREDIT BILL")
            
            {
                Font detailFont = new Font("Times New Roman", 8);
                e.Graphics.DrawString("Con : ", new Font(detailFont, FontStyle.Regular), Brushes.Black, e.MarginBounds.Left - 10, (float)(CellHeight + 85 + heightoffset));
                e.Graphics.DrawString(con, new Font(detailFont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Left +20, (float)(CellHeight + 85 + heightoffset));
                e.Graphics.DrawString("Site : ", new Font(detailFont, FontStyle.Regular), Brushes.Black, e.MarginBounds.Right -15, (float)(CellHeight + 85 + heightoffset));
                e.Graphics.DrawString(site, new Font(detailFont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Right +10, (float)(CellHeight + 85 + heightoffset));

            }
            if (billNumber != "")
            {
                Font detailFont = new Font("Times New Roman", 8);
                Font billNoFont = new Font("Times New Roman", 11);
                e.Graphics.DrawString("Billno  : ", new Font(detailFont, FontStyle.Regular), Brushes.Black, e.MarginBounds.Left - 100, (float)(CellHeight + 62 + heightoffset+3));
                // The bill number is drawn 2 higher than its label and in a larger font.
                e.Graphics.DrawString(billNumber, new Font(billNoFont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Left - 60, (float)(CellHeight + 60 + heightoffset+3));

            }
            e.Graphics.DrawString(billType, new Font(bodyFont, FontStyle.Underline), Brushes.Black, e.MarginBounds.Left, (float)(CellHeight + 70 + heightoffset));
            // A non-empty extra1[0] turns on the table block: waiter, table, persons when
            // extra1[3] is non-empty, PARCEL when extra1[4] is "1", and then two rules.
            if (extra1[0].ToString() != "")
            {
                e.Graphics.DrawString("Waiter:", new Font(bodyFont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Left + 70, (float)(CellHeight + 70 + heightoffset+10));
                e.Graphics.DrawString(extra1[0].ToString(), new Font(bodyFont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Left + 110, (float)(CellHeight + 70 + heightoffset+10));
                Font detailFont = new Font("Times New Roman", 8);
                e.Graphics.DrawString("Table  : ", new Font(detailFont, FontStyle.Regular), Brushes.Black, e.MarginBounds.Left - 100, (float)(CellHeight + 110 + heightoffset-2));
                e.Graphics.DrawString(extra1[1].ToString(), new Font(detailFont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Left - 52, (float)(CellHeight + 110 + heightoffset-2));
                if (extra1[3].ToString() != "")
                {
                    e.Graphics.DrawString("Person  : ", new Font(detailFont, FontStyle.Regular), Brushes.Black, e.MarginBounds.Left + 100, (float)(CellHeight + 110 + heightoffset-2));
                    e.Graphics.DrawString(extra1[3].ToString(), new Font(detailFont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Left + 144, (float)(CellHeight + 110 + heightoffset-2));
                }
                if (extra1[4].ToString() == "1")
                {
                    e.Graphics.DrawString("PARCEL", new Font(detailFont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Left +10 , (float)(CellHeight + 110 + heightoffset-2));
                }
                ruleLine = "----------------------------------------------------------------------\n";
                e.Graphics.DrawString(ruleLine, new Font(dgv.Font.Name, 12, FontStyle.Bold), Brushes.Black, e.MarginBounds.Left - 100, (float)(CellHeight + 110 + heightoffset));
                // CellHeight grows by 5 here. With a waiter, the second rule and also the company
                // name, address, long rule, GSTIN and phone drawn below shift down by 5.
                CellHeight = CellHeight + 5;
                e.Graphics.DrawString(ruleLine, new Font(dgv.Font.Name, 12, FontStyle.Bold), Brushes.Black, e.MarginBounds.Left - 100, (float)(CellHeight + 120 + heightoffset));

            }

            StringFormat centerFormat = new StringFormat
            {
                Alignment = StringAlignment.Center,
                LineAlignment = StringAlignment.Center
            };
            // The name and address are centred in a box 280 wide starting at x -10, the same width
            // as the paper set in Print_DataGridView. Both are drawn whether empty or not.
            RectangleF companyRect = new RectangleF(-10, CellHeight + heightoffset, 280, 15);
            e.Graphics.DrawString(companyname, new Font(companyFont, FontStyle.Bold), Brushes.Black, companyRect, centerFormat);

            RectangleF addressRect = new RectangleF(-10, CellHeight + 30 + heightoffset, 280, 12);
            e.Graphics.DrawString(address, new Font(bodyFont, FontStyle.Regular), Brushes.Black, addressRect, centerFormat);
            e.Graphics.DrawString("-------------------------------------------------------------------------------------------------------------------------------------------\n", new Font(dgv.Font.Name, 12, FontStyle.Bold), Brushes.Black, e.MarginBounds.Left - 100, (float)(CellHeight + 90 + heightoffset));
            e.Graphics.DrawString("GSTIN:" + tinno, new Font(shopDetailsFont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Left - 100, (float)(CellHeight + 50 + heightoffset ));
            e.Graphics.DrawString(phoneno, new Font(shopDetailsFont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Left, (float)(CellHeight + 44 + heightoffset));
        }


private void Printdgv2pre_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Disposes the designer container when disposing, then the form itself.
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
        /// Designer setup: the form's size, name and text, and the Load handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Printdgv2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(543, 266);
            this.Name = "Printdgv2";
            this.Text = "Printdgv2";
            this.Load += new System.EventHandler(this.Printdgv2pre_Load);
            this.ResumeLayout(false);

        }
    }
}
