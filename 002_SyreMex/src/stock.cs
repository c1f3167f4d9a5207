using System.Windows.Forms;

namespace SyreMex
{
    public class stock : Form
    {
        public static string companyName;
    }
}
