/*
 * Prints a WinForms DataGridView as a narrow receipt through one shared static PrintDocument,
 * drawing rows and a bill footer with GDI+. Print_DataGridView rewrites the caller's grid, totals
 * quantities and asks PrintOption for the title, the row scope and the columns. It then sizes the
 * paper to the rows, shows a preview and prints once the preview is confirmed. All state is
 * static, so PrintDoc_BeginPrint resets the layout and the row cursor whenever a print run starts,
 * both for the preview and for the real print. PrintDoc_PrintPage draws the headers and rows, and
 * DrawFooter draws the totals, customer, bill and shop lines.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace SyreMex
{

    public class Printdgv3 : Form
    {

        /// <summary>
        /// Per-column layout, cleared in PrintDoc_BeginPrint and filled on the first page of a run.
        /// The three lists run in parallel with one entry per printed column in grid column order,
        /// so index k in each describes the same column. ColumnLefts and ColumnWidths hold ints and
        /// ColumnTypes holds the column's runtime Type.
        /// </summary>
        private static ArrayList ColumnLefts = new ArrayList();
        private static ArrayList ColumnWidths = new ArrayList();
        private static ArrayList ColumnTypes = new ArrayList();
        /// <summary>
        /// Row-height budget: the sum of all grid row heights plus 50. It is the base of the paper
        /// height, the threshold that forces a page break for a single row, and the vertical anchor
        /// of the totals block. DrawFooter recomputes it and then moves it as it draws.
        /// </summary>
        private static int CellHeight1 = 0;
        private static StringFormat StrFormat;
        private static StringFormat StrFormatComboBox;
        private static Button CellButton;
        private static CheckBox CellCheckBox;
        private static ComboBox CellComboBox;
        /// <summary>
        /// Sum of the widths of the visible, selected columns; only the fit-to-page width formula
        /// divides by it.
        /// </summary>
        private static int TotalWidth;
        /// <summary>
        /// Index of the next grid row to print. It persists across PrintPage calls, so a new page
        /// resumes at the row where the previous page stopped.
        /// </summary>
        private static int RowPos;
        /// <summary>
        /// Scratch cursor for summing row heights, shared by Print_DataGridView and DrawFooter.
        /// </summary>
        private static int RowPos1;
        /// <summary>
        /// True when the date, time and column headers must be drawn before the next row; it is set
        /// at the start of a run and after each page break.
        /// </summary>
        private static bool NewPage;
        private static int PageNo;
        /// <summary>
        /// Height of the row being drawn. After the row loop it still holds the last drawn row's
        /// height, and DrawFooter places the customer, bill and shop lines at offsets from it.
        /// </summary>
        private static int CellHeight;
        private static int RowsPerPage;
        private static DataGridView dgv;
        private static PrintDocument printDoc = new PrintDocument();
        private static string PrintTitle = "DEMO SHOP";
        private static List<string> SelectedColumns = new List<string>();
        private static List<string> AvailableColumns = new List<string>();
        private static bool PrintAllRows = false;
        private static bool FitToPageWidth = false;
        /// <summary>
        /// Header row height: the measured header text height plus 11.
        /// </summary>
        private static int HeaderHeight = 0;
        /// <summary>
        /// These public values are not assigned anywhere in this class. The drawing code reads
        /// them, so they must be set before Print_DataGridView runs.
        /// </summary>
        public static string pay = "";
        public static string balance = "";
        public static string billType = "";
        public static string oldbalance = "";
        public static string con = "";
        public static string site = "";
        public static string disc1 = "";
        public static string Gtotal = "";
        /// <summary>
        /// Summed QTY values, printed after "Qty :" in the footer.
        /// </summary>
        public static float qty = 0;
        public static float TotTax = 0;
        public static bool gstflag = false;
        public static String printername = "";
        public static string companyname = "";
        public static string content = "";
        public static string address = "";
        public static string tinno = "";
        public static string gstno = "";
        public static string phoneno = "";
        public static string phonec = "";
        static int heightoffset = 10;
        public static string Date1 = "";
        public static string timestr = "";
        /// <summary>
        /// Extra bill values from the caller. DrawFooter reads index 2 as a charge amount and index
        /// 4 as the parcel flag.
        /// </summary>
        public static ArrayList extra1 = new ArrayList();

        /// <summary>
        /// Copies of the Print_DataGridView arguments, kept for DrawFooter, which runs later from
        /// the PrintPage event.
        /// </summary>
        static string billTotal = "";
        static string customerName = "";
        static string billNumber = "";

        /// <summary>
        /// Creating an instance only runs the designer setup; printing goes through the static
        /// methods and needs no instance.
        /// </summary>
        public Printdgv3()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Number of rows counted as items, printed after "Items :".
        /// </summary>
        static int item1 = 0;
        /// <summary>
        /// Copy count passed to the printer settings on each call, where it is cast to short.
        /// </summary>
        public static int copies = 1;

        /// <summary>
        /// Vertical base of the totals block. It is set when a page header is drawn, and DrawFooter
        /// adds 55 plus a font height to it.
        /// </summary>
        static float allign1;
        /// <summary>
        /// Stores the arguments in static fields: total gates the totals footer, name is the
        /// customer name and billno the bill number. It then rewrites the caller's grid for printing and shows
        /// column options and a preview before printing. Any error is caught and shown in a message
        /// box.
        /// </summary>
        public static void Print_DataGridView(DataGridView dgv1, string total, string name, string billno, ArrayList extra)
        {
            // The caller's list itself is kept, not a copy, so changes the caller makes later also
            // show in the footer.
            extra1 = extra;
            System.Drawing.Printing.PrintDocument bw = new System.Drawing.Printing.PrintDocument();
            // An empty printer name leaves the document on the printer it already has, which on
            // the first call is the system default printer.
            if (printername != "")
            {
                printDoc.PrinterSettings.PrinterName = printername;
            }

            printDoc.PrinterSettings.Copies = (short)copies;
            billTotal = total;
            customerName = name;
            billNumber = billno;
            PaperSize CustomSize = new PaperSize("PaperA4", 300, 1110);
            bw.DefaultPageSettings.PaperSize = CustomSize;
            try
            {
                // The caller's grid object is changed in place. Its font, colors, removed columns,
                // widths and PRODUCT values all stay changed after printing.
                dgv = dgv1;

                dgv.Font = new Font("Times New Roman", 9);
                dgv.DefaultCellStyle.ForeColor = Color.Black;
                GridStyle.Inherit(dgv);

                // Only visible SLNO and TAX columns are removed. Hidden ones stay, but every
                // layout step skips invisible columns, so they never print.
                if (dgv.Columns.Contains("SLNO") && dgv.Columns["SLNO"].Visible)
                {
                    dgv.Columns.Remove("SLNO");
                }
                if (dgv.Columns.Contains("TAX") && dgv.Columns["TAX"].Visible)
                {
                    dgv.Columns.Remove("TAX");
                }



                // qty and item1 are static, so they are zeroed before this call counts again.
                qty = 0;
                item1 = 0;
                // Totals walk every row here; when only the selected rows print, they are counted
                // again below from those rows alone. A row counts as an item whenever its QTY
                // cell is not null; text that fails to parse adds 0 to qty but still counts.
                for (int i = 0; i <= dgv.Rows.Count - 1; i++)
                {
                    if (dgv.Columns.Contains("QTY") && dgv.Columns["QTY"].Visible)
                    {
                        if (dgv1.Rows[i].Cells["QTY"].Value != null)
                        {
                            float rowQty = 0;
                            float.TryParse(dgv1.Rows[i].Cells["QTY"].Value.ToString().Trim(), out rowQty);
                            qty = rowQty + qty;
                            item1++;
                        }
                    }




                    string productName = "";
                    if (dgv.Columns.Contains("PRODUCT") && dgv.Columns["PRODUCT"].Visible)
                    {
                        if (dgv1.Rows[i].Cells["PRODUCT"].Value != null)
                        {
                            productName = dgv1.Rows[i].Cells["PRODUCT"].Value.ToString().Trim();
                        }
                        string[] productWords = productName.Split(' ');
                        // The first space-separated word is compared without regard to case. A
                        // "zz" there is a marker: it is removed and the cleaned name is stored
                        // back in the caller's grid. For example, "zz Tea" becomes " Tea".
                        if (string.Compare("zz", productWords[0], true) == 0)
                        {
                            productName = productName.Substring(2);
                            dgv1.Rows[i].Cells["PRODUCT"].Value = productName;
                        }
                        // The text after the first "@" replaces the name, so "CODE@Tea" prints as
                        // "Tea". With two "@" only the middle part is kept: "a@b@c" prints "b". A
                        // name without "@" stays whole.
                        string[] productParts = productName.Split('@');
                        if (productParts.Length > 1)
                        {
                            productName = productParts[1];
                        }

                        // The substring spans the whole name, so the stored value is the cleaned
                        // name at full length.
                        int nameLength = productName.Length;
                        dgv.Rows[i].Cells["PRODUCT"].Value = productName.Substring(0, nameLength);
                        FitToPageWidth = false;
                        // Fixed print widths are reapplied on every row that passes through this
                        // branch. RATE, QTY and AMT must exist here; if one is missing, the write
                        // throws and the catch below shows the error.
                        dgv.Columns["PRODUCT"].Width = 100;
                        dgv.Columns["RATE"].Width = 48;
                        dgv.Columns["QTY"].Width = 34;
                        dgv.Columns["AMT"].Width = 72;
                    }
                }
               

                // PrintOption lists the visible columns by header text. Printing later matches
                // columns by HeaderText, so two columns with the same header print or hide
                // together.
                AvailableColumns.Clear();
                foreach (DataGridViewColumn column in dgv.Columns)
                {
                    if (column.Visible) AvailableColumns.Add(column.HeaderText);
                }

                PrintOption PO = new PrintOption(AvailableColumns);
                // Cancelling the options dialog ends the call without printing. The finally block
                // still runs, and removing handlers that were never added has no effect.
                if (PO.ShowDialog() != DialogResult.OK)
                {
                    PO.Dispose();
                    return;
                }

                PrintTitle = PO.PrintTitle;
                PrintAllRows = PO.PrintAllRows;
                FitToPageWidth = false;

                // SelectedColumns holds header texts; both the layout loop and the cell loop in
                // PrintDoc_PrintPage test membership against it.
                SelectedColumns = PO.GetSelectedColumns();
                PO.Dispose();
                // When only selected rows print, qty and item1 are replaced by the values
                // PrintOption.SelectedQty returns for the grid.
                if (!PrintAllRows && dgv.Columns.Contains("QTY") && dgv.Columns["QTY"].Visible)
                {
                    qty = PrintOption.SelectedQty(dgv, out item1);
                }

                CellHeight1 = 0;

                RowPos1 = 0;

                // The height sum covers every row, including unselected rows and the new-row
                // placeholder, so the paper is sized for the whole grid even when fewer rows
                // print.
                float rowsHeight = 0;

                while (RowPos1 < dgv.Rows.Count)
                {
                    DataGridViewRow Row = dgv.Rows[RowPos1];
                    rowsHeight = rowsHeight + Row.Height;
                    RowPos1++;
                }

                CellHeight1 = (int)rowsHeight + 50;

                int printHeight = CellHeight1;

                // PaperSize is measured in hundredths of an inch, so a width of 280 is 2.8 inches.
                // For ten rows of 22, CellHeight1 is 220 + 50 = 270 and the page is 270 + 320 =
                // 590, or 5.9 inches.
                printDoc.DefaultPageSettings.PaperSize = new PaperSize("custom", 280, printHeight + 320);

                RowsPerPage = 0;

                // The preview renders the document itself, so BeginPrint and PrintPage run once
                // for the preview and run again for the real print.
                PrintPreviewDialog PD = new PrintPreviewDialog();
                PD.Document = printDoc;

                // These handlers go onto the shared static document for this call only. They are
                // removed below however the call ends; if they stayed attached, a later call would
                // run every page handler twice.
                printDoc.BeginPrint += new PrintEventHandler(PrintDoc_BeginPrint);
                printDoc.PrintPage += new PrintPageEventHandler(PrintDoc_PrintPage);

                DialogResult previewed = PD.ShowDialog();
                PD.Dispose();
                // Printing happens only when the preview dialog returns OK.
                if (previewed != DialogResult.OK)
                {
                    return;
                }

                // ReceiptPrintController replaces the document's print controller before the job
                // is sent to the printer.
                printDoc.PrintController = new ReceiptPrintController();

                printDoc.Print();
            }
            catch (Exception ex)
            {
                // Errors from the grid, the dialogs or printing end the call in a message box
                // instead of propagating to the caller.
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Delegates built from the same static method compare equal, so these removals
                // detach the handlers added above.
                printDoc.BeginPrint -= new PrintEventHandler(PrintDoc_BeginPrint);
                printDoc.PrintPage -= new PrintPageEventHandler(PrintDoc_PrintPage);
            }
        }

        /// <summary>
        /// Runs at the start of every print run, the preview included. It resets the formats, the
        /// layout lists, the scratch controls and the row cursor, so a run never continues from the
        /// previous run's state. The scratch Button, CheckBox and ComboBox are never shown; they
        /// are only painted into bitmaps.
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

                ColumnLefts.Clear();
                ColumnWidths.Clear();
                ColumnTypes.Clear();

                CellHeight -= 30;

                RowsPerPage = 0;

                CellButton = new Button();
                CellCheckBox = new CheckBox();
                CellComboBox = new ComboBox();

                TotalWidth = 0;
                foreach (DataGridViewColumn GridCol in dgv.Columns)
                {
                    if (GridCol.Visible && SelectedColumns.Contains(GridCol.HeaderText))
                        TotalWidth = TotalWidth + GridCol.Width;
                        
                    
                }
              
                // With PageNo at 1, PrintPage rebuilds the column layout on the first page; with
                // NewPage true, it draws the headers before the first row.
                PageNo = 1;
                NewPage = true;
                RowPos = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Called once per page until HasMorePages is false. It builds the column layout on the
        /// first page, then draws rows starting at RowPos, adding the date and column headers
        /// before the first row of each page, and calls DrawFooter when a page ends. Both the
        /// layout loop and the cell loop skip invisible and unselected columns in the same order,
        /// which keeps the layout index in step with the cells.
        /// </summary>
        private static void PrintDoc_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            int Left;

            int YPos = e.MarginBounds.Top;
            // Columns start 100 units left of the left margin.
            int LeftMargin = e.MarginBounds.Left - 100;
            int PageWidth = e.MarginBounds.Width;


            try
            {
                // The layout is built only on page 1, and later pages reuse it. Because BeginPrint
                // cleared the lists, they hold exactly one entry per printed column for this run.
                if (PageNo == 1)
                {
                    foreach (DataGridViewColumn GridCol in dgv.Columns)
                    {
                        if (GridCol.Visible && SelectedColumns.Contains(GridCol.HeaderText))
                        {
                            int ColWidth;
                            // The fit formula reduces to Width * 290 / TotalWidth, so the columns
                            // share 290 units. For grid widths 100 and 154 (total 254) it gives
                            // 114 and 175.
                            if (FitToPageWidth)
                                ColWidth = (int)Math.Floor((double)((double)GridCol.Width / (double)TotalWidth * (double)TotalWidth * ((double)290 / (double)TotalWidth)));
                            else if (GridCol.Name == "PRODUCT")
                            {
                                // PRODUCT and QTY get fixed print widths whatever their grid
                                // widths are, and TAX gets 10 more than its grid width.
                                ColWidth = 122;
                            }
                            else if (GridCol.Name == "TAX")
                            {
                                ColWidth = GridCol.Width + 10;
                            }
                            else if (GridCol.Name == "QTY")
                            {
                                ColWidth = 46;
                            }
                            else
                                ColWidth = GridCol.Width;
                            // Each header is measured wrapped to its column width. HeaderHeight is
                            // overwritten for every column, so the last printed column's header
                            // sets the height of the header row.
                            SizeF size = e.Graphics.MeasureString(GridCol.HeaderText, GridCol.InheritedStyle.Font, ColWidth);
                            HeaderHeight = (int)size.Height + 0+ 10 + 1;
                            // Each column starts where the previous one ended, so ColumnLefts is a
                            // running sum of widths from the left start.
                            ColumnLefts.Add(LeftMargin);
                            ColumnWidths.Add(ColWidth);
                            ColumnTypes.Add(GridCol.GetType());
                            LeftMargin = LeftMargin + ColWidth;
                        }
                    }
                }

                // Every remaining row is drawn on this page; a page ends early only through the
                // row-height check below.
                while (RowPos <= dgv.Rows.Count - 1)
                {
                    DataGridViewRow GridRow = dgv.Rows[RowPos];
                    // Unselected rows are skipped unless all rows print, and the new-row
                    // placeholder is always skipped.
                    if (GridRow.IsNewRow || (!PrintAllRows && !GridRow.Selected))
                    {
                        RowPos = RowPos + 1;
                        continue;
                    }
                    
                    CellHeight = GridRow.Height;
                    // A page breaks only when a single row is taller than CellHeight1. The footer
                    // is drawn, RowPos does not advance, and the next page starts with that same
                    // row under fresh headers.
                    if (CellHeight > CellHeight1)
                    {
                        DrawFooter(e, RowsPerPage);
                        NewPage = true;
                        PageNo++;
                        e.HasMorePages = true;
                        return;
                    }

                    // Page header: the date and time at the top right, then the column headers 45
                    // units below the top margin (10 + 3 * heightoffset + 5).
                    if (NewPage)
                    {
                        String date = "";
                        // Today's date uses the pt-BR short date pattern, day first (dd/MM/yyyy).
                        // A non-empty Date1 replaces it, and only then is timestr printed;
                        // otherwise the time is blank.
                        System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("pt-BR");
                        date = DateTime.Now.ToString("d", ci);



                        String time = "";



                        if (Date1 != "")
                        {
                            date = Date1;
                            time = timestr;
                        }
                        Font dateFont = new Font("Arial", 8);
                        // The x position works out to the left margin plus the unused width plus
                        // 95, so the text ends 95 units past the right margin. The y position puts
                        // the text above the top margin by its own height plus 3; the time goes 13
                        // units lower.
                        e.Graphics.DrawString(date, new Font(dateFont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Left + 20 + 20 + (e.MarginBounds.Width - e.Graphics.MeasureString(date, new Font(dateFont, FontStyle.Regular), e.MarginBounds.Width).Width) + 55, e.MarginBounds.Top - e.Graphics.MeasureString(date, new Font(new Font(dateFont, FontStyle.Regular), FontStyle.Regular), e.MarginBounds.Width).Height - 8 + 5);
                        e.Graphics.DrawString(time, new Font(dateFont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Left + 20 + 20 + (e.MarginBounds.Width - e.Graphics.MeasureString(time, new Font(dateFont, FontStyle.Regular), e.MarginBounds.Width).Width) + 55, e.MarginBounds.Top - e.Graphics.MeasureString(time, new Font(new Font(dateFont, FontStyle.Regular), FontStyle.Regular), e.MarginBounds.Width).Height - 8 + 5 + 13);

                        // The top margin, minus the date's height in the grid font, plus 10.
                        allign1 = e.MarginBounds.Top - e.Graphics.MeasureString(date, new Font(new Font(dgv.Font, FontStyle.Regular), FontStyle.Regular), e.MarginBounds.Width).Height + 10;
                        YPos = e.MarginBounds.Top + 10 + (3 * heightoffset) + 5;
                        Left = 0;

                        foreach (DataGridViewColumn GridCol in dgv.Columns)
                        {
                            if (GridCol.Visible && SelectedColumns.Contains(GridCol.HeaderText))
                            {
                                // Each header uses a fixed bold Arial 9 in its column's layout
                                // slot, colored with the column's inherited fore color.
                                e.Graphics.DrawString(GridCol.HeaderText, new Font("Arial", 9, FontStyle.Bold), new SolidBrush(GridCol.InheritedStyle.ForeColor), new RectangleF((int)ColumnLefts[Left], YPos, (int)ColumnWidths[Left], HeaderHeight), StrFormat);
                                Left = Left + 1;
                            }
                        }
                        NewPage = false;
                        YPos = YPos + HeaderHeight;
                    }

                    // Left restarts at 0 for each row and advances only for printed cells, so it
                    // always indexes the layout entry of the current cell's column.
                    Left = 0;

                    foreach (DataGridViewCell Cel in GridRow.Cells)
                    {
                        if (Cel.OwningColumn.Visible && SelectedColumns.Contains(Cel.OwningColumn.HeaderText))
                        {
                            // The drawing style follows the layout's column type name. Text and
                            // link columns print their value as text; other types outside these
                            // five draw nothing but still take up their slot.
                            if (((Type)ColumnTypes[Left]).Name == "DataGridViewTextBoxColumn" || ((Type)ColumnTypes[Left]).Name == "DataGridViewLinkColumn")
                            {
                                Font cellFont;
                                // The grid's first column prints in Corbel and all other columns
                                // in Arial, both bold at 7.2.
                                if (Cel.ColumnIndex == 0)
                                {
                                    cellFont = new Font("Corbel", 7.2F, FontStyle.Bold);
                                    // An empty cell (null Value) prints as blank.
                                    e.Graphics.DrawString(Convert.ToString(Cel.Value), cellFont, new SolidBrush(Cel.InheritedStyle.ForeColor),
                                       new RectangleF((int)ColumnLefts[Left], YPos, (int)ColumnWidths[Left], CellHeight), StrFormat);
                                }
                                else
                                {
                                    cellFont = new Font("Arial", 7.2F, FontStyle.Bold);
                                    e.Graphics.DrawString(Convert.ToString(Cel.Value), cellFont, new SolidBrush(Cel.InheritedStyle.ForeColor),
                                       new RectangleF((int)ColumnLefts[Left], YPos, (int)ColumnWidths[Left], CellHeight), StrFormat);
                                }

                            }
                            else if (((Type)ColumnTypes[Left]).Name == "DataGridViewButtonColumn")
                            {
                                // A button cell is drawn by sizing the scratch Button to the cell,
                                // painting it into a bitmap and placing that bitmap at the cell's
                                // corner.
                                CellButton.Text = Convert.ToString(Cel.Value);
                                CellButton.Size = new Size((int)ColumnWidths[Left], CellHeight);
                                Bitmap bmp = new Bitmap(CellButton.Width, CellButton.Height);
                                CellButton.DrawToBitmap(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height));
                                e.Graphics.DrawImage(bmp, new Point((int)ColumnLefts[Left], YPos));
                                bmp.Dispose();
                            }
                            else if (((Type)ColumnTypes[Left]).Name == "DataGridViewCheckBoxColumn")
                            {
                                // A 14 by 14 checkbox is centered on a white bitmap the size of
                                // the cell. The cell's Value is unboxed to bool, so a null or
                                // non-bool value throws and the catch below reports it.
                                CellCheckBox.Size = new Size(14, 14);
                                CellCheckBox.Checked = (bool)Cel.Value;
                                Bitmap bmp = new Bitmap((int)ColumnWidths[Left], CellHeight);
                                using (Graphics bmpGraphics = Graphics.FromImage(bmp))
                                {
                                    bmpGraphics.FillRectangle(Brushes.White, new Rectangle(0, 0, bmp.Width, bmp.Height));
                                }
                                CellCheckBox.DrawToBitmap(bmp, new Rectangle((bmp.Width - CellCheckBox.Width) / 2, (bmp.Height - CellCheckBox.Height) / 2, CellCheckBox.Width, CellCheckBox.Height));
                                e.Graphics.DrawImage(bmp, new Point((int)ColumnLefts[Left], YPos));
                                bmp.Dispose();
                            }
                            else if (((Type)ColumnTypes[Left]).Name == "DataGridViewComboBoxColumn")
                            {
                                // The empty scratch ComboBox is painted as a frame and the value
                                // is written over it. The text stays on one line, is trimmed with
                                // an ellipsis and leaves 16 units free at the right.
                                CellComboBox.Size = new Size((int)ColumnWidths[Left], CellHeight);
                                Bitmap bmp = new Bitmap(CellComboBox.Width, CellComboBox.Height);
                                CellComboBox.DrawToBitmap(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height));
                                e.Graphics.DrawImage(bmp, new Point((int)ColumnLefts[Left], YPos));
                                bmp.Dispose();
                                e.Graphics.DrawString(Convert.ToString(Cel.Value), Cel.InheritedStyle.Font, new SolidBrush(Cel.InheritedStyle.ForeColor),
                                   new RectangleF((int)ColumnLefts[Left] + 1, YPos, (int)ColumnWidths[Left] - 16, CellHeight), StrFormatComboBox);
                            }
                            else if (((Type)ColumnTypes[Left]).Name == "DataGridViewImageColumn")
                            {
                                // The image is drawn at its own size, centered in the cell; the
                                // cell's FormattedValue must be an Image.
                                Rectangle destRect = new Rectangle((int)ColumnLefts[Left], YPos, (int)ColumnWidths[Left], CellHeight);
                                Size imgSize = ((Image)Cel.FormattedValue).Size;
                                e.Graphics.DrawImage((Image)Cel.FormattedValue, new Rectangle((int)ColumnLefts[Left] + ((destRect.Width - imgSize.Width) / 2), YPos + ((destRect.Height - imgSize.Height) / 2), ((Image)Cel.FormattedValue).Width, ((Image)Cel.FormattedValue).Height));
                            }
                            Left = Left + 1;
                        }
                    }
                    // The cursor moves down by the height of each drawn row; RowsPerPage counts
                    // rows only while on page 1.
                    YPos = YPos + CellHeight;
                    RowPos = RowPos + 1;
                    if (PageNo == 1)
                        RowsPerPage = RowsPerPage + 1;
                }

                // If RowsPerPage is still 0, the page ends with no footer. HasMorePages keeps its
                // default of false, so the run ends, for example when no row is selected.
                if (RowsPerPage == 0)
                    return;

                // The last page gets the footer and ends the run.
                DrawFooter(e, RowsPerPage);
                e.HasMorePages = false;
            }

            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Draws the totals block, only when the total passed to Print_DataGridView was not empty, then
        /// the header, customer and bill lines. extra1 must hold at least five items: index 2 is
        /// read as a number when the totals block runs, and index 4 is always compared to "1".
        /// </summary>
        private static void DrawFooter(System.Drawing.Printing.PrintPageEventArgs e, int RowsPerPage)
        {

            Font myfont = new Font("Times New Roman", 16);
            Font shopDetailsFont = new Font("Arial", 7);
            // Each footer starts from a fresh sum of all row heights plus 50, minus 30 below,
            // because the previous footer moved CellHeight1. Rows totalling 220 give 240.
            RowPos1 = 0;


            float TotSum = 0;
            while (RowPos1 < dgv.Rows.Count)
            {
                DataGridViewRow Row = dgv.Rows[RowPos1];
                TotSum = TotSum + Row.Height;
                RowPos1++;
            }

            CellHeight1 = (int)TotSum + 50;


            CellHeight1 = CellHeight1 - 30;
            // CellHeight drops by 30 here and rises by 5 at the end. Since the value is a row
            // height, the upper footer lines are placed relative to the last drawn row's height.
            CellHeight = CellHeight - 30;

            int countOffset = 0;
            // An empty bill total skips the whole totals block; the customer, bill and shop lines
            // below print either way.
            if (billTotal != "")
            {
                float allign2 = allign1 + 55 + myfont.Height;

                float charges = 0;
                // A charge in extra1[2] that parses to a non-zero number adds a rule and moves the
                // block down by 25. Text that fails to parse counts as 0.
                float.TryParse(extra1[2].ToString(), out charges);
                if (charges != 0)
                {
                    CellHeight1 = (CellHeight1 + 2) + countOffset;
                    e.Graphics.DrawLine(System.Drawing.Pens.Black, e.MarginBounds.Left - 100, CellHeight1 + allign2 - 40 + heightoffset + 10 + 17, e.MarginBounds.Right + 100, CellHeight1 + allign2 - 40 + heightoffset + 10 + 17);
                    CellHeight1 = CellHeight1 + 13 + heightoffset;
                }

                // CellHeight1 moves up by 5 (5 + 10 - 20) before the rule below the rows.
                CellHeight1 = CellHeight1 + 5 + heightoffset - 20;
                e.Graphics.DrawLine(System.Drawing.Pens.Black, e.MarginBounds.Left - 100, CellHeight1 + allign2 - 40 + heightoffset - 4 + 6, e.MarginBounds.Right + 100, CellHeight1 + allign2 - 40 + heightoffset - 4 + 6);

                Font countFont = new Font("Arial", 12);

                // The item count prints at the right and the quantity at the left, on the same
                // line.
                e.Graphics.DrawString(@"Items :", new Font(countFont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Right - 64 + 22, CellHeight1 + allign2 - 25 + heightoffset - 8);

                float discountValue = 0;
                float totalValue = 0;
                // With a discount, billTotal becomes the total plus the discount, so "500" and
                // "50" give "550". Text that fails to parse counts as 0.
                if (disc1 != "" && disc1 != "0")
                {
                    float.TryParse(disc1, out discountValue);
                    float.TryParse(billTotal, out totalValue);
                    float totalWithDiscount = totalValue + discountValue;
                    billTotal = totalWithDiscount.ToString();
                }
                e.Graphics.DrawString("" + item1, new Font(countFont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Right + 12 + 22, CellHeight1 + allign2 - 25 + countOffset + heightoffset - 8);


                e.Graphics.DrawString("Qty : ", new Font(countFont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Left - 80 - 10, CellHeight1 + allign2 - 25 + heightoffset - 8);



                e.Graphics.DrawString("" + qty, new Font(countFont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Left - 20 - 10, CellHeight1 + allign2 - 25 + heightoffset - 8);





                // The tax lines print only when TotTax is non-zero and gstflag is set. TotTax is
                // split evenly into the two halves, each rounded to 2 places, so 25 prints 12.5,
                // 12.5 and 25.
                if (TotTax != 0 && gstflag == true)
                {
                    CellHeight1 -= 5;
                    string ruleLine = "--------------------------------------------------------------------------------------------------------------\n";
                    // The dashed string serves as a rule line above the tax lines and again below
                    // them.
                    e.Graphics.DrawString(ruleLine, new Font(dgv.Font.Name, 12, FontStyle.Bold), Brushes.Black, e.MarginBounds.Left - 100, CellHeight1 + allign2 - 10 + heightoffset);



                    Font gstFont = new Font("Arial Narrow", 8);
                    e.Graphics.DrawString("Total CGST 2.5%", new Font(gstFont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Left + 25, CellHeight1 + allign2 - 25 + 20 + heightoffset + 9 + 1);

                    e.Graphics.DrawString("" + Math.Round(TotTax / 2, 2), new Font(gstFont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Left + 130, CellHeight1 + allign2 - 25 + 20 + heightoffset + 9 + 1);
                    CellHeight1 += 15;

                    e.Graphics.DrawString("Total SGST 2.5% ", new Font(gstFont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Left + 25, CellHeight1 + allign2 - 25 + 20 + heightoffset + 9 + 1);

                    e.Graphics.DrawString("" + Math.Round(TotTax / 2, 2), new Font(gstFont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Left + 130, CellHeight1 + allign2 - 25 + 20 + heightoffset + 9 + 1);
                    CellHeight1 += 15;


                    e.Graphics.DrawString("Total GST   5%", new Font(gstFont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Left + 25, CellHeight1 + allign2 - 25 + 20 + heightoffset + 9 + 1);

                    e.Graphics.DrawString("" + Math.Round(TotTax, 2), new Font(gstFont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Left + 130, CellHeight1 + allign2 - 25 + 20 + heightoffset + 9 + 1);
                    CellHeight1 += 21;

                    e.Graphics.DrawString(ruleLine, new Font(dgv.Font.Name, 12, FontStyle.Bold), Brushes.Black, e.MarginBounds.Left - 100, CellHeight1 + allign2 - 10 + heightoffset);
                }




                Font discountFont = new Font("Arial", 15);

                // The discount line and the net amount line each move CellHeight1 down by 16.
                if (disc1 != "" && disc1 != "0")
                {
                    CellHeight1 = CellHeight1 + 13 + 3;
                    e.Graphics.DrawString("Dis", new Font(discountFont, FontStyle.Regular), Brushes.Black, e.MarginBounds.Right - 70, CellHeight1 + allign2 - 25 + heightoffset + 7);
                    e.Graphics.DrawString("" + disc1, new Font(discountFont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Right + 3, CellHeight1 + allign2 - 25 + heightoffset + 7);

                }

                Font netLabelFont = new Font("Arial", 15);
                Font netAmountFont = new Font("Arial", 16);

                CellHeight1 = CellHeight1 + 13 + 3;
                e.Graphics.DrawString("Net Amt", new Font(netLabelFont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Right - 110, CellHeight1 + allign2 - 25 + heightoffset + 10 + 3 + 4);
                e.Graphics.DrawString("" + Gtotal, new Font(netAmountFont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Right + 3 - 8, CellHeight1 + allign2 - 25 + heightoffset + 10 + 3 + 4);


                // Old balance shows only for the exact upper-case "CREDIT BILL" bill type, and it
                // moves the lines below down by 13 through allign2.
                if (oldbalance != "" && billType == "CREDIT BILL")
                {
                    e.Graphics.DrawString(@"oldBal : ", new Font(countFont, FontStyle.Regular), Brushes.Black, e.MarginBounds.Right - 20, CellHeight1 + allign2 - 25 + 13 + heightoffset);
                    e.Graphics.DrawString(oldbalance, new Font(countFont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Right + 30, CellHeight1 + allign2 - 25 + 13 + heightoffset);
                    allign2 = allign2 + 13;
                }
                if (balance != "")
                {
                    float balanceValue = 0;
                    float.TryParse(balance, out balanceValue);
                }


                Font wordsFont = new Font("Corbel", 9);
                e.Graphics.DrawString("Amount in words Payable :", new Font(wordsFont, FontStyle.Regular), Brushes.Black, e.MarginBounds.Left - 100, (CellHeight1 + allign2) + 35 + 35 + heightoffset - 49);
                double amount = 0;
                // A Gtotal that fails to parse becomes 0 before it is turned into words.
                double.TryParse(@Gtotal, out amount);
                NumberToEnglish converter = new NumberToEnglish();

                // Words longer than 55 characters, suffix included, are replaced by an empty line;
                // the label above still prints.
                string amountInWords = converter.changeNumericToWords(amount) + "Rupees.";
                if (amountInWords.Length > 55)
                {
                    amountInWords = "";
                }
                e.Graphics.DrawString(amountInWords, new Font(wordsFont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Left - 90, (CellHeight1 + allign2) + 35 + 35 + heightoffset - 35);



                Font thanksFont = new Font("Corbel", 9);
                e.Graphics.DrawString("--------- Thank You, Visit Again -----------\n", new Font(thanksFont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Left - 70, (CellHeight1 + allign2) + 35 + 35 + heightoffset - 5);

                Font poweredByFont = new Font("Berlin Sans FB", 7);

                e.Graphics.DrawString("Powered by billing-vendor.example", new Font(poweredByFont, FontStyle.Regular), Brushes.Black, e.MarginBounds.Left + 45, (CellHeight1 + allign2) + 35 + 35 + heightoffset + 18 - 5);



            }

            // From here on, positions are fixed offsets from CellHeight, not from the rows drawn,
            // so they do not move with the number of rows. With a last row of 22, CellHeight is -8
            // and the name line sits at y = -8 + 125 = 117.
            int blockOffset = 35;

            Font nameFont = new Font("Corbel", 8);
            Font phoneFont = new Font("Times New Roman", 8);

            e.Graphics.DrawString(@"Name  : ", new Font(nameFont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Left - 100, CellHeight + 80 + heightoffset + blockOffset - 15 + 15);

            e.Graphics.DrawString(customerName, new Font(nameFont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Left - 60, CellHeight + 80 + heightoffset + blockOffset - 15 + 15);

            phoneFont = new Font("Arial", 6);
            if (phonec != "")
            {
                e.Graphics.DrawString(@"Ph  : ", new Font(nameFont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Right - 64 + 62, CellHeight + 80 + heightoffset + blockOffset - 15 + 15);

                e.Graphics.DrawString(phonec, new Font(phoneFont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Right - 64 + 87, CellHeight + 80 + heightoffset + blockOffset - 15 + 15 + 2);
            }

            // The con and site lines print for either casing of the credit bill type.
            if (billType == "Credit Bill" || billType == "CREDIT BILL")
            {
                Font creditFont = new Font("Times New Roman", 8);
                e.Graphics.DrawString("Con : ", new Font(creditFont, FontStyle.Regular), Brushes.Black, e.MarginBounds.Left - 10, CellHeight + 85 + heightoffset + blockOffset);

                e.Graphics.DrawString("" + con, new Font(creditFont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Left + 20, CellHeight + 85 + heightoffset + blockOffset);

                e.Graphics.DrawString("Site : ", new Font(creditFont, FontStyle.Regular), Brushes.Black, e.MarginBounds.Right - 15, CellHeight + 85 + heightoffset + blockOffset);

                e.Graphics.DrawString("" + site, new Font(creditFont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Right + 10, CellHeight + 85 + heightoffset + blockOffset);

            }


            Font billNoLabelFont = new Font("Corbel", 10);
            Font billNoFont = new Font("Arial", 12);

            e.Graphics.DrawString(@"Bill No : ", new Font(billNoLabelFont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Left - 100, CellHeight + 62 + heightoffset + 3 + blockOffset - 20 + 17);

            e.Graphics.DrawString(billNumber, new Font(billNoFont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Left - 50, CellHeight + 60 + heightoffset + 3 + blockOffset - 20 + 17 - 2);

            myfont = new Font("Corbel", 10);

            e.Graphics.DrawString(billType, new Font(myfont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Left, CellHeight + 70 + heightoffset + blockOffset - 15 - 5 - 4 + 3);

            Font parcelFont = new Font("Corbel", 8);

            // A value of "1" in extra1[4] adds a PARCEL line.
            if (extra1[4].ToString() == "1")
            {
                e.Graphics.DrawString("PARCEL", new Font(parcelFont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Left + 10, CellHeight + 100 + heightoffset - 2 + blockOffset - 4);
            }

            // Two rules cross the full width, 22 units apart, at CellHeight + 153 and CellHeight +
            // 175.
            Pen rulePen = new Pen(Color.Black, 1);
            e.Graphics.DrawLine(rulePen, e.MarginBounds.Left - 100, CellHeight + 110 + heightoffset - 12 + blockOffset + 10, e.MarginBounds.Right + 100, CellHeight + 110 + heightoffset - 12 + blockOffset + 10);
            e.Graphics.DrawLine(rulePen, e.MarginBounds.Left - 100, CellHeight + 110 + heightoffset - 12 + blockOffset + 32, e.MarginBounds.Right + 100, CellHeight + 110 + heightoffset - 12 + blockOffset + 32);

            CellHeight += 5;



            // The company name, content and address are centered in a band 280 wide, the paper
            // width set in Print_DataGridView.
            StringFormat fmt = new StringFormat() { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };

            Font companyFont = new Font("Eras Bold ITC", 16);
            e.Graphics.DrawString("" + companyname, new Font(companyFont, FontStyle.Bold), Brushes.Black, new RectangleF(0, CellHeight + 15 + heightoffset + blockOffset - 80 + 15 + 4 + 8 - 2 - 8, 280, 15 + blockOffset), fmt);

            float headerGap = 10;
            Font contentFont = new Font("Segoe", 7);
            e.Graphics.DrawString("" + content, new Font(contentFont, FontStyle.Bold), Brushes.Black, new RectangleF(0, CellHeight + 25 + headerGap + heightoffset + blockOffset - 80 + 15 + 4 + 8 - 3 - 9, 280, (15) + blockOffset), fmt);



            e.Graphics.DrawString("" + address, new Font(contentFont, FontStyle.Bold), Brushes.Black, new RectangleF(0, CellHeight + 30 + headerGap + heightoffset + blockOffset - 60 - 12 + 15 + 4 + 9 - 13 - 1, 280, (12) + blockOffset + 3), fmt);



            // The tax number, GST number and phone number print in bold Arial 7 at fixed offsets
            // from the left margin.
            e.Graphics.DrawString("" + tinno, new Font(shopDetailsFont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Left + 3, CellHeight + 44 + headerGap + heightoffset + blockOffset - 50 + 15 + 6 + 4 - 2 - 13);

            e.Graphics.DrawString("" + gstno, new Font(shopDetailsFont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Left - 15, CellHeight + 50 + heightoffset + blockOffset - 30 + 15 - 5 - 4 - 2);



            e.Graphics.DrawString("" + phoneno, new Font(shopDetailsFont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Left + 11, CellHeight + 44 + headerGap + heightoffset + blockOffset - 50 + 15 + 6 + 4 - 2 + 9);
        }

        /// <summary>
        /// The Load handler has no body.
        /// </summary>
        private void Printdgv3_Load(object sender, EventArgs e)
        {

        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Releases the designer components when disposing; the static printing state is left as it
        /// is.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup only sizes and names the form and hooks up the empty Load handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Printdgv1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1052, 261);
            this.Name = "Printdgv1";
            this.Text = "Printdgv1";
            this.Load += new System.EventHandler(this.Printdgv3_Load);
            this.ResumeLayout(false);
        }
        private System.ComponentModel.IContainer components = null;
        #endregion
    }


}
