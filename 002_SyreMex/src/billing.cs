using System.Windows.Forms;

namespace SyreMex
{
    public class billing : Form
    {
        public static string companyName;
        public static bool taxoption;
        public static int idp;
        public static int parcel11;
        public static string tableno1;
        public static int index1;
        public static string kotnos;
    }
}
