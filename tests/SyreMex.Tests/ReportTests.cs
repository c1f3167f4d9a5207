/*
 * Seeds four bills, three dated today with bill 2 cancelled and bill 4 dated yesterday, and two
 * item lines for bill 1 only, then checks the ReportsNew grid, reprinting with Enter, and the
 * DashBoard totals. OpenReport shows the form and returns its ultraGrid3. PressEnter calls the
 * form's non-public ProcessCmdKey through reflection with Keys.Return, as a key press would reach
 * it. Dispose closes every open form.
 */
using Infragistics.Win.UltraWinGrid;
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace SyreMex.Tests
{
    public class ReportTests : IDisposable
    {
        public ReportTests()
        {
            Db.Clear("customer", "bill");
            Db.Run("insert into customer (Date1, Billno, Name, Discount, TotVAT, TOTAL, GRANTTOTAL, PhoneNo, Parcel, Cancel, Time, CHARGES, Waiter, Table1, Person) values " +
                "(CURDATE(), 1, 'Anu', 5, 0, 100, 95, '', 0, 0, '10:00 AM', 0, '', '', ''), " +
                "(CURDATE(), 2, 'Binu', 0, 0, 60, 60, '', 0, 1, '11:00 AM', 0, '', '', ''), " +
                "(CURDATE(), 3, 'Cini', 10, 0, 200, 190, '', 0, 0, '12:00 PM', 0, '', '', ''), " +
                "(CURDATE() - INTERVAL 1 DAY, 4, 'Dinu', 0, 0, 30, 30, '', 0, 0, '09:00 AM', 0, '', '', '')");
            // Tea 5 × 10 = 50 and Cake 2 × 25 = 50 add up to bill 1's TOTAL of 100, with the
            // discount of 5 giving 95.
            Db.Run("insert into bill (SLNO, BILLNO, PRODUCT, RATE, QUANTITY, TAX, AMOUNT, Ocredit, card, date1) values " +
                "(1, 1, 'Tea', 10, 5, 0, 50, 0, 0, CURDATE()), (2, 1, 'Cake', 25, 2, 0, 50, 0, 0, CURDATE())");
        }

        public void Dispose()
        {
            Ui.CloseAll();
        }

        private static UltraGrid OpenReport(out ReportsNew report)
        {
            report = new ReportsNew();
            report.Show();
            // DoEvents runs the messages queued by Show before the grid is read.
            Application.DoEvents();
            return Ui.Field<UltraGrid>(report, "ultraGrid3");
        }

        private static void PressEnter(ReportsNew report)
        {
            Message msg = new Message();
            object[] args = { msg, Keys.Return };
            typeof(ReportsNew).GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(report, args);
        }

        [Fact]
        public void ListsTodaysBillsNewestFirstWithCancelledInRed()
        {
            UltraGrid grid = OpenReport(out _);
            // Only today's bills appear, newest first; Rows[1] is bill 2, the cancelled one.
            Assert.Equal(new object[] { 3, 2, 1 }, grid.Rows.Select(r => r.Cells["Billno"].Value).ToArray());
            Assert.Equal(Color.Red, grid.Rows[1].Appearance.BackColor);
            Assert.Equal(Color.Yellow, grid.Rows[1].Appearance.ForeColor);
            Assert.Equal("Print", grid.Rows[0].Cells["PRINT"].Value);
        }

        [Fact]
        public void EnterOnABillReprintsIt()
        {
            UltraGrid grid = OpenReport(out ReportsNew report);
            // Two moves down from the first row reach the third row, which is bill 1 in the order
            // 3, 2, 1.
            grid.PerformAction(UltraGridAction.BelowRow);
            grid.PerformAction(UltraGridAction.BelowRow);
            Assert.Equal(1, grid.ActiveCell.Value);
            string receipt;
            using (new AutoAnswer())
            {
                receipt = Pdf.Printed(() => PressEnter(report));
            }
            Assert.Contains("Tea", receipt);
            Assert.Contains("Cake", receipt);
            // 95 is bill 1's grand total after its discount of 5.
            Assert.Contains("95", receipt);
        }

        [Fact]
        public void BillWithoutItemsGivesTheMessageAndPrintsNothing()
        {
            // The grid is not moved; only bill 1 has item lines, so Enter on any other bill gives
            // the message.
            UltraGrid grid = OpenReport(out ReportsNew report);
            using (var answer = new AutoAnswer())
            {
                Assert.Null(Pdf.Printed(() => PressEnter(report), 3));
                Assert.Contains("Enter The Correct Bill Number!!!", answer.Messages);
            }
        }

        [Fact]
        public void DashboardTotalsTodaysBillsAndPrintsTheSummary()
        {
            var board = new DashBoard();
            board.Show();
            // 300 is 100 + 200 and 285 is 95 + 190 from bills 1 and 3, with 15 = 5 + 10 their
            // discounts; cancelled bill 2 and yesterday's bill 4 are left out.
            Assert.Equal("300", Ui.Field<Label>(board, "label2").Text);
            Assert.Equal("15", Ui.Field<Label>(board, "label3").Text);
            Assert.Equal("285", Ui.Field<Label>(board, "label4").Text);
            string summary;
            using (new AutoAnswer())
            {
                summary = Pdf.Printed(() => Ui.Click(board, "button1"));
            }
            Assert.Contains("300", summary);
            Assert.Contains("285", summary);
        }
    }
}
