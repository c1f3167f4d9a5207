/*
 * Checks the PrintOption dialog's results: accepted with no change it returns OK, every column in
 * the order given and PrintAllRows true; answered with Cancel it returns Cancel.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace SyreMex.Tests
{
    public class PrintOptionTests
    {
        [Fact]
        public void OkWithNoChangeGivesEveryColumnAndAllRows()
        {
            // ShowDialog is modal and does not return until the dialog closes, so AutoAnswer is
            // put in place before it is called.
            using (new AutoAnswer())
            using (var dialog = new PrintOption(new List<string> { "PRODUCT", "RATE", "QTY", "AMT" }))
            {
                Assert.Equal(DialogResult.OK, dialog.ShowDialog());
                Assert.Equal(new[] { "PRODUCT", "RATE", "QTY", "AMT" }, dialog.GetSelectedColumns());
                Assert.True(dialog.PrintAllRows);
            }
        }

        [Fact]
        public void CancelGivesCancel()
        {
            using (new AutoAnswer(DialogResult.Cancel))
            using (var dialog = new PrintOption(new List<string> { "PRODUCT" }))
            {
                Assert.Equal(DialogResult.Cancel, dialog.ShowDialog());
            }
        }
    }
}
