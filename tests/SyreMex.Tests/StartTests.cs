/*
 * Covers start-up and login: Program.installDB extracting the UniServerZ package in a separate
 * AppDomain, MainForm logging in admin and employees, the Menu and KOT1 screens and the
 * permissions they apply, and LicCheck. Each test empties employee, tables and piposkey. LogIn
 * fills MainForm and returns the Menu it opened, or null. StackPlace reads the X11 window tree to
 * compare how two controls are stacked.
 */
using Infragistics.Win.UltraWinGrid;
using MySql.Data.MySqlClient;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace SyreMex.Tests
{
    public class StartTests : IDisposable
    {
        public StartTests()
        {
            Db.Clear("employee", "tables", "piposkey");
        }

        public void Dispose()
        {
            Ui.CloseAll();
        }

        /// <summary>
        /// The extracted database folder and the package it comes from, both beside the test
        /// binaries.
        /// </summary>
        private static readonly string Folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UniServerZ");
        private static readonly string Package = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UniServerZ.zip");

        /// <summary>Starts Program.installDB as the exe does, with no database package extracted yet.</summary>
        private static AppDomain StartInstall()
        {
            // Deleting the folder also deletes home/version.txt, the file AssertInstalled waits
            // for, so installDB starts with nothing installed.
            if (Directory.Exists(Folder))
            {
                Directory.Delete(Folder, true);
            }
            // As when the exe starts, the application base ends with a separator.
            AppDomain domain = AppDomain.CreateDomain("start", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/') + "/" });
            // DoCallBack comes back while installDB can still be waiting for the package, as the
            // retry test shows, so the result is polled for afterwards.
            domain.DoCallBack(Program.installDB);
            return domain;
        }

        private static void AssertInstalled(AppDomain domain)
        {
            // Up to 100 checks 100 ms apart, about ten seconds, before the assert; the domain is
            // then unloaded.
            for (int i = 0; i < 100 && !File.Exists(Path.Combine(Folder, "home", "version.txt")); i++)
            {
                Thread.Sleep(100);
            }
            Assert.True(File.Exists(Path.Combine(Folder, "home", "version.txt")));
            AppDomain.Unload(domain);
        }

        [Fact]
        public void InstallDbExtractsThePackageWhenTheMarkerIsMissing()
        {
            AssertInstalled(StartInstall());
        }

        [Fact]
        public void InstallDbKeepsTryingUntilThePackageIsThere()
        {
            File.Move(Package, Package + ".away");
            AppDomain domain;
            try
            {
                domain = StartInstall();
                // The first passes find no package; each is tried again a second later.
                Thread.Sleep(2500);
            }
            finally
            {
                // The package is put back even if StartInstall throws, as the other install test
                // needs it.
                File.Move(Package + ".away", Package);
            }
            AssertInstalled(domain);
        }

        internal static Menu LogIn(string name, string password)
        {
            var login = new MainForm();
            login.Show();
            Ui.Field<TextBox>(login, "textBox1").Text = name;
            Ui.Field<TextBox>(login, "textBox2").Text = password;
            Ui.Click(login, "button1");
            // SingleOrDefault gives null when no Menu opened, which is how a failed login shows.
            return Application.OpenForms.OfType<Menu>().SingleOrDefault();
        }

        [Fact]
        public void AdminOpensMenuWithReportAndEmployee()
        {
            Menu menu = LogIn("admin", "admin");
            // vis holds the text "True" for admin, and button6 and button10 show only then.
            Assert.Equal("True", MainForm.vis);
            Assert.True(Ui.Field<Button>(menu, "button6").Visible);
            Assert.True(Ui.Field<Button>(menu, "button10").Visible);
        }

        [Fact]
        public void EmployeeOpensMenuWithoutReportAndEmployee()
        {
            Db.Run("insert into employee (Name, password, flagstock, flagreport, flagdashboard) values ('ravi', 'r1', 1, 0, 0)");
            Menu menu = LogIn("ravi", "r1");
            Assert.Equal("False", MainForm.vis);
            Assert.Equal("ravi", MainForm.username);
            Assert.False(Ui.Field<Button>(menu, "button6").Visible);
            Assert.False(Ui.Field<Button>(menu, "button10").Visible);
        }

        [Fact]
        public void MenuOpensEachScreenInsideIt()
        {
            Menu menu = LogIn("admin", "admin");
            // Logging in copies the menu's company name into Printdgv2pre.
            Assert.Equal(Menu.companyName, Printdgv2pre.companyname);
            var screens = new[] { Tuple.Create("button4", typeof(billing)), Tuple.Create("button2", typeof(KOT1)), Tuple.Create("button1", typeof(stock)),
                Tuple.Create("button6", typeof(ReportsNew)), Tuple.Create("button10", typeof(Employeeinfo)) };
            foreach (var screen in screens)
            {
                Ui.Click(menu, screen.Item1);
                // Each screen opens as a Form among the menu's own controls, and only one of each
                // type.
                Form opened = menu.Controls.OfType<Form>().Single(f => f.GetType() == screen.Item2);
                Assert.True(opened.Visible);
            }
        }

        /// <summary>
        /// With a null name XOpenDisplay connects to the display named in DISPLAY.
        /// </summary>
        [DllImport("libX11")]
        private static extern IntPtr XOpenDisplay(IntPtr name);

        [DllImport("libX11")]
        private static extern int XQueryTree(IntPtr display, IntPtr window, out IntPtr root, out IntPtr parent, out IntPtr children, out int count);

        /// <summary>The place of a control's X window among its siblings', bottom first (under Mono the control's own window sits in a frame window).</summary>
        private static int StackPlace(Control control)
        {
            IntPtr display = XOpenDisplay(IntPtr.Zero), root, frame, parent, children;
            int count;
            // The first call gets the frame window around the control; the second lists the parent
            // control's children, which XQueryTree gives bottom to top, so a higher index means
            // higher up.
            XQueryTree(display, control.Handle, out root, out frame, out children, out count);
            XQueryTree(display, control.Parent.Handle, out root, out parent, out children, out count);
            var stack = new IntPtr[count];
            Marshal.Copy(children, stack, 0, count);
            return Array.IndexOf(stack, frame);
        }

        [Fact]
        public void KotScreenInTheMenuHasCloseAllOverAddTable()
        {
            Menu menu = LogIn("admin", "admin");
            Ui.Click(menu, "button2");
            KOT1 kot = menu.Controls.OfType<KOT1>().Single();
            // button7 must be stacked above button8.
            Assert.True(StackPlace(Ui.Field<Button>(kot, "button7")) > StackPlace(Ui.Field<Button>(kot, "button8")));
        }

        [Fact]
        public void KotScreenOpensBillingAndDashboardInsideIt()
        {
            // vis is static, so it is set here in place of logging in.
            MainForm.vis = "True";
            var kot = new KOT1();
            kot.Show();
            Ui.Click(kot, "button5");
            Ui.Click(kot, "button9");
            Assert.True(kot.Controls.OfType<billing>().Single().Visible);
            Assert.True(kot.Controls.OfType<DashBoard>().Single().Visible);
        }

        [Fact]
        public void WrongPasswordOpensNothing()
        {
            using (var answer = new AutoAnswer())
            {
                Assert.Null(LogIn("admin", "wrong"));
                Assert.Single(answer.Messages);
            }
            Assert.True(Application.OpenForms.OfType<MainForm>().Single().Visible);
        }

        [Fact]
        public void KotScreenShowsTodaysKotsPerTableAndPurgesOlderRows()
        {
            MainForm.vis = "True";
            // Table A has KOTs 3 and 4 today and C has only yesterday's 9; A's row shows "3,4" in
            // Tomato, a row without a KOT today shows empty in PaleGreen, and C's old row is
            // deleted.
            Db.Run("insert into tables (Tableno, Kotno, Date1) values ('A', '3', @d), ('A', '4', @d), ('C', '9', @y)",
                new MySqlParameter("@d", DateTime.Today), new MySqlParameter("@y", DateTime.Today.AddDays(-1)));
            var kot = new KOT1();
            kot.Show();
            Application.DoEvents();
            UltraGrid grid = Ui.Field<UltraGrid>(kot, "ultraGrid1");
            Assert.Equal("3,4", grid.Rows[0].Cells["Kot"].Value);
            Assert.Equal(Color.Tomato, grid.Rows[0].Cells["Kot"].Appearance.BackColor);
            Assert.Equal("", grid.Rows[2].Cells["Kot"].Value);
            Assert.Equal(Color.PaleGreen, grid.Rows[2].Cells["Kot"].Appearance.BackColor);
            Assert.Equal(0, Db.Select("select * from tables where Tableno='C'").Rows.Count);
            Assert.Equal("Pi-POS Demo", KOT1.companyName);
        }

        [Fact]
        public void KotScreenGivesAnEmployeeTheirPermissions()
        {
            Db.Run("insert into employee (Name, password, flagstock, flagreport, flagdashboard) values ('ravi', 'r1', 1, 0, 0)");
            MainForm.vis = "False";
            MainForm.username = "ravi";
            var kot = new KOT1();
            // ravi's flags are 1, 0, 0: button4 is enabled, button6 and button10 are not.
            Assert.True(Ui.Field<Button>(kot, "button4").Enabled);
            Assert.False(Ui.Field<Button>(kot, "button6").Enabled);
            Assert.False(Ui.Field<Button>(kot, "button10").Enabled);
        }

        [Fact]
        public void LicenceKeyMissingOrGarbageIsRefused()
        {
            // An empty key and an arbitrary string are both refused with 3.
            Assert.Equal(3, new LicCheck().lickey("", false));
            Assert.Equal(3, new LicCheck().lickey("bm90IGEga2V5", false));
        }

        [Fact]
        public void KeyDateIsValidOnlyUntilExpiry()
        {
            // Dates are given as MM/dd/yyyy: yesterday fails, 30 days ahead passes, and a string
            // that is no valid date fails.
            Assert.False(LicCheck.IsValidKeyDate(DateTime.Today.AddDays(-1).ToString("MM/dd/yyyy")));
            Assert.True(LicCheck.IsValidKeyDate(DateTime.Today.AddDays(30).ToString("MM/dd/yyyy")));
            Assert.False(LicCheck.IsValidKeyDate("2026-13-45"));
        }
    }
}
