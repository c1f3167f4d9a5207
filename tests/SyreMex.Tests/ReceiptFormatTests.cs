/*
 * Prints a two-item bill grid through each receipt class and checks the captured text for items,
 * totals, the total in words, the kitchen order's table, the printer used, blank cells, selected
 * rows and remarks on a long bill. Each print runs under AutoAnswer, and Pdf.Printed returns what
 * was printed. Every call passes "45", "Anu" and "7", and 45 matches the grid's own amounts.
 * Dispose closes any form a print leaves open.
 */
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SyreMex.Tests
{
    public class ReceiptFormatTests : IDisposable
    {
        public void Dispose()
        {
            Ui.CloseAll();
        }

        private static DataGridView Items(string first = "Tea")
        {
            // As on a bill screen, the grid ends in the row for a new entry.
            var grid = new DataGridView();
            foreach (string column in new[] { "SLNO", "PRODUCT", "RATE", "QTY", "TAX", "AMT" })
            {
                grid.Columns.Add(column, column);
            }
            // The amounts are 10 × 2 = 20 and 25 × 1 = 25, which sum to the "45" passed as the
            // total; first lets a test change only the first product.
            grid.Rows.Add("1", first, "10", "2", "0", "20");
            grid.Rows.Add("2", "Cake", "25", "1", "0", "25");
            return grid;
        }

        /// <summary>
        /// A name, T4, a float zero and two strings, as the receipts taking an ArrayList expect; T4
        /// is the value the kitchen-order test looks for.
        /// </summary>
        private static ArrayList Extra() => new ArrayList { "Raju", "T4", 0f, "2", "0" };

        private static string Print(Action print)
        {
            using (new AutoAnswer())
            {
                return Pdf.Printed(print);
            }
        }

        [Fact]
        public void Printdgv1preWritesTheItemsAndTotal()
        {
            string receipt = Print(() => Printdgv1pre.Print_DataGridView(Items(), "45", "Anu", "7", "", "", ""));
            Assert.Contains("Tea", receipt);
            Assert.Contains("Cake", receipt);
            Assert.Contains("45", receipt);
        }

        [Fact]
        public void Printdgv2preWritesTheItemsAndTotal()
        {
            string receipt = Print(() => Printdgv2pre.Print_DataGridView(Items(), "45", "Anu", "7", Extra()));
            Assert.Contains("Tea", receipt);
            Assert.Contains("Cake", receipt);
            Assert.Contains("45", receipt);
        }

        [Fact]
        public void Printdgv4WritesTheKitchenOrder()
        {
            string receipt = Print(() => Printdgv4.Print_DataGridView(Items(), "45", "Anu", "7", Extra()));
            Assert.Contains("Tea", receipt);
            Assert.Contains("Cake", receipt);
            // T4 is passed only through Extra, so finding it shows Printdgv4 prints that argument.
            Assert.Contains("T4", receipt);
        }

        [Fact]
        public void PrintClass1WritesTheItemsTotalAndWords()
        {
            string receipt = Print(() => printClass1.Print_DataGridView(Items(), "45", "Anu", "7"));
            Assert.Contains("Tea", receipt);
            Assert.Contains("Cake", receipt);
            // The words come from the "45" total, written as NumberToEnglish writes amounts.
            Assert.Contains("Forty Five", receipt);
        }

        [Fact]
        public void PrintClass2WritesTheItemsTotalAndWords()
        {
            string receipt = Print(() => printClass2.Print_DataGridView(Items(), "45", "Anu", "7"));
            Assert.Contains("Tea", receipt);
            Assert.Contains("Cake", receipt);
            Assert.Contains("Forty Five", receipt);
        }

        [Fact]
        public void PrintClassPreviewsRenderAPage()
        {
            using (var answer = new AutoAnswer())
            {
                printClass1.printpreview(Items(), "45", "Anu", "7");
                printClass2.printpreview(Items(), "45", "Anu", "7");
                // PreviewPages holds one page count for each preview, in the order the previews
                // ran.
                Assert.Equal(new[] { 1, 1 }, answer.PreviewPages);
            }
        }

        [Fact]
        public void ProductNamesKeepTheTextAfterTheAtSignAndLoseZz()
        {
            // The first product is Tea@Chai and the second zz Bun, so only Chai and Bun may show.
            DataGridView grid = Items("Tea@Chai");
            grid.Rows[1].Cells["PRODUCT"].Value = "zz Bun";
            string receipt = Print(() => Printdgv1.Print_DataGridView(grid, "45", "Anu", "7", Extra()));
            Assert.Contains("Chai", receipt);
            Assert.DoesNotContain("Tea", receipt);
            Assert.Contains("Bun", receipt);
            Assert.DoesNotContain("zz", receipt);
        }

        /// <summary>The receipts that print a bill grid, each with the name "Anu" in its footer.</summary>
        private static readonly Action<DataGridView>[] BillReceipts =
        {
            grid => Printdgv1.Print_DataGridView(grid, "45", "Anu", "7", Extra()),
            grid => Printdgv1pre.Print_DataGridView(grid, "45", "Anu", "7", "", "", ""),
            grid => Printdgv2pre.Print_DataGridView(grid, "45", "Anu", "7", Extra()),
            grid => Printdgv3.Print_DataGridView(grid, "45", "Anu", "7", Extra()),
            grid => Printdgv4.Print_DataGridView(grid, "45", "Anu", "7", Extra()),
        };

        [Fact]
        public void TheConfiguredPrinterGetsThePreOrderBill()
        {
            // lpstat -W completed -o Counter lists the completed jobs of the CUPS printer Counter,
            // one per line; the split also counts a trailing empty part, but that cancels out, so
            // one more job means one more line.
            int jobs = Pdf.Run("lpstat", "-W completed -o Counter").Split('\n').Length;
            try
            {
                Printdgv1pre.printername = "Counter";
                Assert.NotNull(Print(() => Printdgv1pre.Print_DataGridView(Items(), "45", "Anu", "7", "", "", "")));
                Assert.Equal(jobs + 1, Pdf.Run("lpstat", "-W completed -o Counter").Split('\n').Length);
            }
            finally
            {
                // printername is static, so the finally puts back "PDF" even when an assert fails.
                Printdgv1pre.printername = "PDF";
            }
        }

        [Fact]
        public void AnEmptyCellPrintsBlankAndTheRowsAfterIt()
        {
            // printClass1 and printClass2 take no Extra list, so they are added to BillReceipts
            // here.
            var receipts = new Action<DataGridView>[] { grid => printClass1.Print_DataGridView(grid, "45", "Anu", "7"),
                grid => printClass2.Print_DataGridView(grid, "45", "Anu", "7") };
            foreach (Action<DataGridView> print in BillReceipts.Concat(receipts))
            {
                DataGridView grid = Items();
                // Only the first row's RATE is emptied; Cake on the row after it and Anu in the
                // footer must still print.
                grid.Rows[0].Cells["RATE"].Value = null;
                string receipt = Print(() => print(grid));
                Assert.Contains("Cake", receipt);
                Assert.Contains("Anu", receipt);
            }
        }

        [Fact]
        public void OnlyTheSelectedRowsPrintAndCountInTheQty()
        {
            foreach (Action<DataGridView> print in BillReceipts)
            {
                DataGridView grid = Items();
                // Only Cake is selected, and allRows: false asks for the selected rows alone.
                grid.Rows[1].Selected = true;
                string receipt;
                using (new AutoAnswer(allRows: false))
                {
                    receipt = Pdf.Printed(() => print(grid));
                }
                Assert.DoesNotContain("Tea", receipt);
                // The pattern takes "Qty: 1" and "Qty 1" alike, and \b keeps "Qty 12" from
                // matching.
                Assert.Matches(@"Qty\s*:?\s*1\b", receipt);
            }
        }

        [Fact]
        public void RemarksPrintBelowALongBill()
        {
            DataGridView grid = Items();
            // Thirteen more rows, 3 to 15, at 5 each add 65 to the 45, which gives the "110"
            // passed.
            for (int i = 3; i <= 15; i++)
            {
                grid.Rows.Add(i.ToString(), "Bun" + i, "5", "1", "0", "5");
            }
            string receipt = Print(() => Printdgv1pre.Print_DataGridView(grid, "110", "Anu", "7", "", "", "Less sugar"));
            Assert.Contains("Bun15", receipt);
            Assert.True(receipt.IndexOf("Less sugar") > receipt.IndexOf("Bun15"));
        }
    }
}
