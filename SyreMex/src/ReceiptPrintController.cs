using System;
using System.Drawing;
using System.Drawing.Printing;

namespace SyreMex
{
    /// <summary>
    /// Under Mono the printer's Graphics draws one unit as one point where Windows draws one
    /// hundredth of an inch, so receipts ran off the paper, and it drops text laid out in a
    /// rectangle. Each printed page is set to hundredths of an inch as the receipts are laid out.
    /// </summary>
    internal class ReceiptPrintController : StandardPrintController
    {
        public override Graphics OnStartPage(PrintDocument document, PrintPageEventArgs e)
        {
            Graphics graphics = base.OnStartPage(document, e);
            if (Type.GetType("Mono.Runtime") != null)
            {
                graphics.PageUnit = GraphicsUnit.Point;
                graphics.ScaleTransform(0.72f, 0.72f);
            }
            return graphics;
        }
    }
}
