/*
 * Unpacks a bundled UniServerZ archive beside the executable, then starts the Windows Forms app
 * behind a splash screen. Because installDB is async void, Main waits only until its first await;
 * any remaining extraction passes then run while the splash screen and main form load.
 */
using piposbak;
using System;
using System.Threading;
using System.Windows.Forms;

namespace SyreMex
{

    static class Program
    {
        [STAThread]
        static void Main()
        {
            // When version.txt already exists, this call returns only after its final one-second
            // pause.
            installDB();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            SplassForm.ShowSplashScreen();
            MainForm mainForm = new MainForm();
            SplassForm.CloseForm();
            Application.Run(mainForm);
        }


        public static async void installDB()
        {

            // The paths below are joined by plain concatenation, so they rely on this value ending
            // in a separator.
            string APPPATH = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, AppDomain.CurrentDomain.RelativeSearchPath ?? "");
            string versionFile = APPPATH + "UniServerZ\\home\\version.txt";
            int counter = 0;
            // version.txt marks a finished install; without it, extraction is retried. A pass
            // that fails (no archive, a file already there, no right to write) is retried too.
            while (!System.IO.File.Exists(versionFile))
            {
                try
                {
                    await System.Threading.Tasks.Task.Run(() =>
                    {
                        System.IO.Compression.ZipFile.ExtractToDirectory(APPPATH + "UniServerZ.zip", APPPATH);
                    });
                }
                catch (Exception)
                {
                }
                Thread.Sleep(1000);
                // Counter values 0 to 14 pass quietly, so the warning first appears on the
                // sixteenth failed pass and then on every later one.
                if (counter > 14)
                {
                    MessageBox.Show("Database Not Intalled Here, kindly Assign Install Directroy other than C:\\");
                }
                counter++;
            }
            Thread.Sleep(1000);

        }
    }
}
