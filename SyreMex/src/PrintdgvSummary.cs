/*
 * Prints a one-page sales summary receipt: a shop header built from public static strings, and
 * four totals rows taken from the list passed to Print_DataGridView. The caller fills the static
 * fields, then calls Print_DataGridView. That method points a shared PrintDocument at the chosen
 * printer, sets a small paper size, attaches BeginPrint and PrintPage, and shows a print preview;
 * the job goes to the printer only when the dialog returns OK. Each render raises BeginPrint,
 * which resets the shared layout state, then PrintPage, which has DrawFooter place every item at
 * fixed offsets and ends after one page. The form itself is an empty designer shell, and printing
 * goes through static members.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
namespace SyreMex
{
    /// <summary>
    /// All print state is static, so each call prints whatever the public fields hold at that
    /// moment. Set companyname, content, address, tinno, phoneno and billType before calling
    /// Print_DataGridView.
    /// </summary>
    public class PrintdgvSummary : System.Windows.Forms.Form
    {
        /// <summary>
        /// BeginPrint empties all three lists before each render, so nothing from an earlier job
        /// carries over.
        /// </summary>
        static ArrayList ColumnLefts = new ArrayList();
        static ArrayList ColumnWidths = new ArrayList();
        static ArrayList ColumnTypes = new ArrayList();
        /// <summary>
        /// Running y cursor for the totals block. Print_DataGridView sets it to 40 only to size the
        /// paper, and DrawFooter rebuilds it from 10 before drawing.
        /// </summary>
        static int CellHeight1 = 0;
        /// <summary>
        /// A single PrintDocument is shared by every call, so its printer name, paper size and
        /// print controller persist between calls.
        /// </summary>
        static PrintDocument printDoc = new PrintDocument();
        static string PrintTitle = "SAMPLE SHOP";
        static List<string> SelectedColumns = new List<string>();

        static List<string> AvailableColumns = new List<string>();
        static bool PrintAllRows = false;
        static bool FitToPageWidth = false;
        static int HeaderHeight = 0;
        public static string pay = "";
        public static string balance = "";
        public static string billType = "";
        public static string oldbalance = "";
        public static string con = "";
        public static string site = "";
        public static string disc1 = "";
        public static string Gtotal = "";
        public static float qty = 0;
        public static float TotTax = 0;

        public static string companyname = "";
        public static string content = "";
        public static string address = "";
        public static string tinno = "";
        public static string phoneno = "";
        /// <summary>
        /// Added to every y coordinate in DrawFooter, shifting the whole receipt down by 15.
        /// </summary>
        static int heightoffset = 15;
        /// <summary>
        /// When empty, the document keeps whatever printer it last had, which may be one set by an
        /// earlier call.
        /// </summary>
        public static string printername = "";
        public static string Date1 = "";
        /// <summary>
        /// Filled from the argument of Print_DataGridView. It is stored here because the PrintPage
        /// handler receives only event arguments.
        /// </summary>
        public static ArrayList extra1 = new ArrayList();

        public PrintdgvSummary()
        {
            InitializeComponent();
        }
        /// <summary>
        /// extra must hold at least four items, because DrawFooter calls ToString on indexes 0 to
        /// 3. Errors that reach the catch are shown in a message box rather than rethrown.
        /// </summary>
        public static void Print_DataGridView(ArrayList extra)
        {
            extra1 = extra;
            if (printername != "")
            {
                printDoc.PrinterSettings.PrinterName = printername;
            }
            try
            {
                CellHeight1 = 40;
                // Paper sizes are in hundredths of an inch, so this is 280 wide by 40 + 300 = 340
                // tall, about 2.8 by 3.4 inches.
                printDoc.DefaultPageSettings.PaperSize = new System.Drawing.Printing.PaperSize("rA4", 280, (CellHeight1 + 300));

                RowsPerPage = 0;
                System.Windows.Forms.PrintPreviewDialog PrintPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
                PrintPreviewDialog1.Document = printDoc;
                // Handlers are attached before ShowDialog because the preview renders the page
                // itself. BeginPrint and PrintPage therefore run once for the preview and again
                // for the real print.
                printDoc.BeginPrint += new PrintEventHandler(PrintDoc_BeginPrint);
                printDoc.PrintPage += new PrintPageEventHandler(PrintDoc_PrintPage);
                System.Windows.Forms.DialogResult previewed = PrintPreviewDialog1.ShowDialog();
                PrintPreviewDialog1.Dispose();
                if (previewed == System.Windows.Forms.DialogResult.OK)
                {
                    // Assigned after the preview has closed, so it governs the printer job, and it
                    // stays on the shared document for later calls.
                    printDoc.PrintController = new ReceiptPrintController();
                    printDoc.Print();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // printDoc is static and shared, so the handlers are detached however the call
                // ends. Otherwise each later call would add another pair and draw the page more
                // than once. A new delegate instance still removes the old one because delegates
                // compare by target and method.
                printDoc.BeginPrint -= new PrintEventHandler(PrintDoc_BeginPrint);
                printDoc.PrintPage -= new PrintPageEventHandler(PrintDoc_PrintPage);
            }
        }

        /// <summary>
        /// Runs before each render, whether preview or print. It restores CellHeight to 15, which
        /// DrawFooter lowers by 30 on every pass, and sets RowsPerPage back to 0.
        /// </summary>
        private static void PrintDoc_BeginPrint(object sender, PrintEventArgs e)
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
                CellHeight = 15;
                RowsPerPage = 0;
            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Delegates all drawing to DrawFooter, and sets HasMorePages to false so every render is
        /// exactly one page.
        /// </summary>
        private static void PrintDoc_PrintPage(object sender, PrintPageEventArgs e)
        {
            RowsPerPage = 2;
            if (RowsPerPage == 0)
                return;
            DrawFooter(e, RowsPerPage);
            e.HasMorePages = false;
        }

        private static int RowPos;
        private static int RowPos1;
        private static bool NewPage;
        private static int PageNo;
        private static StringFormat StrFormat;
        private static StringFormat StrFormatComboBox;
        private static Button CellButton;
        private static CheckBox CellCheckBox;
        private static ComboBox CellComboBox;
        private static int TotalWidth;
        private static int CellHeight;
        private static int RowsPerPage;
        private static DataGridView dgv;

        private static float allign1;

        private static void DrawFooter(PrintPageEventArgs e, int RowsPerPage)
        {
            Font gapFont = new Font("Times New Roman", 16);
            Font billTypeFont = new Font("Corbel", 12);
            Font shopDetailsFont = new Font("Arial", 7, FontStyle.Regular);
            CellHeight1 = 10;
            // The cursor goes from 10 to -20 here, then back to 10 at the next +30 with
            // blockOffset 0, so the totals block always starts from 10.
            CellHeight1 = CellHeight1 - 30;
            // CellHeight enters at 15 from PrintDoc_BeginPrint and drops to -15 here. That puts
            // the header at fixed heights: company name at y -13, tagline at 6, address at 21, tax
            // number at 54, phone at 67 and billType at 99. These hold only because BeginPrint
            // resets it before every render.
            CellHeight = CellHeight - 30;
            int blockOffset = 0;
            // allign1 is not assigned anywhere in the class, so it stays 0 and allign2 is
            // gapFont.Height + 55. gapFont is used only for this height.
            float allign2 = allign1 + gapFont.Height + 55f;

            CellHeight1 = CellHeight1 + 30 + blockOffset;
            // The y here is 10 + allign2 - 40 + 15 + 10 + 17 = allign2 + 12. With the default
            // one-inch margins, MarginBounds runs from 100 to 180 on 280-wide paper, so x from
            // Left - 100 to Right + 100 spans 0 to 280, the full width.
            e.Graphics.DrawLine(System.Drawing.Pens.Black, e.MarginBounds.Left - 100, (CellHeight1 + allign2 - 40) + heightoffset + 10 + 17, e.MarginBounds.Right + 100, (CellHeight1 + allign2 - 40) + heightoffset + 10 + 17);

            CellHeight1 = CellHeight1 + 13 + heightoffset;
            // The cursor moves from 10 to 38 to 70. The second rule then sits at 70 + allign2 - 40
            // + 15 - 4 + 6 = allign2 + 47, which is 35 below the first, boxing the DATE row.
            CellHeight1 = CellHeight1 + 5 + heightoffset + 12;

            e.Graphics.DrawLine(System.Drawing.Pens.Black, e.MarginBounds.Left - 100, CellHeight1 + allign2 - 40 + heightoffset - 4 + 6, e.MarginBounds.Right + 100, CellHeight1 + allign2 - 40 + heightoffset - 4 + 6);

            // Backing off 37 gives 33, so DATE draws at 33 + allign2 - 25 + 15 = allign2 + 23.
            // Labels sit at the left paper edge and values at Right - 70, which is 110 with
            // default margins.
            CellHeight1 = CellHeight1 - 37;
            Font totalsFont = new Font("Arial", 15);
            e.Graphics.DrawString("DATE ", new Font(totalsFont, FontStyle.Bold), Brushes.Black, (e.MarginBounds.Left - 100), CellHeight1 + allign2 - 25 + heightoffset);

            e.Graphics.DrawString(extra1[0].ToString(), new Font(totalsFont, FontStyle.Bold), Brushes.Black, (e.MarginBounds.Right - 70), CellHeight1 + allign2 - 25 + blockOffset + heightoffset);

            // Each row steps down 28. Tot BILL lands at allign2 + 51, Tot DIS at + 79 and Tot Cash
            // at + 107, with values from extra1[1], [2] and [3].
            CellHeight1 = CellHeight1 + 28;

            e.Graphics.DrawString("Tot BILL ", new Font(totalsFont, FontStyle.Bold), Brushes.Black, (e.MarginBounds.Left - 100), CellHeight1 + allign2 - 25 + heightoffset);

            e.Graphics.DrawString(extra1[1].ToString(), new Font(totalsFont, FontStyle.Bold), Brushes.Black, (e.MarginBounds.Right - 70), CellHeight1 + allign2 - 25 + blockOffset + heightoffset);

            CellHeight1 = CellHeight1 + 28;

            e.Graphics.DrawString("Tot DIS ", new Font(totalsFont, FontStyle.Bold), Brushes.Black, (e.MarginBounds.Left - 100), CellHeight1 + allign2 - 25 + heightoffset);

            e.Graphics.DrawString(extra1[2].ToString(), new Font(totalsFont, FontStyle.Bold), Brushes.Black, (e.MarginBounds.Right - 70), CellHeight1 + allign2 - 25 + blockOffset + heightoffset);

            CellHeight1 = CellHeight1 + 28;
            e.Graphics.DrawString("Tot Cash", new Font(totalsFont, FontStyle.Bold), Brushes.Black, (e.MarginBounds.Left - 100), CellHeight1 + allign2 - 25 + heightoffset);

            e.Graphics.DrawString(extra1[3].ToString(), new Font(totalsFont, FontStyle.Bold), Brushes.Black, (e.MarginBounds.Right - 70), CellHeight1 + allign2 - 25 + blockOffset + heightoffset);

            Font greetingFont = new Font("Corbel", 9);
            // CellHeight1 is 117 after the last row, so the greeting lands at allign2 + 202 and
            // the dot 18 below it, at allign2 + 220.
            e.Graphics.DrawString("---------   Have a Great Day !!!    -----------\n", new Font(greetingFont, FontStyle.Bold), Brushes.Black, (e.MarginBounds.Left - 70), CellHeight1 + allign2 + 35 + 35 + heightoffset);
            e.Graphics.DrawString(".", new Font(greetingFont, FontStyle.Bold), Brushes.Black, (e.MarginBounds.Left - 10), CellHeight1 + allign2 + 35 + 35 + heightoffset + 18);

            // From here blockOffset is 40, and every header y depends on CellHeight rather than
            // the totals cursor. The header is therefore placed at the top even though it is drawn
            // last.
            blockOffset = 40;
            e.Graphics.DrawString(billType, new Font(billTypeFont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Left, (CellHeight + 70 + heightoffset + blockOffset - 15 - 5 - 4 + 3 + 10));
            StringFormat centerFormat = new StringFormat();
            centerFormat.Alignment = StringAlignment.Center;
            centerFormat.LineAlignment = StringAlignment.Center;

            Font companyFont = new Font("Corbel", 22);

            // Centered lines use a rectangle starting at x -10 with width 280, the paper width, so
            // centerFormat centers them across the page shifted 10 left. The company name box is
            // 15 + 40 = 55 tall.
            e.Graphics.DrawString(companyname, new Font(companyFont, FontStyle.Bold), Brushes.Black, new RectangleF(-10, (CellHeight + 15 + heightoffset + blockOffset - 80 + 15 + 4 + 8 - 2 - 13), 280, (15 + blockOffset)), centerFormat);


            float headerGap = 10;
            Font contentFont = new Font("Segoe", 9);
            e.Graphics.DrawString(content, new Font(contentFont, FontStyle.Bold), Brushes.Black, new RectangleF(-10, CellHeight + 25 + headerGap + heightoffset + blockOffset - 80 + 15 + 4 + 8 - 3 - 13, 280, (15 + blockOffset)), centerFormat);

            Font addressFont = new Font("Segoe", 8);
            e.Graphics.DrawString(address, new Font(addressFont, FontStyle.Regular), Brushes.Black, new RectangleF(-10, (CellHeight + 30 + headerGap + heightoffset + blockOffset - 60f - 12 + 15 + 4 + 9 + 4 - 2 - 13 - 4), 280, (12 + blockOffset)), centerFormat);
            // tinno and phoneno are drawn from a point at MarginBounds.Left + 2 and Left - 17, so
            // they are left-aligned, unlike the centered lines above.
            e.Graphics.DrawString(tinno, new Font(shopDetailsFont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Left + 2, CellHeight + 50 + heightoffset + blockOffset - 30 + 15 - 5 - 4 - 12);
            e.Graphics.DrawString(phoneno, new Font(shopDetailsFont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Left - 17, (CellHeight + 44 + headerGap + heightoffset + blockOffset - 50f + 15 + 6 + 4 - 2));
        }
        private void PrintdgvSummary_Load(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// The designer container is disposed only when disposing is true and it exists, while
        /// base.Dispose runs in every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // Printdgv1
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1052, 261);
            this.Name = "Printdgv1";
            this.Text = "Printdgv1";
            this.Load += new System.EventHandler(this.PrintdgvSummary_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components;

    }
}
