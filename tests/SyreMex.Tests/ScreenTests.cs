/*
 * Checks that screens save what is typed into their grids and that other screens then act on it: a
 * new employee logs in with the saved permissions, and a product added in stock is priced and
 * taken off stock by billing. A nameless employee row must stop the save. Each test starts with
 * employee ravi, Tea in stock and billing's static table and tax fields reset.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace SyreMex.Tests
{
    public class ScreenTests : IDisposable
    {
        public ScreenTests()
        {
            Db.Clear("employee", "stock", "customer", "bill");
            Db.Run("insert into employee (Name, password, flagstock, flagreport, flagdashboard) values ('ravi', 'r1', 1, 0, 0)");
            Db.Run("insert into stock (PRODUCT, RATE, QTY) values ('Tea', 10, 100)");
            billing.tableno = "";
            billing.taxoption = false;
        }

        public void Dispose()
        {
            Ui.CloseAll();
        }

        private static DataGridView Open(Form screen)
        {
            screen.Show();
            return Ui.Field<DataGridView>(screen, "dataGridView1");
        }

        [Fact]
        public void SavedEmployeeLogsInWithTheSavedPermissions()
        {
            var screen = new Employeeinfo();
            // As KotScreenGivesAnEmployeeTheirPermissions shows, button4 follows flagstock, which
            // this row saves as false.
            Ui.TypeRow(Open(screen), "meena", "12 Main Rd", null, null, "m1", null, true, true);
            Ui.Click(screen, "button1");
            Ui.CloseAll();
            Assert.Equal(false, Db.Select("select flagstock from employee where Name='meena'").Rows[0][0]);

            Assert.NotNull(StartTests.LogIn("meena", "m1"));
            var kot = new KOT1();
            Assert.False(Ui.Field<Button>(kot, "button4").Enabled);
            Assert.True(Ui.Field<Button>(kot, "button6").Enabled);
            Assert.True(Ui.Field<Button>(kot, "button9").Enabled);
            // Two rows: meena and ravi, who was stored by the constructor.
            Assert.Equal(2, Db.Select("select * from employee").Rows.Count);
        }

        [Fact]
        public void EmployeeWithoutNameSavesNothing()
        {
            var screen = new Employeeinfo();
            DataGridView employees = Open(screen);
            // Row 0 holds ravi; the test expects the nameless row to stop the whole save, so
            // ravi's edited password stays r1.
            Ui.TypeRow(employees, null, "12 Main Rd", null, null, "x");
            employees.Rows[0].Cells["password"].Value = "changed";
            using (var answer = new AutoAnswer())
            {
                Ui.Click(screen, "button1");
                Assert.Single(answer.Messages);
            }
            Assert.Equal("r1", Db.Select("select password from employee").Rows[0][0]);
            Assert.Equal(1, Db.Select("select * from employee").Rows.Count);
        }

        [Fact]
        public void SavedProductIsSoldByBilling()
        {
            var screen = new stock();
            Ui.TypeRow(Open(screen), "Bun", "8", "20");
            Ui.Click(screen, "button1");

            var bill = new billing();
            bill.Show();
            BillingTests.AddLine(bill, "Bun", "3");
            Assert.Equal("8", Ui.Field<DataGridView>(bill, "dataGridView1").Rows[0].Cells["RATE"].Value);
            BillingTests.SaveAndPrint(bill);
            // Bun starts at 20 and 3 are sold, which leaves 17; Tea, not on the bill, stays at
            // 100.
            Assert.Equal(17.0, Db.Select("select QTY from stock where PRODUCT='Bun'").Rows[0][0]);
            Assert.Equal(100.0, Db.Select("select QTY from stock where PRODUCT='Tea'").Rows[0][0]);
        }
    }
}
