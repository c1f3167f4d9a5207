using System.Windows.Forms;

namespace SyreMex
{
    public class Employeeinfo : Form
    {
    }
}
