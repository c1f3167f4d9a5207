/*
 * Prints a DataGridView as a narrow receipt through one static PrintDocument, with every setting
 * kept in static fields shared by the methods. Print_DataGridView first edits the caller's grid in
 * place: it drops some columns, shortens product names and totals the quantities. It then asks
 * PrintOption which columns, rows and title to use and sizes a tall custom paper from the row
 * heights before printing through ReceiptPrintController. BeginPrint resets the layout lists and
 * counters. PrintPage lays out the columns on the first page, draws the date, time, headers and
 * rows by column type, and calls DrawFooter for the totals, names, bill type, rules and company
 * name.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using System.Globalization;
namespace SyreMex
{
    public partial class Printdgv4 : Form
    {
        /// <summary>
        /// ColumnLefts, ColumnWidths and ColumnTypes are parallel lists with one entry per printed
        /// column, in grid column order. BeginPrint clears them, and the first page of PrintPage
        /// fills them.
        /// </summary>
        static ArrayList ColumnLefts = new ArrayList();
        static ArrayList ColumnWidths = new ArrayList();
        static ArrayList ColumnTypes = new ArrayList();
        /// <summary>
        /// Sum of all row heights plus 40. It sets the paper height and, after each 30-unit cut in
        /// DrawFooter, serves as the vertical base of the totals block.
        /// </summary>
        static int CellHeight1 = 0;
        /// <summary>
        /// Static and reused on every call, so its handlers must be attached per call and removed
        /// again.
        /// </summary>
        static PrintDocument printDoc = new PrintDocument();
        static StringFormat StrFormat;
        static StringFormat StrFormatComboBox;
        /// <summary>
        /// These controls exist only to be rendered into bitmaps for button, check box and combo
        /// box cells.
        /// </summary>
        static Button CellButton;
        static CheckBox CellCheckBox;
        static ComboBox CellComboBox;
        /// <summary>
        /// Sum of the grid widths of the visible, selected columns; the fit-to-width scaling
        /// divides by it.
        /// </summary>
        static int TotalWidth;
        /// <summary>
        /// Index of the next grid row to print. It persists between PrintPage calls so that a
        /// continuation page resumes where the last one stopped.
        /// </summary>
        static int RowPos;
        static int RowPos1;
        /// <summary>
        /// When true, the date, time and column headers are drawn before the next row.
        /// </summary>
        static bool NewPage;
        static int PageNo;
        /// <summary>
        /// Height of the row being drawn; DrawFooter positions its lower blocks from it after a
        /// 30-unit cut.
        /// </summary>
        static int CellHeight;
        /// <summary>
        /// Counts only the rows drawn on page 1; a zero count makes PrintPage skip the footer.
        /// </summary>
        static int RowsPerPage;
        static string PrintTitle = "DEMO SHOP";
        public static string pay = "";
        public static string balance = "";
        /// <summary>
        /// Picks the footer heading: "KOT BILL" prints "KOT", either spelling of credit bill adds
        /// the Con and Site line, and any other value is printed underlined as is.
        /// </summary>
        public static string billType = "";
        public static string oldbalance = "";
        /// <summary>
        /// con and site appear only on credit bills.
        /// </summary>
        public static string con = "";
        public static string site = "";
        public static string disc1 = "";
        public static string Gtotal = "";
        public static float qty = 0;
        public static float TotTax = 0; public static bool gstflag = false;
        /// <summary>
        /// An empty name leaves the document's default printer in place.
        /// </summary>
        public static string printername = "";
        /// <summary>
        /// Drawn centred in bold 24-point Corbel at the bottom of the footer.
        /// </summary>
        public static string companyname = "";
        public static string content = "";
        public static string address = "";
        public static string tinno = "";
        public static string phoneno = "";
        /// <summary>
        /// The grid being printed; it is set by Print_DataGridView and read by all three handlers.
        /// </summary>
        static DataGridView dgv;
        /// <summary>
        /// Columns are matched by HeaderText, so SelectedColumns holds the header texts the user
        /// picked in PrintOption.
        /// </summary>
        static List<string> SelectedColumns = new List<string>();
        static List<string> AvailableColumns = new List<string>();
        /// <summary>
        /// Fixed vertical offset added to the header row and to most footer positions.
        /// </summary>
        static int heightoffset = 15;
        /// <summary>
        /// When false, only the rows selected in the grid are printed and counted.
        /// </summary>
        static bool PrintAllRows = false;
        /// <summary>
        /// When true, PrintPage scales the column widths to sum to about 290; Print_DataGridView
        /// sets it false before every print.
        /// </summary>
        static bool FitToPageWidth = false;
        /// <summary>
        /// Measured height of the last printed column's header text plus 11; it is used as the
        /// height of the header row.
        /// </summary>
        static int HeaderHeight = 0;
        static string billTotal;
        static string customerName;
        static string kotNumber;
        /// <summary>
        /// Vertical base of the totals block, set while the page header is drawn.
        /// </summary>
        static float allign1;
        /// <summary>
        /// Holds the caller's extra values; DrawFooter reads index 1 as the table text and index 2
        /// as a number, so it needs at least three items whenever the total is not empty.
        /// </summary>
        public static ArrayList extra1 = new ArrayList();
        /// <summary>
        /// Cast to short when it is applied to the printer settings.
        /// </summary>
        public static int copies = 1;
        /// <summary>
        /// Item count shown in the footer.
        /// </summary>
        public static int Item1=0;
        public Printdgv4()
        {
            InitializeComponent();
        }
        /// <summary>
        /// total, name and kotno become billTotal, customerName and kotNumber; an empty string
        /// skips the matching footer block (table and totals, name, KOT number). The grid passed in is changed in place.
        /// </summary>
        public static void Print_DataGridView(DataGridView dgv1, string total, string name, string kotno,ArrayList extra)
        {
            // Kept by reference, so DrawFooter sees the caller's list as it stands at print time.
            extra1 = extra;
            if (printername != "")
            {
                printDoc.PrinterSettings.PrinterName = printername;
            }

            // The three strings are stored for DrawFooter, which reads them while Print runs
            // below.
            printDoc.PrinterSettings.Copies = (short)copies; billTotal = total; customerName = name; kotNumber = kotno;

            try
            {
                dgv = dgv1;
                // These style changes stay on the caller's grid after printing.
                dgv.Font = new Font("Times New Roman", 8);
                dgv.DefaultCellStyle.ForeColor = Color.Black;
                GridStyle.Inherit(dgv);
                // A column is removed only while it is visible; hidden ones stay. The removal is
                // permanent on the caller's grid.
                if (dgv.Columns.Contains ("SLNO") && dgv.Columns["SLNO"].Visible)
                {
                    dgv.Columns.Remove("SLNO");
                }
                if (dgv.Columns.Contains("TAX") && dgv.Columns["TAX"].Visible)
                {
                    dgv.Columns.Remove("TAX");
                }
                if (dgv.Columns.Contains("RATE") && dgv.Columns["RATE"].Visible)
                {
                    dgv.Columns.Remove("RATE");
                }
                if (dgv.Columns.Contains("AMT") && dgv.Columns["AMT"].Visible)
                {
                    dgv.Columns.Remove("AMT");
                }
                qty = 0;
                // The item count is one less than the row count, so the last row is never counted
                // as an item. When only the selected rows print, both counts are taken again below.
                Item1 = dgv.Rows.Count - 1;
                // Every row is scanned, including a new-row placeholder if the grid has one.
                for (int i = 0; i <= (dgv.Rows.Count - 1); i++)
                {
                    if (dgv.Columns.Contains("QTY") && dgv.Columns["QTY"].Visible && dgv1.Rows[i].Cells["QTY"].Value!=null)
                    {
                        float x=0;
                        // Text that does not parse adds 0. For example, "2" and " 1.5 " total 3.5
                        // (parsed with the current culture).
                        float.TryParse(dgv1.Rows[i].Cells["QTY"].Value.ToString().Trim(),out x);
                        qty = x + qty;
                    }
                    string productName = "";
                    if (dgv.Columns.Contains("PRODUCT") && dgv.Columns["PRODUCT"].Visible)
                    {
                        if (dgv1.Rows[i].Cells["PRODUCT"].Value != null)
                        {
                            productName = dgv1.Rows[i].Cells["PRODUCT"].Value.ToString().Trim();
                        }
                        string[] words = productName.Split(' ');
                        // The match on a first word of "zz" ignores case, and that marker is
                        // removed; "zz Tea" becomes " Tea" with its leading space kept.
                        if (string.Compare("zz", words[0], true) == 0)
                        {
                            productName = productName.Substring(2);
                            dgv1.Rows[i].Cells["PRODUCT"].Value =productName;
                            
                        }
                        // Only the text after the first '@' is kept, up to any next '@':
                        // "Code@Tea" becomes "Tea" and "a@b@c" becomes "b".
                        string[] split = productName.Split('@');
                        if (split.Length > 1)
                        {
                            productName = split[1];
                        }
                        
                        // Names are cut to at most 22 characters, so "Chicken Biryani Special
                        // Large" becomes "Chicken Biryani Specia".
                        int nameLength = productName.Length < 22 ? productName.Length : 22;
                        dgv.Rows[i].Cells["PRODUCT"].Value = productName.Substring(0, nameLength);

                        // PrintPage later adds 112 to PRODUCT, so it prints 342 wide; QTY prints
                        // at 44.
                        FitToPageWidth = false; dgv.Columns["PRODUCT"].Width = 230;
                        dgv.Columns["QTY"].Width = 44;
                    }
                    
                }
               
                // EXCLUDING UNWANTED COLUMNS FROM PRINTING
                AvailableColumns.Clear();
                foreach (DataGridViewColumn col in dgv.Columns)
                {
                    if (col.Visible)
                        AvailableColumns.Add(col.HeaderText);
                }

                // On cancel the method returns before printing, but the grid edits above have
                // already been made.
                PrintOption popup = new PrintOption(AvailableColumns);
                if (popup.ShowDialog() != DialogResult.OK)
                {
                    popup.Dispose();
                    return;
                }

                PrintTitle = popup.PrintTitle;
                PrintAllRows = popup.PrintAllRows;
               FitToPageWidth = false;
                SelectedColumns = popup.GetSelectedColumns();
                popup.Dispose();
                // Only the selected rows print then, so only they count in Qty and Item.
                if (!PrintAllRows && dgv.Columns.Contains("QTY") && dgv.Columns["QTY"].Visible)
                {
                    // Only the selected rows print then, so both qty and Item1 are replaced with
                    // what PrintOption.SelectedQty returns for the selection.
                    qty = PrintOption.SelectedQty(dgv, out Item1);
                }

                CellHeight1 = 0;
                RowPos1 = 0;
                // Heights of all rows are summed, whether or not they are selected for printing.
                while( RowPos1<dgv.Rows.Count)
                {
                    DataGridViewRow Row = dgv.Rows[RowPos1];
                    RowPos1++;

                    CellHeight1 =CellHeight1+ Row.Height;
                }
                CellHeight1 = CellHeight1+40;
                // PaperSize takes hundredths of an inch, so the paper is 2.8 inches wide. For
                // example, 5 rows of 22 give CellHeight1 = 150 and a height of 450.
                printDoc.DefaultPageSettings.PaperSize = new System.Drawing.Printing.PaperSize("rA4", 280, CellHeight1+300);
                
                RowsPerPage = 0;

                // The handlers are attached just for this call and removed after Print returns or
                // fails. Because printDoc is static, leaving them attached would add a second
                // handler on the next call and draw every page twice.
                printDoc.BeginPrint +=new PrintEventHandler(PrintDoc_BeginPrint);
                printDoc.PrintPage +=
                    new PrintPageEventHandler(PrintDoc_PrintPage);
                // Print runs synchronously through this controller, raising BeginPrint and then
                // PrintPage until HasMorePages is false.
                printDoc.PrintController = new ReceiptPrintController();
                printDoc.Print();
            }
            catch (System.Exception ex)
            {
                // Any failure while preparing or printing is shown in a message box; the finally
                // block still detaches the handlers.
                MessageBox.Show(ex.Message, "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Removal works with a new delegate because delegates compare equal by method and
                // target.
                printDoc.BeginPrint -= new PrintEventHandler(PrintDoc_BeginPrint);
                printDoc.PrintPage -= new PrintPageEventHandler(PrintDoc_PrintPage);
            }

        }
        /// <summary>
        /// Runs once per print job before the first page and puts the shared state back to page-one
        /// values.
        /// </summary>
        private static void PrintDoc_BeginPrint(object sender, PrintEventArgs e)
        {
            try
            {
                // Used for header and text cells: left-aligned, centred vertically and trimmed at
                // a character.
                StrFormat = new StringFormat();
                StrFormat.Alignment = StringAlignment.Near;
                StrFormat.LineAlignment = StringAlignment.Center;
                StrFormat.Trimming = StringTrimming.Character;

                // Combo box text stays on one line and ends in an ellipsis when it is too long.
                StrFormatComboBox = new StringFormat();
                StrFormatComboBox.LineAlignment = StringAlignment.Center;
                StrFormatComboBox.FormatFlags = StringFormatFlags.NoWrap;
                StrFormatComboBox.Trimming = StringTrimming.EllipsisCharacter;

                // Cleared so that the first page of PrintPage rebuilds the column layout for this
                // job.
                ColumnLefts.Clear();
                ColumnWidths.Clear();
                ColumnTypes.Clear();
                CellHeight -= 30;
                RowsPerPage = 0;
                CellButton = new Button();
                CellCheckBox = new CheckBox();
                CellComboBox = new ComboBox();
                // CALCULATING TOTAL WIDTH
                TotalWidth = 0;
                // Only visible columns that the user selected contribute to the width total.
                foreach (DataGridViewColumn GridCol in dgv.Columns)
                {
                    if (GridCol.Visible && SelectedColumns.Contains(GridCol.HeaderText))
                        TotalWidth += GridCol.Width;
                }
                PageNo = 1;
                NewPage = true;
                RowPos = 0;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Draws one page. On page 1 it computes the column positions, then it draws rows from
        /// RowPos until they run out or a row is too tall, and then it adds the footer.
        /// </summary>
        private static void PrintDoc_PrintPage(object sender, PrintPageEventArgs e)
        {
            int Top =e.MarginBounds.Top;
            // Columns start 100 units left of the margin; with the default 100-unit margins the
            // first column begins at x = 0.
            int CurrentLeft=e.MarginBounds.Left-100;
            int Width = e.MarginBounds.Width;
            int width = 0;
            int index = 0;
            try
            {
                // The layout is built only on page 1; later pages reuse the same lists.
                if (PageNo == 1)
                {
                    foreach (DataGridViewColumn GridCol in dgv.Columns)
                    {
                        if (GridCol.Visible)
                        {
                            if (SelectedColumns.Contains(GridCol.HeaderText))
                            {
                                // The formula reduces to width × 290 / TotalWidth. For example,
                                // 230 of 274 gives floor(243.4) = 243.
                                if (FitToPageWidth)
                                    width = (int)Math.Floor((double)((double)GridCol.Width /
                             (double)TotalWidth * (double)TotalWidth * (290.0 / TotalWidth)));
                                else if (GridCol.Name == "PRODUCT")
                                    width = GridCol.Width + 112;
                                else
                                    width = GridCol.Width;

                                SizeF headerSize = e.Graphics.MeasureString(GridCol.HeaderText, GridCol.InheritedStyle.Font, width);
                                HeaderHeight = (int)headerSize.Height+11;

                                // Lists are filled in dgv.Columns order, which is the same order
                                // the header and cell loops below use to walk them by index.
                                ColumnLefts.Add(CurrentLeft);
                                ColumnWidths.Add(width);
                                ColumnTypes.Add(GridCol.GetType());
                                CurrentLeft += width;
                            }
                        }
                    }
                }
                while (RowPos <= dgv.Rows.Count - 1)
                {
                    DataGridViewRow GridRow = dgv.Rows[RowPos];

                    // CHECK WHETHER THE CURRENT ROW IS FIT TO PRINT OR NOT
                    if (GridRow.IsNewRow || (!PrintAllRows && !GridRow.Selected))
                    {
                        RowPos++;
                        continue;
                    }
                    CellHeight = GridRow.Height;

                    // A row taller than CellHeight1 ends the page. RowPos is not advanced, so the
                    // next page starts with that same row.
                    if (CellHeight > CellHeight1)
                    {
                        DrawFooter(e, RowsPerPage);

                        NewPage = true;
                        PageNo++;
                        e.HasMorePages = true;
                        return;
                    }

                    // DRAWING THE PAGE HEADER
                    // (DATE & TIME, DG COLUMN HEADERS)
                    if (NewPage)
                    {
                        // pt-BR short dates print day/month/year; the time uses the current
                        // culture.
                        CultureInfo CI = new CultureInfo("pt-BR");
                        string date = DateTime.Now.ToString("d", CI);
                        string time = DateTime.Now.ToShortTimeString();
                        // PRINTING DATE & TIME
                        Font font2 = new Font("Arial", 10);
                        // The date is right-aligned to the margin plus 55 and placed its own
                        // height above the top margin; the time is drawn 10 further right and 15
                        // lower.
                        e.Graphics.DrawString(date, new Font(font2, FontStyle.Regular),Brushes.Black , e.MarginBounds.Left+(e.MarginBounds.Width -(e.Graphics.MeasureString(date,new Font(font2, FontStyle.Regular), e.MarginBounds.Width).Width))+55, e.MarginBounds.Top-e.Graphics.MeasureString(date, new Font(new Font(font2, FontStyle.Regular), FontStyle.Regular), e.MarginBounds.Width).Height);
                        e.Graphics.DrawString(time, new Font(font2, FontStyle.Regular), Brushes.Black, (e.MarginBounds.Left+10) + (e.MarginBounds.Width - (e.Graphics.MeasureString(time, new Font(font2, FontStyle.Regular), e.MarginBounds.Width).Width)) + 55, e.MarginBounds.Top - e.Graphics.MeasureString(time, new Font(new Font(font2, FontStyle.Regular), FontStyle.Regular), e.MarginBounds.Width).Height+15);
                        allign1 = e.MarginBounds.Top - e.Graphics.MeasureString(date, new Font(new Font(dgv.Font, FontStyle.Regular), FontStyle.Regular), e.MarginBounds.Width).Height + 10;

                        Top = e.MarginBounds.Top + heightoffset;
                        index = 0;
                        foreach (DataGridViewColumn GridCol in dgv.Columns)
                        {
                            if (GridCol.Visible && SelectedColumns.Contains(GridCol.HeaderText))
                            {
                                // index moves only for printed columns, so it stays aligned with
                                // the lists built on page 1.
                                e.Graphics.DrawString(GridCol.HeaderText, new Font("Arial", 10, FontStyle.Bold),
                                    new SolidBrush(GridCol.InheritedStyle.ForeColor),
                                    new RectangleF((int)ColumnLefts[index], Top, (int)ColumnWidths[index],
                                                                HeaderHeight), StrFormat);
                                index++;
                            }
                        }
                        NewPage = false;
                        Top += HeaderHeight;
                    }

                    // DRAWING THE DATA SECTION
                    index = 0;
                    foreach (DataGridViewCell Cel in GridRow.Cells)
                    {
                        if (Cel.OwningColumn.Visible && SelectedColumns.Contains(Cel.OwningColumn.HeaderText))
                        {
                            // Types are compared by exact name, so a cell of a derived column type
                            // matches no branch and draws nothing, though index still advances.
                            if (((Type)ColumnTypes[index]).Name == "DataGridViewTextBoxColumn" ||
                                ((Type)ColumnTypes[index]).Name == "DataGridViewLinkColumn")
                            {
                                // Only the grid's first column is printed in Corbel; every other
                                // text column uses Arial.
                                if (Cel.ColumnIndex == 0)
                                {
                                    e.Graphics.DrawString(Convert.ToString(Cel.Value), new Font("Corbel", 10, FontStyle.Bold),
                                     new SolidBrush(Cel.InheritedStyle.ForeColor),
                                new RectangleF((int)ColumnLefts[index], Top, (int)ColumnWidths[index],
                                                                    CellHeight), StrFormat);
                                }
                                else
                                {
                                    e.Graphics.DrawString(Convert.ToString(Cel.Value), new Font("Arial", 10, FontStyle.Bold),
                                   new SolidBrush(Cel.InheritedStyle.ForeColor),
                               new RectangleF((int)ColumnLefts[index], Top, (int)ColumnWidths[index],
                                                                   CellHeight), StrFormat);
                                }
                            }
                            else if (((Type)ColumnTypes[index]).Name == "DataGridViewButtonColumn")
                            {
                                CellButton.Text = Convert.ToString(Cel.Value);
                                CellButton.Size = new Size((int)ColumnWidths[index], CellHeight);
                                Bitmap bmp1 = new Bitmap(CellButton.Width, CellButton.Height);
                                CellButton.DrawToBitmap(bmp1, new Rectangle(0, 0, bmp1.Width, bmp1.Height));
                                e.Graphics.DrawImage(bmp1, new Point((int)ColumnLefts[index], Top));
                                bmp1.Dispose();

                            }
                            else if (((Type)ColumnTypes[index]).Name == "DataGridViewCheckBoxColumn")
                            {
                                CellCheckBox.Size = new Size(14, 14);
                                // A null value makes this cast throw, which the catch below
                                // reports, and the page ends there.
                                CellCheckBox.Checked = (bool)Cel.Value;
                                Bitmap bmp1 = new Bitmap((int)ColumnWidths[index], CellHeight);
                                using (Graphics bmp1Graphics = Graphics.FromImage(bmp1))
                                {
                                    bmp1Graphics.FillRectangle(Brushes.White, new Rectangle(0, 0, bmp1.Width, bmp1.Height));
                                }
                                // The 14×14 box is centred on a white bitmap the size of the cell.
                                CellCheckBox.DrawToBitmap(bmp1, new Rectangle((bmp1.Width - CellCheckBox.Width) / 2, (bmp1.Height - CellCheckBox.Height) / 2, CellCheckBox.Width, CellCheckBox.Height));
                                e.Graphics.DrawImage(bmp1, new Point((int)ColumnLefts[index], Top));
                                bmp1.Dispose();

                            }
                            else if (((Type)ColumnTypes[index]).Name == "DataGridViewComboBoxColumn")
                            {
                                // An empty combo box is drawn as the frame, and the value is then
                                // written over it, leaving 16 units for the arrow.
                                CellComboBox.Size = new Size((int)ColumnWidths[index], CellHeight);
                                Bitmap bmp = new Bitmap(CellComboBox.Width, CellComboBox.Height);
                                CellComboBox.DrawToBitmap(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height));
                                e.Graphics.DrawImage(bmp, new Point((int)ColumnLefts[index], Top));
                                bmp.Dispose();
                                e.Graphics.DrawString(Convert.ToString(Cel.Value), Cel.InheritedStyle.Font,
                                                new SolidBrush(Cel.InheritedStyle.ForeColor),
                                    new RectangleF((int)ColumnLefts[index] + 1, Top,
                                         (int)ColumnWidths[index] - 16, CellHeight), StrFormatComboBox);

                            }
                            else if (((Type)ColumnTypes[index]).Name == "DataGridViewImageColumn")
                            {
                                // The image is centred in the cell at its own size, without
                                // scaling.
                                Rectangle ImageArea = new Rectangle((int)ColumnLefts[index], Top, (int)ColumnWidths[index], CellHeight);
                                Size ImgSize = ((Image)Cel.FormattedValue).Size;
                                e.Graphics.DrawImage((Image)Cel.FormattedValue, new Rectangle((int)ColumnLefts[index] + (ImageArea.Width - ImgSize.Width) / 2, Top + (ImageArea.Height - ImgSize.Height) / 2, ((Image)Cel.FormattedValue).Width, ((Image)Cel.FormattedValue).Height));
                            }
                            index++;
                        }
                    }

                    Top += CellHeight;

                    RowPos++;
                    // Rows drawn on later pages are not counted.
                    if (PageNo == 1)
                    {
                        RowsPerPage++;
                    }
                }
                // If nothing printed on page 1, such as when no rows are selected, no footer is
                // drawn and HasMorePages stays false.
                if (RowsPerPage == 0)
                    return;

                DrawFooter(e, RowsPerPage);
                e.HasMorePages = false;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Draws the footer. Its upper totals block is positioned from CellHeight1 and allign1, and
        /// the lower blocks are placed from CellHeight, the last row's height, not from how far the
        /// rows reached.
        /// </summary>
        private static void DrawFooter(PrintPageEventArgs e, int RowsPerPage)
        {
            // PRINTING THE PAGE FOOTER
            Font gapFont = new Font("Times New Roman", 16);
            Font billTypeFont = new Font("Arial", 9);
            int printedRows;
            if (PrintAllRows)
            {
                if (dgv.Rows[dgv.Rows.Count-1].IsNewRow)
                {
                    printedRows = dgv.Rows.Count;
                }
                else
                {
                    printedRows = dgv.Rows.Count ;
                }
                    
            }
            else
            {
                printedRows = dgv.SelectedRows.Count;
            }
                // Both bases drop by 30 on every footer call, and this also changes the tall-row
                // test in PrintPage.
                CellHeight1 = CellHeight1-30;
                CellHeight -= 30;
            int i = 0; 
            // The Qty, Item and TABLE block appears only when a total was passed.
            if (billTotal!="") {
                float allign2 = allign1 + gapFont.Height + 55;
                float charges = 0;
                // extra1 needs at least three items here; a shorter list throws and the page ends
                // through the catch in PrintPage.
                float.TryParse(extra1[2].ToString(), out charges);
                // Non-zero charges add a rule line and push the block down by 2 + 13 + 15 = 30.
                if (charges != 0)
                {
                    CellHeight1 = CellHeight1 + 2 + i;
                    e.Graphics.DrawLine(Pens.Black, e.MarginBounds.Left-100, CellHeight1 + allign2  - 40 + heightoffset + 10 + 17 - 35 - 20, e.MarginBounds.Right+100, CellHeight1 + allign2  - 40 + heightoffset + 10 + 17 - 35 - 20);

                    CellHeight1 = CellHeight1 + 13 + heightoffset;
                }
                // This adds 5 + 15 − 28, a net move up of 8. With CellHeight1 at 120 after the cut
                // and no charges, it becomes 112.
                CellHeight1 = CellHeight1 + 5 + heightoffset-28;
                e.Graphics.DrawLine(Pens.Black, e.MarginBounds.Left-100, CellHeight1 + allign2 - 40 + heightoffset - 4+6-30, e.MarginBounds.Right + 100, CellHeight1 +allign2 - 40 + heightoffset - 4 + 6 - 30);
                Font font1 = new Font("Corbel", 14);
                Font font2 = new Font("Arial", 14);
                e.Graphics.DrawString("Qty     : ", new Font(font1, FontStyle.Regular), Brushes.Black, e.MarginBounds.Left-80, CellHeight1 +allign2 - 25 + heightoffset - 40);
                e.Graphics.DrawString(qty.ToString(), new Font(font2, FontStyle.Bold), Brushes.Black, e.MarginBounds.Left-20, CellHeight1 + allign2 - 25 + heightoffset - 40);
                e.Graphics.DrawString("Item  : ", new Font(font1, FontStyle.Regular), Brushes.Black, e.MarginBounds.Right-55, CellHeight1 + allign2 - 25 + heightoffset - 40);
                e.Graphics.DrawString(Item1.ToString(), new Font(font2, FontStyle.Bold), Brushes.Black, e.MarginBounds.Right-5, CellHeight1 + allign2 - 25 + heightoffset - 40);
                e.Graphics.DrawString("TABLE : ", new Font(font1, FontStyle.Regular), Brushes.Black, e.MarginBounds.Left-80, CellHeight1 + allign2 - 25);
                e.Graphics.DrawString(extra1[1].ToString(), new Font(font2, FontStyle.Bold), Brushes.Black, e.MarginBounds.Left, CellHeight1 + allign2 - 25);
                e.Graphics.DrawString("--------------------------", new Font(dgv.Font, FontStyle.Bold), Brushes.Black, e.MarginBounds.Left-40, CellHeight1 + allign2 + 35+35 + heightoffset -60-20);
            }
              
            // From here i is 30 and shifts the lower blocks down.
            i =30;
            if (customerName != "")
            {
                Font font1 = new Font("Times New Roman", 8);
                Font font2 = new Font("Times New Roman", 8);

                    // The name line sits at CellHeight + 125, the same height as the first rule
                    // below.
                    e.Graphics.DrawString("Name  : ", new Font(font1, FontStyle.Regular), Brushes.Black,e.MarginBounds.Left -100, CellHeight + 80 + heightoffset + i - 15 + 15);
                string x1 = customerName.ToString();
                e.Graphics.DrawString(x1, new Font(font1, FontStyle.Regular), Brushes.Black, e.MarginBounds.Left - 60, CellHeight + 80 + heightoffset + i - 15 + 15);
            }

            if (billType == "Credit Bill" || billType == "CREDIT BILL")
            {
                Font font1 = new Font("Times New Roman", 8);

                // The Con and Site line sits at CellHeight + 130, with Con near the left margin
                // and Site near the right.
                e.Graphics.DrawString("Con : ", new Font(font1, FontStyle.Regular), Brushes.Black, e.MarginBounds.Left - 10, CellHeight +85 + heightoffset + i);
                string x1 = (con).ToString();
                e.Graphics.DrawString(x1, new Font(font1, FontStyle.Bold), Brushes.Black, e.MarginBounds.Left + 20, CellHeight + 85 + heightoffset + i);
                e.Graphics.DrawString("Site : ", new Font(font1, FontStyle.Regular), Brushes.Black, e.MarginBounds.Right -15, CellHeight + 85 + heightoffset + i);
                string x3 = (site).ToString();
                e.Graphics.DrawString(x3, new Font(font1, FontStyle.Bold), Brushes.Black, e.MarginBounds.Right +10, CellHeight +85 + heightoffset + i);
            }
            if (kotNumber != "")
            {
                Font font1 = new Font("Corbel", 12);
                Font font2 = new Font("Arial", 16);

                // The label sits at CellHeight + 82 and the larger number at CellHeight + 76.
                e.Graphics.DrawString("KOT No  : ", new Font(font1, FontStyle.Bold), Brushes.Black, e.MarginBounds.Left -100, CellHeight + 62 + heightoffset+3 + i - 20-20+12);
                string x1 = kotNumber.ToString();
                e.Graphics.DrawString(x1, new Font(font2, FontStyle.Bold), Brushes.Black, e.MarginBounds.Left -30, CellHeight + 60+heightoffset+3+ i - 20-24+12);
            }
            Font kotFont = new Font("Corbel", 15);
            if (billType == "KOT BILL")
            {
                // "KOT" prints at CellHeight + 45; any other bill type prints at CellHeight + 91.
                e.Graphics.DrawString("KOT", new Font(kotFont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Left, CellHeight + 70+ heightoffset + i - 70);
            }
            else
            {
                e.Graphics.DrawString(billType, new Font(billTypeFont, FontStyle.Underline), Brushes.Black, e.MarginBounds.Left, CellHeight + 70 + heightoffset + i-15-5-4);
            }
            // Two full-width rules at CellHeight + 125 and + 147 frame the lower section.
            e.Graphics.DrawLine(Pens.Black, e.MarginBounds.Left-100, CellHeight  + 70 + heightoffset + i + 10, e.MarginBounds.Right+100, CellHeight  + 70 + heightoffset + i + 10);
            e.Graphics.DrawLine(Pens.Black, e.MarginBounds.Left-100, CellHeight  + 70 + heightoffset + i + 32, e.MarginBounds.Right+100, CellHeight + 70 + heightoffset + i+32);
            StringFormat strFormat = new StringFormat()
            {
                Alignment = StringAlignment.Center,
                LineAlignment = StringAlignment.Center,
            };
            Font companyFont = new Font("Corbel", 24);
            // Centred in a 280-wide box from x = −10, with its top at CellHeight − 1 and a height
            // of 48.
            e.Graphics.DrawString(companyname, new Font(companyFont, FontStyle.Bold), Brushes.Black,new RectangleF(-10, CellHeight + 15 + heightoffset + i - 80+15+4, 280, 15 +i+ 3), strFormat);
        }

        private void Printdgv4_Load(object sender, EventArgs e)
        {

        }
    }
}
