namespace SyreMex
{
    /// <summary>
    /// The products that billing sells from: PRODUCT, RATE and QTY in table stock.
    /// </summary>
    public class stock : TableScreen
    {
        public static string companyName;

        public stock() : base("STOCK", "stock", new[] { "PRODUCT", "RATE", "QTY" }, "Enter The Product Name!!!")
        {
        }
    }
}
