using System.Windows.Forms;

namespace SyreMex
{
    public class DashBoard : Form
    {
    }
}
