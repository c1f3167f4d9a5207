using System.Windows.Forms;

namespace SyreMex
{
    internal static class GridStyle
    {
        /// <summary>
        /// Under Mono a column's InheritedStyle leaves out the grid's DefaultCellStyle, so the
        /// receipts' header font and colour came out empty; each column gets the grid's style.
        /// </summary>
        internal static void Inherit(DataGridView grid)
        {
            foreach (DataGridViewColumn column in grid.Columns)
            {
                column.DefaultCellStyle.ApplyStyle(grid.DefaultCellStyle);
            }
        }
    }
}
