/*
 * Test helpers that drive Windows Forms screens, a MySQL database and a PDF print queue from the
 * test thread. AutoAnswer polls the open forms on a timer and closes print-option dialogs,
 * previews and message boxes, recording their text and page counts. Ui reads private controls by
 * reflection, clicks buttons and types grid rows, calling DoEvents so queued messages are handled
 * before the test goes on. Db opens a new connection for each statement. Pdf waits for a new PDF
 * after a print and converts it to text with pdftotext.
 */
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace SyreMex.Tests
{
    /// <summary>
    /// Answers the modal windows that a job opens (print options, previews, message boxes) from a
    /// timer on the test's own thread, and keeps what they showed.
    /// </summary>
    public sealed class AutoAnswer : IDisposable
    {
        /// <summary>
        /// This timer ticks on the thread running the message loop, including the loop of a modal
        /// ShowDialog, so the handler can touch the forms directly.
        /// </summary>
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
        /// <summary>
        /// Forms already answered are skipped, so a closing form is never handled twice.
        /// </summary>
        private readonly HashSet<Form> seen = new HashSet<Form>();
        /// <summary>
        /// Never reset, so all previews in one AutoAnswer share the same 100-tick wait.
        /// </summary>
        private int previewTicks;
        public readonly List<string> Messages = new List<string>();
        public readonly List<int> PreviewPages = new List<int>();

        public AutoAnswer(DialogResult printOption = DialogResult.OK, bool allRows = true)
        {
            timer.Tick += (s, e) =>
            {
                // Copied with ToList because setting DialogResult can close forms and change
                // OpenForms while the loop runs.
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!form.Visible || seen.Contains(form))
                    {
                        continue;
                    }
                    var preview = form as PrintPreviewDialog;
                    // Reads the control's private page_infos array by reflection; while it is null
                    // the preview is treated as not yet ready.
                    var pages = (Array)preview?.PrintPreviewControl.GetType().GetField("page_infos", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(preview.PrintPreviewControl);
                    // Waits at most 100 ticks, about 5 s at 50 ms; after that the preview is
                    // answered anyway and 0 pages are recorded.
                    if (preview != null && pages == null && ++previewTicks < 100)
                    {
                        continue;
                    }
                    seen.Add(form);
                    if (form is PrintOption)
                    {
                        // Setting DialogResult closes the modal form, so ShowDialog returns
                        // printOption.
                        Ui.Field<CheckBox>(form, "chkAllRows").Checked = allRows;
                        form.DialogResult = printOption;
                    }
                    else if (preview != null)
                    {
                        PreviewPages.Add(pages?.Length ?? 0);
                        form.DialogResult = DialogResult.OK;
                    }
                    else if (form.GetType().Name == "MessageBoxForm")
                    {
                        // The message box form is matched by its type name and its text is read
                        // from the private msgbox_text field.
                        Messages.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
                        form.DialogResult = DialogResult.OK;
                    }
                }
            };
            timer.Start();
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }

    public static class Ui
    {
        public static T Field<T>(object owner, string name)
        {
            // Walks up the base types because GetField with these flags does not return private
            // fields declared on a base class.
            for (Type type = owner.GetType(); ; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
                if (field != null)
                {
                    return (T)field.GetValue(owner);
                }
            }
        }

        public static void Click(object owner, string button)
        {
            Field<Button>(owner, button).PerformClick();
            // Lets the messages posted by the click handler run before the caller continues.
            Application.DoEvents();
        }

        /// <summary>
        /// Fills the grid's new row as the keyboard does, from its first cell: text typed into a
        /// cell's editing control or its box ticked, a null cell passed over, then Tab to the next.
        /// The grid then holds one row more.
        /// </summary>
        public static void TypeRow(DataGridView grid, params object[] values)
        {
            int rows = grid.Rows.Count;
            // ProcessTabKey is protected, so it is invoked by reflection to move to the next cell
            // the way the Tab key does, committing the edit.
            MethodInfo tab = typeof(DataGridView).GetMethod("ProcessTabKey", BindingFlags.NonPublic | BindingFlags.Instance);
            // Editing the new-row placeholder makes the grid add another one, so a grid with 3
            // rows ends with 4.
            grid.CurrentCell = grid.Rows[grid.NewRowIndex].Cells[0];
            foreach (object value in values)
            {
                if (value is string)
                {
                    grid.BeginEdit(true);
                    grid.EditingControl.Text = (string)value;
                }
                else if (value is bool)
                {
                    // For a check box cell the value goes through IDataGridViewEditingCell, and
                    // NotifyCurrentCellDirty marks it changed so Tab commits it. Any other value,
                    // such as null, only tabs.
                    grid.BeginEdit(true);
                    ((IDataGridViewEditingCell)grid.CurrentCell).EditingCellFormattedValue = value;
                    grid.NotifyCurrentCellDirty(true);
                }
                tab.Invoke(grid, new object[] { Keys.Tab });
                Application.DoEvents();
            }
            Xunit.Assert.Equal(rows + 1, grid.Rows.Count);
        }

        public static void CloseAll()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                form.Dispose();
            }
            Application.DoEvents();
        }
    }

    public static class Db
    {
        public static void Run(string sql, params MySqlParameter[] parameters)
        {
            // Each call opens and closes its own connection, so no connection state carries over
            // between calls.
            var c1 = new prireRen.connect();
            c1.open();
            c1.idu(sql, parameters);
            c1.close();
        }

        public static DataTable Select(string sql, params MySqlParameter[] parameters)
        {
            var c1 = new prireRen.connect();
            c1.open();
            DataTable table = c1.select(sql, parameters);
            c1.close();
            return table;
        }

        public static void Clear(params string[] tables)
        {
            foreach (string table in tables)
            {
                // Deletes the rows of each table in the order given.
                Run("delete from " + table);
            }
        }

        /// <summary>
        /// The local date as yyyy-MM-dd text, the form MySQL uses for DATE values.
        /// </summary>
        public static string Today => DateTime.Now.ToString("yyyy-MM-dd");
    }

    /// <summary>The receipts that the cups-pdf queue writes, as text.</summary>
    public static class Pdf
    {
        /// <summary>
        /// Uses /root when HOME is not set.
        /// </summary>
        private static readonly string folder = Path.Combine(Environment.GetEnvironmentVariable("HOME") ?? "/root", "PDF");

        /// <summary>
        /// Returns an empty array when the folder is missing, so a missing folder reads as no new
        /// file.
        /// </summary>
        public static string[] Files() => Directory.Exists(folder) ? Directory.GetFiles(folder, "*.pdf") : new string[0];

        /// <summary>Runs a command and returns what it wrote.</summary>
        public static string Run(string command, string arguments)
        {
            var p = Process.Start(new ProcessStartInfo(command, arguments) { RedirectStandardOutput = true, UseShellExecute = false });
            // Reads all output before WaitForExit, so the child cannot block on a full pipe.
            string output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return output;
        }

        /// <summary>Runs the print and returns the text of the PDF it wrote, or null when none came.</summary>
        public static string Printed(Action print, int seconds = 30)
        {
            // Files present before the print are remembered, so only a new file counts.
            var before = new HashSet<string>(Files());
            print();
            // Polls every 100 ms, so seconds = 30 gives 300 polls.
            for (int i = 0; i < seconds * 10; i++)
            {
                string file = Files().FirstOrDefault(f => !before.Contains(f));
                if (file != null)
                {
                    // Waits a second so the writer can finish the file before it is read.
                    Thread.Sleep(1000);
                    // -layout keeps column positions, and "-" sends the text to standard output,
                    // which Run returns.
                    return Run("pdftotext", "-layout \"" + file + "\" -");
                }
                Thread.Sleep(100);
                Application.DoEvents();
            }
            return null;
        }
    }
}
