namespace SyreMex
{
    /// <summary>
    /// The employees who may log in, with their STOCK, REPORTS and DASHBOARD permissions.
    /// </summary>
    public class Employeeinfo : TableScreen
    {
        public Employeeinfo() : base("EMPLOYEE INFO", "employee", new[] { "Name", "address", "phone", "state", "password", "flagstock", "flagreport", "flagdashboard" }, "Enter The Employee Name!!!")
        {
        }
    }
}
