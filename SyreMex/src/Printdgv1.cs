/*
 * Prints a bill as a narrow receipt from a DataGridView through one shared static PrintDocument,
 * with every setting held in static fields that the caller fills before calling.
 * Print_DataGridView prepares the grid and totals the quantity. It then asks the PrintOption
 * dialog which columns and rows to print, sizes the paper to the rows, attaches the two print
 * handlers and prints. PrintDoc_BeginPrint resets the layout lists and page counters, and
 * PrintDoc_PrintPage lays out the columns on the first page and then draws the date, the headers
 * and the rows. DrawFooter then draws the totals block below the rows and the shop header, bill
 * number and customer lines near the top of the page.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SyreMex
{
    public class Printdgv1 : Form
    {
        /// <summary>
        /// Bill details that the caller sets before printing, read only by DrawFooter. Because they
        /// are static, they keep their values from one receipt to the next until the caller
        /// overwrites them.
        /// </summary>
        public static String pay = "";
        public static String balance = "";
        public static String billType = "";
        public static String oldbalance = "";
        public static String phonec = "";
        public static String con = "";
        public static String site = "";
        /// <summary>
        /// disc1 is the discount as text, where empty or "0" means no discount line. Gtotal is
        /// drawn as the net amount and also spelled out in words.
        /// </summary>
        public static String disc1 = "";
        public static String Gtotal = "";
        /// <summary>
        /// qty and item1 are recomputed on each Print_DataGridView call and printed in the footer
        /// as Qty and Items.
        /// </summary>
        public static float qty = 0;
        /// <summary>
        /// TotTax is the whole tax. When gstflag is set and TotTax is nonzero, the footer prints
        /// half of it twice and the whole once. For TotTax 23.5 that is 11.75, 11.75 and 23.5.
        /// </summary>
        public static float TotTax = 0;
        public static Boolean gstflag = false;
        /// <summary>
        /// An empty printername leaves the printer that the document already has.
        /// </summary>
        public static String printername = "";
        public static int copies = 1;
        /// <summary>
        /// Shop header lines that DrawFooter draws centred in 280-unit-wide boxes near the top of
        /// the receipt, with the tax numbers and phone drawn at fixed offsets from the left margin.
        /// </summary>
        public static String companyname = "";
        public static String content = "";
        public static String address = "";
        public static String tinno = "";
        public static String gstno = "";
        public static String phoneno = "";

        /// <summary>
        /// Vertical spacing unit added to most footer positions. The column header row also starts
        /// 3 * heightoffset below the top margin.
        /// </summary>
        private static int heightoffset = 10;
        /// <summary>
        /// When Date1 is non-empty it replaces today's date on the receipt. timestr is printed as
        /// the time line in both cases.
        /// </summary>
        public static String Date1 = "";
        public static String timestr = "";

        /// <summary>
        /// Holds the caller's extra list. DrawFooter reads index 2 as a charge amount and index 4
        /// as a parcel flag.
        /// </summary>
        public static ArrayList extra1 = new ArrayList();
        /// <summary>
        /// Parallel lists filled once, on the first page. Entry k is the left edge, width and
        /// column type of the k-th printed column, in grid column order. Header and cell drawing
        /// index them through the same Visible and SelectedColumns filter, so that filter must stay
        /// identical in all three loops.
        /// </summary>
        private static System.Collections.ArrayList ColumnLefts = new System.Collections.ArrayList();
        private static System.Collections.ArrayList ColumnWidths = new System.Collections.ArrayList();
        private static System.Collections.ArrayList ColumnTypes = new System.Collections.ArrayList();
        /// <summary>
        /// Starts as the sum of all row heights plus 40 and sets the paper height. After that it
        /// serves as the running y position of the totals block, which DrawFooter moves as it draws
        /// each line.
        /// </summary>
        private static int CellHeight1 = 0;
        private static int item1 = 0;
        /// <summary>
        /// One document shared by every call. Handlers are attached just before each print and
        /// detached in the finally block of Print_DataGridView.
        /// </summary>
        private static System.Drawing.Printing.PrintDocument printDoc = new System.Drawing.Printing.PrintDocument();
        private static System.Drawing.StringFormat StrFormat;
        private static System.Drawing.StringFormat StrFormatComboBox;
        /// <summary>
        /// Off-screen controls that are rendered to bitmaps to draw button, check box and combo box
        /// cells.
        /// </summary>
        private static System.Windows.Forms.Button CellButton;
        private static System.Windows.Forms.CheckBox CellCheckBox;
        private static System.Windows.Forms.ComboBox CellComboBox;
        private static int TotalWidth;
        /// <summary>
        /// RowPos is the next grid row to print and survives between PrintPage calls, so a new page
        /// resumes where the last one stopped. RowPos1 only counts rows while their heights are
        /// summed.
        /// </summary>
        private static int RowPos;
        private static int RowPos1;
        /// <summary>
        /// When set, PrintPage draws the date, the time and the column headers before the next row.
        /// </summary>
        private static Boolean NewPage;
        private static int PageNo;
        /// <summary>
        /// Height of the row being printed. DrawFooter uses it as the base y for the shop header,
        /// name and bill number lines.
        /// </summary>
        private static int CellHeight;
        /// <summary>
        /// Counts the rows printed on the first page only. Zero means nothing printed, and then no
        /// footer is drawn.
        /// </summary>
        private static int RowsPerPage;
        private static System.Windows.Forms.DataGridView dgv;
        private static String PrintTitle = "DEMO SHOP";
        /// <summary>
        /// Holds the header texts chosen in the dialog. Columns are matched by HeaderText, so two
        /// columns with the same header text are either both printed or both left out.
        /// </summary>
        private static System.Collections.Generic.List<String> SelectedColumns = new System.Collections.Generic.List<string>();
        private static System.Collections.Generic.List<String> AvailableColumns = new System.Collections.Generic.List<String>();
        private static Boolean PrintAllRows = false, FitToPageWidth = false;
        /// <summary>
        /// Height of the header row: the measured header text of the last printed column plus 11.
        /// </summary>
        private static int HeaderHeight = 0;

        private System.ComponentModel.IContainer components = null;

        public Printdgv1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Per-call copies of the total, name and bill number. An empty total makes DrawFooter skip
        /// the whole totals block.
        /// </summary>
        private static String billTotal, customerName, billNumber;
        /// <summary>
        /// Set when a page's headers are drawn: the top margin minus one line of the grid font,
        /// plus 10. The totals block is placed from it.
        /// </summary>
        private static float allign1;
        /// <summary>
        /// Changes the caller's grid in place. It removes the visible SLNO and TAX columns, sets
        /// the font, rewrites PRODUCT texts and sets column widths. A non-empty total turns on the
        /// totals block; name and billno are printed as the name and the bill number. extra needs
        /// at least five entries: index 2 is parsed as a number and index 4 is compared with "1".
        /// </summary>
        public static void Print_DataGridView(System.Windows.Forms.DataGridView dgv1, String total, String name, String billno , ArrayList extra)
        {
            // The list is kept by reference, so DrawFooter sees any change the caller makes to it
            // before printing.
            extra1 = extra;
            if (printername != "")
            {
                printDoc.PrinterSettings.PrinterName = printername;
            }
            printDoc.PrinterSettings.Copies = (Int16)(copies);
            billTotal = total;
            customerName = name;
            billNumber = billno;

            try
            {
                dgv = dgv1;
                dgv.Font = new Font("Times new roman", 9);
                dgv.DefaultCellStyle.ForeColor = Color.Black;
                GridStyle.Inherit(dgv);
                // A column is removed only while visible. A hidden SLNO or TAX column therefore
                // stays in the grid, but the dialog below still leaves it out because it lists
                // visible columns only.
                if (dgv.Columns.Contains("SLNO"))
                {
                    if (dgv.Columns["SLNO"].Visible)
                    {
                        dgv.Columns.Remove("SLNO");
                    }
                }
                if (dgv.Columns.Contains("TAX"))
                {
                    if (dgv.Columns["TAX"].Visible)
                    {
                        dgv.Columns.Remove("TAX");
                    }
                }
                 // Reset so that totals from the previous receipt do not carry over.
                 qty = 0;
                 item1 = 0;
                // Counts run over every grid row here; when only the selected rows print, they are
                // counted again below from those rows alone.
                for (int j = 0; j <= dgv.Rows.Count - 1; j++)
                {
                    if (dgv.Columns.Contains("QTY"))
                    {
                        if (dgv.Columns["QTY"].Visible)
                        {
                            // Each row with a non-null QTY counts as one item even if its text
                            // does not parse, and unparsed text adds 0. For the values "2", "1.5"
                            // and "x", qty is 3.5 and item1 is 3.
                            if (dgv1.Rows[j].Cells["QTY"].Value != null)
                            {
                                float rowQty = 0;
                                float.TryParse(dgv1.Rows[j].Cells["QTY"].Value.ToString().Trim(), out rowQty);
                                qty = rowQty + qty;
                                item1++;
                            }
                        }
                    }
                    if (dgv.Columns.Contains("PRODUCT"))
                    {
                        if (dgv.Columns["PRODUCT"].Visible)
                        {
                            String productName ="";
                            if (dgv1.Rows[j].Cells["PRODUCT"].Value != null)
                            {
                                productName = dgv1.Rows[j].Cells["PRODUCT"].Value.ToString().Trim();
                            }
                            // Split always returns at least one entry, so productWords[0] exists
                            // even for an empty name.
                            String[] productWords = productName.Split(' ');
                            // When the first word is zz in any case, that marker is removed and the
                            // result is written back to the grid.
                            if (String.Compare("zz", productWords[0], true) == 0)
                            {
                                // Substring(2) drops the two marker letters but keeps the space
                                // after them, so "zz Milk" becomes " Milk".
                                productName = productName.Substring(2);
                                dgv1.Rows[j].Cells["PRODUCT"].Value = productName;
                            }
                            // Only the text after the first @ is kept. "A@Milk" prints as "Milk",
                            // and "A@B@C" prints as "B".
                            String[] productParts = productName.Split('@');
                            if (productParts.Length > 1)
                            {
                                productName = productParts[1];
                            }
                            int nameLength = productName.Length;
                            dgv.Rows[j].Cells["PRODUCT"].Value = productName.Substring(0, nameLength);

                            // These widths are set again on every row pass. They require RATE, QTY
                            // and AMT columns whenever PRODUCT is visible; if one is absent, the
                            // indexer throws and the catch shows the message.
                            FitToPageWidth = false;
                            dgv.Columns["PRODUCT"].Width = 100;
                            dgv.Columns["RATE"].Width = 48;
                            dgv.Columns["QTY"].Width = 34;
                            dgv.Columns["AMT"].Width = 72;
                        }
                    }
                }

                AvailableColumns.Clear();
                foreach (DataGridViewColumn column in dgv.Columns)
                {
                    if (column.Visible)
                    {
                        AvailableColumns.Add(column.HeaderText);
                    }
                }
                // The dialog offers the visible column headers left after the removals above and
                // returns the title, the row scope and the chosen columns.
                using (PrintOption dlg = new PrintOption(AvailableColumns))
                {
                    // On cancel nothing prints. The finally block still runs, and removing
                    // handlers that were never added has no effect.
                    if (dlg.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }
                    else
                    {
                        PrintTitle = dlg.PrintTitle;
                        PrintAllRows = dlg.PrintAllRows;
                        FitToPageWidth = false;
                        SelectedColumns = dlg.GetSelectedColumns();
                    }
                }
                if (!PrintAllRows && dgv.Columns.Contains("QTY") && dgv.Columns["QTY"].Visible)
                {
                    qty = PrintOption.SelectedQty(dgv, out item1);
                }

                // The paper height follows all grid rows, including the new-row placeholder and
                // rows that will not print.
                CellHeight1 = 0;
                RowPos1 = 0;
                while (RowPos1 < dgv.Rows.Count)
                {
                    DataGridViewRow Row = dgv.Rows[RowPos1++];
                    CellHeight1 += Row.Height;
                }
                CellHeight1 += 40;
                // PaperSize is in hundredths of an inch, so the receipt is 2.8 inches wide. Height
                // is CellHeight1 + 261; for five rows of 22, CellHeight1 is 150 and the page is
                // 411 units, about 4.1 inches.
                printDoc.DefaultPageSettings.PaperSize = new System.Drawing.Printing.PaperSize("rA4", 280, CellHeight1 + 294 + 15 + 12 - 70 + 10);
                printDoc.PrinterSettings.Copies = (Int16)(copies);
                RowsPerPage = 0;


                PrintPreviewDialog dlg1 = new PrintPreviewDialog();
                dlg1.Document = printDoc;
                dlg1.Dispose();
                printDoc.BeginPrint += new System.Drawing.Printing.PrintEventHandler(PrintDoc_BeginPrint);
                printDoc.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(PrintDoc_PrintPage);
                printDoc.PrintController = new ReceiptPrintController();
                // Print raises BeginPrint and then PrintPage repeatedly until HasMorePages is
                // false, all before it returns.
                printDoc.Print();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Print has already run the page events by now, or has failed. Removing the
                // handlers keeps the next call from running them twice on the shared document.
                printDoc.BeginPrint -= new System.Drawing.Printing.PrintEventHandler(PrintDoc_BeginPrint);
                printDoc.PrintPage -= new System.Drawing.Printing.PrintPageEventHandler(PrintDoc_PrintPage);
            }
        }

        /// <summary>
        /// Runs once per print job, before the first page, and resets the state that PrintPage
        /// depends on.
        /// </summary>
        private static void PrintDoc_BeginPrint(Object sender, System.Drawing.Printing.PrintEventArgs e)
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

                // Emptied here because PrintPage fills them only when PageNo is 1. Without this, a
                // second receipt would append a second set of entries after the first.
                ColumnLefts.Clear();
                ColumnWidths.Clear();
                ColumnTypes.Clear();
                CellHeight -= 30;
                RowsPerPage = 0;

                CellButton = new Button();
                CellCheckBox = new CheckBox();
                CellComboBox = new ComboBox();

                // Sum of the grid widths of the columns that will print. It is read only by the
                // fit-to-width formula in PrintPage.
                TotalWidth = 0;
                foreach (DataGridViewColumn GridCol in dgv.Columns)
                {
                    if (GridCol.Visible && SelectedColumns.Contains(GridCol.HeaderText))
                    {
                        TotalWidth += GridCol.Width;
                    }
                }

                // Starting on page 1 with NewPage set makes the first PrintPage call lay out the
                // columns and draw the headers.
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
        /// Called once per page. It draws rows from RowPos onward, skipping the new-row placeholder
        /// and, unless all rows print, every unselected row. When the rows run out it draws the
        /// footer. Setting HasMorePages and returning asks for another call that resumes at the
        /// same RowPos.
        /// </summary>
        private static void PrintDoc_PrintPage(Object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            int ColWidth = 0;
            int PaintTop = e.MarginBounds.Top;
            // With the document's default one-inch margins of 100 units, subtracting 100 puts the
            // first column at the paper's left edge.
            int PaintLeft = e.MarginBounds.Left - 100;

            try
            {
                if (PageNo == 1)
                {
                    foreach (DataGridViewColumn GridCol in dgv.Columns)
                    {
                        if (GridCol.Visible && SelectedColumns.Contains(GridCol.HeaderText))
                        {
                            if (FitToPageWidth)
                            {
                                // The expression reduces to width * 290 / TotalWidth, which scales
                                // the printed columns to fill about 290 units. A 100-wide column
                                // out of a 250 total becomes floor(116) = 116.
                                ColWidth = (int)Math.Floor((double)GridCol.Width / (double)TotalWidth * TotalWidth * (290d / TotalWidth));
                            }
                            else if (GridCol.Name == "PRODUCT")
                            {
                                // PRODUCT gets a fixed 122 and QTY loses 10. With the widths set
                                // earlier, QTY is 24, and if exactly these four columns print the
                                // row spans 122 + 48 + 24 + 72 = 266 units.
                                ColWidth = 122;
                            }
                            else if (GridCol.Name == "TAX")
                            {
                                ColWidth = GridCol.Width + 10;
                            }
                            else if (GridCol.Name == "QTY")
                            {
                                ColWidth = GridCol.Width + 8-18;
                            }
                            else
                            {
                                ColWidth = GridCol.Width;
                            }
                            SizeF stringSize = e.Graphics.MeasureString(GridCol.HeaderText, GridCol.InheritedStyle.Font, ColWidth);
                            // Overwritten for each column, so the last printed column's header
                            // sets the height.
                            HeaderHeight = (int)stringSize.Height + 11;

                            ColumnLefts.Add(PaintLeft);
                            ColumnWidths.Add(ColWidth);
                            ColumnTypes.Add(GridCol.GetType());
                            PaintLeft += ColWidth;
                        }
                    }
                }

                while (RowPos <= dgv.Rows.Count - 1)
                {
                    DataGridViewRow GridRow = dgv.Rows[RowPos];
                    if (GridRow.IsNewRow || (!PrintAllRows && !GridRow.Selected))
                    {
                        RowPos++;
                        continue;
                    }

                    CellHeight = GridRow.Height;
                    // A page break happens only when the current row is taller than CellHeight1.
                    // The footer is drawn on this page, and the same row is tried again on the
                    // next one.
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
                        // The date uses the pt-BR culture's short date pattern, whatever the
                        // system culture is.
                        System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo("pt-BR");
                        String date = DateTime.Now.ToString("d", culture);
                        String time = timestr;
                        if (Date1 != "")
                        {
                            date = Date1;
                            time = timestr;
                        }
                        Font dateFont = new Font("Arial", 8);

                        // Date and time are right-aligned against the margin width plus 95 units,
                        // measured in regular weight but drawn bold, and the time sits 13 units
                        // below the date.
                        e.Graphics.DrawString(date, new Font(new Font(dateFont, FontStyle.Regular), FontStyle.Bold), Brushes.Black, e.MarginBounds.Left + 20 + 20 + (e.MarginBounds.Width - e.Graphics.MeasureString(date, new Font(dateFont, FontStyle.Regular), e.MarginBounds.Width).Width) +55, e.MarginBounds.Top - e.Graphics.MeasureString(date, new Font(new Font(dateFont, FontStyle.Regular), FontStyle.Regular), e.MarginBounds.Width).Height - 8+5, new StringFormat());
                        e.Graphics.DrawString(time, new Font(new Font(dateFont, FontStyle.Regular), FontStyle.Bold), Brushes.Black, e.MarginBounds.Left + 20 + 20 + (e.MarginBounds.Width - e.Graphics.MeasureString(time, new Font(dateFont, FontStyle.Regular), e.MarginBounds.Width).Width) +55, e.MarginBounds.Top - e.Graphics.MeasureString(time, new Font(new Font(dateFont, FontStyle.Regular), FontStyle.Regular), e.MarginBounds.Width).Height - 8+5+13, new StringFormat());


                        allign1 = (e.MarginBounds.Top - e.Graphics.MeasureString(date, new Font(new Font(dgv.Font, FontStyle.Regular), FontStyle.Regular), e.MarginBounds.Width).Height) + 10;


                        // Headers start 45 units below the top margin, which leaves room for the
                        // date and time.
                        PaintTop = e.MarginBounds.Top + 10 + 3 * heightoffset + 5;
                        ColWidth = 0;
                        foreach (DataGridViewColumn GridCol in dgv.Columns)
                        {
                            if (GridCol.Visible && SelectedColumns.Contains(GridCol.HeaderText))
                            {
                                e.Graphics.DrawString(GridCol.HeaderText, new Font("Arial", 9, FontStyle.Bold), new SolidBrush(GridCol.InheritedStyle.ForeColor), new RectangleF((int)ColumnLefts[ColWidth], PaintTop, (int)ColumnWidths[ColWidth], HeaderHeight), StrFormat);
                                ColWidth++;
                            }
                        }
                        NewPage = false;
                        PaintTop += HeaderHeight;
                    }

                    ColWidth = 0;
                    // ColWidth is a column counter here, not a width. It advances only for printed
                    // cells, so it indexes the layout lists in step with the page-1 column loop.
                    foreach (DataGridViewCell Cel in GridRow.Cells)
                    {
                        if (Cel.OwningColumn.Visible && SelectedColumns.Contains(Cel.OwningColumn.HeaderText))
                        {
                            // Column types are matched by type name. A column of a derived type
                            // matches no branch, prints nothing, and still takes its slot.
                            if (((Type)ColumnTypes[ColWidth]).Name == "DataGridViewTextBoxColumn" || ((Type)ColumnTypes[ColWidth]).Name == "DataGridViewLinkColumn")
                            {
                                // An empty cell (null value) prints as blank.
                                if (Cel.ColumnIndex == 0)
                                {
                                    e.Graphics.DrawString(Convert.ToString(Cel.Value), new Font("Corbel", 7.2f, FontStyle.Bold), new SolidBrush(Cel.InheritedStyle.ForeColor), new RectangleF((int)ColumnLefts[ColWidth], PaintTop, (int)ColumnWidths[ColWidth], CellHeight), StrFormat);
                                }
                                else
                                {
                                    e.Graphics.DrawString(Convert.ToString(Cel.Value), new Font("Arial", 7.2f, FontStyle.Bold), new SolidBrush(Cel.InheritedStyle.ForeColor), new RectangleF((int)ColumnLefts[ColWidth], PaintTop, (int)ColumnWidths[ColWidth], CellHeight), StrFormat);
                                }
                            }
                            else if (((Type)ColumnTypes[ColWidth]).Name == "DataGridViewButtonColumn")
                            {
                                CellButton.Text = Convert.ToString(Cel.Value);
                                CellButton.Size = new Size((int)ColumnWidths[ColWidth], CellHeight);
                                Bitmap bmp = new Bitmap(CellButton.Width, CellButton.Height);
                                CellButton.DrawToBitmap(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height));
                                e.Graphics.DrawImage(bmp, new Point((int)ColumnLefts[ColWidth], PaintTop));
                                bmp.Dispose();
                            }
                            else if (((Type)ColumnTypes[ColWidth]).Name == "DataGridViewCheckBoxColumn")
                            {
                                CellCheckBox.Size = new Size(14, 14);
                                CellCheckBox.Checked = (Boolean)Cel.Value;
                                Bitmap bmp = new Bitmap((int)ColumnWidths[ColWidth], CellHeight);
                                using (Graphics bmpGraphics = Graphics.FromImage(bmp))
                                {
                                    bmpGraphics.FillRectangle(Brushes.White, new Rectangle(0, 0, bmp.Width, bmp.Height));
                                }
                                CellCheckBox.DrawToBitmap(bmp, new Rectangle((bmp.Width - CellCheckBox.Width) / 2, (bmp.Height - CellCheckBox.Height) / 2, CellCheckBox.Width, CellCheckBox.Height));
                                e.Graphics.DrawImage(bmp, new Point((int)ColumnLefts[ColWidth], PaintTop));
                                bmp.Dispose();
                            }
                            else if (((Type)ColumnTypes[ColWidth]).Name == "DataGridViewComboBoxColumn")
                            {
                                // The combo box is drawn empty as a bitmap, and the value is then
                                // written over it in a box 16 units narrower than the cell.
                                CellComboBox.Size = new Size((int)ColumnWidths[ColWidth], CellHeight);
                                Bitmap bmp = new Bitmap(CellComboBox.Width, CellComboBox.Height);
                                CellComboBox.DrawToBitmap(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height));
                                e.Graphics.DrawImage(bmp, new Point((int)ColumnLefts[ColWidth], PaintTop));
                                bmp.Dispose();
                                e.Graphics.DrawString(Convert.ToString(Cel.Value), Cel.InheritedStyle.Font, new SolidBrush(Cel.InheritedStyle.ForeColor), new RectangleF((int)ColumnLefts[ColWidth] + 1, PaintTop, (Int32)ColumnWidths[ColWidth] - 16, CellHeight), StrFormatComboBox);
                            }
                            else if (((Type)ColumnTypes[ColWidth]).Name == "DataGridViewImageColumn")
                            {
                                Rectangle CelSize = new Rectangle((int)ColumnLefts[ColWidth], PaintTop, (Int32)ColumnWidths[ColWidth], CellHeight);
                                // The image is centred in its cell at its natural size and is not
                                // scaled, so an image larger than the cell spills past it.
                                Size ImgSize = ((Image)(Cel.FormattedValue)).Size;
                                e.Graphics.DrawImage((Image)Cel.FormattedValue, new Rectangle((int)ColumnLefts[ColWidth] + (CelSize.Width - ImgSize.Width) / 2, PaintTop + (CelSize.Height - ImgSize.Height) / 2, ((Image)Cel.FormattedValue).Width, ((Image)Cel.FormattedValue).Height));
                            }
                            ColWidth++;
                        }
                    }
                    PaintTop += CellHeight;
                    RowPos++;

                    // Counted only on page 1, so DrawFooter always receives the first page's
                    // count.
                    if (PageNo == 1)
                    {
                        RowsPerPage++;
                    }
                }
                // With no rows printed, neither the footer nor the header block is drawn.
                // HasMorePages stays at its default of false, which ends the job.
                if (RowsPerPage == 0) return;
                DrawFooter(e, RowsPerPage);
                e.HasMorePages = false;
            }
            catch (Exception ex)
            {
                // On an error only a message is shown. HasMorePages stays false, so no further
                // page is requested.
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Draws the totals block at positions built from CellHeight1 and allign1, but only when
        /// the bill total is non-empty. It then draws the name, phone, credit, bill number, bill
        /// type, parcel and shop header lines at positions built from CellHeight.
        /// </summary>
        private static void DrawFooter(System.Drawing.Printing.PrintPageEventArgs e, int RowsPerPage)
        {
            Font gapFont = new Font("Times New Roman", 16);
            Font shopDetailsFont = new Font("Arial", 7);

            // Both running positions move up 30 on each call, so a footer drawn on a later page
            // starts 30 units higher.
            CellHeight1 -= 30;
            CellHeight -= 30;

            int countOffset = 0;

            if (billTotal != "")
            {
                // Fixed base of the totals block. Each line adds the current CellHeight1 to it, so
                // the order of the steps below sets their vertical order.
                float top = allign1 + gapFont.Height + 20 + 35;
                float charges = 0;
                // A charge that does not parse counts as 0 and skips the extra rule line. extra1
                // needs at least three entries here and five further down.
                float.TryParse(extra1[2].ToString(), out charges);
                if (charges != 0)
                {
                    CellHeight1 = CellHeight1 + 2 + countOffset;
                    e.Graphics.DrawLine(Pens.Black, e.MarginBounds.Left - 100, CellHeight1 + top - 40 + heightoffset + 10 + 17, e.MarginBounds.Right + 100, CellHeight1 + top - 40 + heightoffset + 10 + 17);
                    CellHeight1 = CellHeight1 + 13 + heightoffset;
                }

                // The net move is heightoffset - 15, which is -5 with heightoffset at 10, before
                // the separator line is drawn.
                CellHeight1 = CellHeight1 + 5 + heightoffset - 20;
                e.Graphics.DrawLine(Pens.Black, e.MarginBounds.Left - 100, CellHeight1 + top - 40 + heightoffset - 4 + 6, e.MarginBounds.Right + 100, CellHeight1 + top - 40 + heightoffset - 4 + 6);
                Font countFont = new Font("Arial", 12);
                e.Graphics.DrawString("Items :", new Font(countFont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Right - 64+22, CellHeight1 + top - 25 + heightoffset - 8);
                float discountValue = 0;
                // Any discount other than empty or "0" is added back onto the total: a total of
                // "450" with disc1 "50" gives billTotal "500". A value such as "0.00" still counts
                // as a discount.
                if (disc1 != "" && disc1 != "0")
                {
                    float.TryParse(disc1, out discountValue);
                    float totalValue = 0;
                    float.TryParse(billTotal, out totalValue);
                    float totalWithDiscount = totalValue + discountValue;
                    billTotal = totalWithDiscount.ToString();
                   
                }

                e.Graphics.DrawString(item1.ToString(), new Font(countFont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Right +12+22, CellHeight1 + top - 25 + countOffset + heightoffset - 8);

                e.Graphics.DrawString("Qty : ", new Font(countFont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Left - 80-10, CellHeight1 + top - 25 + heightoffset - 8);
                e.Graphics.DrawString(qty.ToString(), new Font(countFont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Left - 20-10, CellHeight1 + top - 25 + heightoffset - 8);

               
          
                // The tax lines need both a nonzero TotTax and gstflag. Each line steps
                // CellHeight1 down by 15, and the step before the closing rule is 21.
                if (TotTax != 0 )
                {
                    if (gstflag)
                    {
                        {
                            CellHeight1 -= 5;
                            string ruleLine = "--------------------------------------------------------------------------------------------------------------\n";
                            e.Graphics.DrawString(ruleLine, new Font(dgv.Font.Name, 12, FontStyle.Bold), Brushes.Black, e.MarginBounds.Left - 100, CellHeight1 + top - 10 + heightoffset);

                            Font gstFont = new Font("Arial Narrow", 8);

                            e.Graphics.DrawString("Total CGST 2.5%", new Font(gstFont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Left + 25, CellHeight1 + top - 25 + 20 + heightoffset + 9 + 1);
                            e.Graphics.DrawString(Math.Round((TotTax) / 2, 2).ToString(), new Font(gstFont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Left + 130, CellHeight1 + top - 25 + 20 + heightoffset + 9 + 1);
                            CellHeight1 += 15;

                            e.Graphics.DrawString("Total SGST 2.5% ", new Font(gstFont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Left + 25, CellHeight1 + top - 25 + 20 + heightoffset + 9 + 1);
                            e.Graphics.DrawString(Math.Round((TotTax) / 2, 2).ToString(), new Font(gstFont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Left + 130, CellHeight1 + top - 25 + 20 + heightoffset + 9 + 1);
                            CellHeight1 += 15;

                            e.Graphics.DrawString("Total GST   5%", new Font(gstFont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Left + 25, CellHeight1 + top - 25 + 20 + heightoffset + 9 + 1);
                            e.Graphics.DrawString(Math.Round((TotTax), 2).ToString(), new Font(gstFont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Left + 130, CellHeight1 + top - 25 + 20 + heightoffset + 9 + 1);
                            CellHeight1 += 21;
                            e.Graphics.DrawString(ruleLine, new Font(dgv.Font.Name, 12, FontStyle.Bold), Brushes.Black, e.MarginBounds.Left - 100, CellHeight1 + top - 10 + heightoffset);
                        }

                    }
                }
                // The discount line pushes the rest of the block down by 8 units.
                if (disc1 != "" && disc1 != "0")
                {
                    CellHeight1 = CellHeight1 + 13+3-8;
                    Font discountFont = new Font("Arial", 12);
                    e.Graphics.DrawString("Dis", new Font(discountFont, FontStyle.Regular), Brushes.Black, e.MarginBounds.Right - 70, CellHeight1 + top - 25 + heightoffset + 7);
                    e.Graphics.DrawString(disc1.ToString(), new Font(discountFont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Right + 3, CellHeight1 + top -25 + heightoffset + 7);
                }
                Font netLabelFont = new Font("Arial", 12);
                Font netAmountFont = new Font("Arial", 13);
                // The net amount printed is Gtotal as given, not the total computed above.
                CellHeight1 = CellHeight1 + 13+3-10+5;
                e.Graphics.DrawString("Net Amt", new Font(netLabelFont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Right - 110, CellHeight1 + top - 25 + heightoffset + 10 + 3+4);
                e.Graphics.DrawString(Gtotal, new Font(netAmountFont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Right + 3 - 8, CellHeight1 + top - 25 + heightoffset + 10 + 3 + 4);
                if (oldbalance != "" && billType == "CREDIT BILL")
                {
                    e.Graphics.DrawString("oldBal : ", new Font(countFont, FontStyle.Regular), Brushes.Black, e.MarginBounds.Right - 20, CellHeight1 + top - 25 + 13 + heightoffset);
                    e.Graphics.DrawString(oldbalance, new Font(countFont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Right + 30, CellHeight1 + top - 25 + 13 + heightoffset);
                    top = top + 13;
                }

                if (balance != "")
                {
                    float balanceValue = 0;
                    float.TryParse(balance, out balanceValue);
                }


                Font wordsFont = new Font("Corbel", 9);
                e.Graphics.DrawString("Amount in words Payable :", new Font(wordsFont, FontStyle.Regular), Brushes.Black, e.MarginBounds.Left - 100, CellHeight1 + top + 35 + 35+ heightoffset -49);

                Double amount = 0;
                // A Gtotal that does not parse is converted as 0.
                Double.TryParse(Gtotal, out amount);
                NumberToEnglish converter = new NumberToEnglish();
                String amountInWords = converter.changeNumericToWords(amount) + "Rupees.";
                // A spelled-out amount longer than 55 characters, counting "Rupees.", is blanked
                // instead of wrapped, so long amounts print only the label.
                if (amountInWords.Length > 55)
                {
                    amountInWords = "";
                }
                e.Graphics.DrawString(amountInWords, new Font(wordsFont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Left-90 , CellHeight1 + top + 35 + 35 + heightoffset-35);

                Font thanksFont = new Font("Corbel", 9);
                e.Graphics.DrawString("--------- Thank You, Visit Again -----------\n", new Font(thanksFont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Left - 70, CellHeight1 + top + 35 + 35 + heightoffset -5);
                Font poweredByFont = new Font("Berlin Sans FB", 7);
                e.Graphics.DrawString("Powered by Retail-Till.example", new Font(poweredByFont, FontStyle.Regular), Brushes.Black, e.MarginBounds.Left + 45, CellHeight1 + top + 35 + 35 + heightoffset + 18-5);
                



            }
            // Positions from here on are built from CellHeight, a row height, not from where the
            // rows end. With a 22-unit row, CellHeight is -8 after the subtraction above, so the
            // name line sits at y 117, above the column headers at 145 under default margins.
            int blockOffset = 35;
            Font nameFont = new Font("Corbel", 8);
            e.Graphics.DrawString("Name  : ", new Font(nameFont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Left - 100, CellHeight + 80 + heightoffset + blockOffset - 15+15);
            e.Graphics.DrawString(customerName, new Font(nameFont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Left - 60, CellHeight + 80 + heightoffset + blockOffset - 15+15);
            Font phoneFont = new Font("Arial", 6);
            // The phone label and number print only when phonec is non-empty.
            if (phonec != "")
            {
                e.Graphics.DrawString("Ph  : ", new Font(nameFont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Right - 64+62, CellHeight + 80 + heightoffset + blockOffset - 15+15);

                e.Graphics.DrawString(phonec, new Font(phoneFont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Right - 64+87, CellHeight + 80 + heightoffset + blockOffset - 15 + 15+2);
            }
            if (billType == "Credit Bill" || billType == "CREDIT BILL")
            {
                Font creditFont = new Font("Times New Roman", 8);
                e.Graphics.DrawString("Con : ", new Font(creditFont, FontStyle.Regular), Brushes.Black, e.MarginBounds.Left-10, CellHeight + 85 + heightoffset + blockOffset);

                e.Graphics.DrawString(con, new Font(creditFont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Left + 20, CellHeight + 85 + heightoffset + blockOffset);

                e.Graphics.DrawString("Site : ", new Font(creditFont, FontStyle.Regular), Brushes.Black, e.MarginBounds.Right - 15, CellHeight + 85 + heightoffset + blockOffset);

                e.Graphics.DrawString(site, new Font(creditFont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Right + 10, CellHeight + 85 + heightoffset + blockOffset);

            }
            Font billNoLabelFont = new Font("Corbel", 10);
            Font billNoFont = new Font("Arial", 12);
            e.Graphics.DrawString("Bill No : ", new Font(billNoLabelFont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Left - 100, CellHeight + 62 + heightoffset + 3 + blockOffset - 20+17);
            

            e.Graphics.DrawString(billNumber, new Font(billNoFont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Left - 50, CellHeight + 60 + heightoffset + 3 + blockOffset - 20 + 17-2);

            Font billTypeFont = new Font("Corbel", 10);
            e.Graphics.DrawString(billType, new Font(billTypeFont, FontStyle.Bold | FontStyle.Underline), Brushes.Black, e.MarginBounds.Left, CellHeight + 70 + heightoffset + blockOffset - 15-5-4+3);
            Font parcelFont = new Font("Corbel", 8);
            // Anything other than "1" at index 4 leaves out the parcel mark.
            if (extra1[4].ToString() == "1")
            {
                e.Graphics.DrawString("PARCEL", new Font(parcelFont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Left + 10, CellHeight + 100 + heightoffset-2 + blockOffset-4);
            }
            Pen p = new Pen(Color.Black, 1);
            e.Graphics.DrawLine(p, e.MarginBounds.Left - 100, CellHeight + 110 + heightoffset - 12 + blockOffset + 10, e.MarginBounds.Right + 100, CellHeight + 110 + heightoffset - 12 + blockOffset + 10);
            e.Graphics.DrawLine(p, e.MarginBounds.Left - 100, CellHeight + 110 + heightoffset - 12 + blockOffset + 32, e.MarginBounds.Right + 100, CellHeight + 110 + heightoffset - 12 + blockOffset + 32);

            // Moves the shared CellHeight down 5 before the shop header lines.
            CellHeight += 5;
            
            // Used with 280-wide rectangles that start at x 0, matching the paper width, so the
            // shop name, content and address are centred on the receipt.
            StringFormat format = new StringFormat()
            {
                Alignment = StringAlignment.Center,
                LineAlignment = StringAlignment.Center
            };

            Font companyFont = new Font("Eras Bold ITC", 16);
            e.Graphics.DrawString(companyname, new Font(companyFont, FontStyle.Bold ), Brushes.Black, new RectangleF(0, CellHeight + heightoffset + blockOffset - 80+15+4+8-2,280,15+blockOffset), format);
            float headerGap = 10;
            Font contentFont = new Font("Arial", 8);
            RectangleF contentRect = new RectangleF(0, CellHeight + 25 + headerGap + heightoffset + blockOffset - 80f + 15f + 4f + 8f-3f-9-5+3, 280, 15 + blockOffset);
            e.Graphics.DrawString(content, new Font(contentFont, FontStyle.Bold), Brushes.Black, contentRect, format);
            RectangleF addressRect = new RectangleF(0, CellHeight + 30 + headerGap + heightoffset + blockOffset - 60f - 12f + 15f + 4f + 9f-13f-3, 280,  12+ blockOffset+3);
            Font addressFont = new Font("Arial", 8);
            e.Graphics.DrawString(address, new Font(addressFont, FontStyle.Bold), Brushes.Black, addressRect, format);

            e.Graphics.DrawString(tinno, new Font(shopDetailsFont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Left + 2, CellHeight + 50 + heightoffset + blockOffset - 30+15-5-4-13);

            e.Graphics.DrawString(gstno, new Font(shopDetailsFont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Left - 10, CellHeight + 50 + heightoffset + blockOffset - 30+15-5-4 -2);

            e.Graphics.DrawString(phoneno, new Font(shopDetailsFont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Left+3, CellHeight + 44 + headerGap + heightoffset + blockOffset - 50f+15f+6+4-2+9);

        }

        private void Printdgv1_Load(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets only the form's size and title and adds no controls. Printing runs entirely through
        /// the static members.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1052, 261);
            this.Name = "Printdgv1";
            this.Text = "Printdgv1";
            this.Load += new System.EventHandler(this.Printdgv1_Load);
            this.ResumeLayout(false);
        }
    }
}
