using System.Windows.Forms;

namespace SyreMex
{
    // Screens that Menu and KOT1 give the shop name to; no button in this build opens them.
    public class SalesReturnN : Form
    {
        public static string companyName;
    }

    public class DamageN : Form
    {
        public static string companyName;
    }

    public class CreditDetails : Form
    {
        public static string companyName;
    }

    public class PreOrderForm : Form
    {
        public static string companyName;
    }

    public class Audit : Form
    {
        public static string companyName;
    }

    public class changepass : Form
    {
        public static string companyName;
    }
}
