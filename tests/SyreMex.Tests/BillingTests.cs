/*
 * Drives the billing form against the database, from typing item lines into its grid to the saved
 * customer and bill rows, the stock left and the printed receipt. The constructor empties
 * customer, bill, stock and tables, stocks Tea at 10 and Cake at 25, and resets billing's static
 * fields, which would otherwise keep an earlier test's values. SaveAndPrint clicks button1 and
 * returns the text Pdf.Printed captures; ScreenTests reuses it and AddLine.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SyreMex.Tests
{
    public class BillingTests : IDisposable
    {
        public BillingTests()
        {
            Db.Clear("customer", "bill", "stock", "tables");
            Db.Run("insert into stock (PRODUCT, RATE, QTY) values ('Tea', 10, 100), ('Cake', 25, 50)");
            billing.companyName = "DEMO RESTAURANT";
            billing.taxoption = true;
            billing.parcel = 0;
            billing.tableno = "";
        }

        public void Dispose()
        {
            Ui.CloseAll();
        }

        internal static void AddLine(billing bill, string product, string qty)
        {
            // The product goes in the second cell and the quantity in the fourth; the rate is left
            // null and comes from stock, as SavedProductIsSoldByBilling checks with Bun at 8.
            Ui.TypeRow(Ui.Field<DataGridView>(bill, "dataGridView1"), null, product, null, qty);
        }

        internal static string SaveAndPrint(billing bill)
        {
            using (new AutoAnswer())
            {
                return Pdf.Printed(() => Ui.Click(bill, "button1"));
            }
        }

        [Fact]
        public void TwoLineBillIsSavedTakenOffStockAndPrinted()
        {
            var bill = new billing();
            bill.Show();
            AddLine(bill, "Tea", "2");
            AddLine(bill, "Cake", "1");
            string receipt = SaveAndPrint(bill);

            // Tea 2 × 10 = 20 plus Cake 1 × 25 = 25 gives TOTAL 45; TotVAT 2.25 is 5% of 45, so
            // GRANTTOTAL is 47.25, and stock drops from 100 to 98 and from 50 to 49.
            DataRow customer = Db.Select("select * from customer").Rows.Cast<DataRow>().Single();
            Assert.Equal(1, customer["Billno"]);
            Assert.Equal(45.0, customer["TOTAL"]);
            Assert.Equal(2.25, customer["TotVAT"]);
            Assert.Equal(47.25, customer["GRANTTOTAL"]);
            Assert.Equal(2, Db.Select("select * from bill where BILLNO=1").Rows.Count);
            Assert.Equal(98.0, Db.Select("select QTY from stock where PRODUCT='Tea'").Rows[0][0]);
            Assert.Equal(49.0, Db.Select("select QTY from stock where PRODUCT='Cake'").Rows[0][0]);
            Assert.Contains("Tea", receipt);
            Assert.Contains("Cake", receipt);
            Assert.Contains("47.25", receipt);
        }

        [Fact]
        public void EmptyBillSavesAndPrintsNothing()
        {
            var bill = new billing();
            bill.Show();
            using (var answer = new AutoAnswer())
            {
                Assert.Null(Pdf.Printed(() => Ui.Click(bill, "button1"), 3));
                Assert.Single(answer.Messages);
            }
            Assert.Equal(0, Db.Select("select * from customer").Rows.Count);
        }

        [Fact]
        public void AddTableOpensBillingForThatTableAndSettlesIt()
        {
            // The stored table is Z5 while the message box gets 5; the test expects billing to
            // open for Z5, and checkBox1 is what makes the saved row's Parcel 1.
            Db.Run("insert into tables (Tableno, Kotno, Date1) values ('Z5', '7', CURDATE())");
            var box = new MsgBox();
            box.Show();
            Ui.Field<Infragistics.Win.UltraWinEditors.UltraTextEditor>(box, "TextE").Text = "5";
            ((Button)Ui.Field<Infragistics.Win.Misc.UltraButton>(box, "ultraButton1")).PerformClick();
            billing bill = Application.OpenForms.OfType<billing>().Single();
            Assert.Contains("Z5", bill.Text);
            Ui.Field<CheckBox>(bill, "checkBox1").Checked = true;
            AddLine(bill, "Tea", "1");
            SaveAndPrint(bill);

            DataRow customer = Db.Select("select * from customer").Rows[0];
            Assert.Equal(1, customer["Parcel"]);
            Assert.Equal("Z5", customer["Table1"]);
            Assert.Equal("1", Db.Select("select card from tables where Tableno='Z5'").Rows[0][0]);
        }
    }
}
