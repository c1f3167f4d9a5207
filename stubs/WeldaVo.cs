// Stand-in for the Windows service installer of the bundled database server (WeldaVo).
// Windows services do not exist here; the database server is started by stubs/services.sh.
namespace WeldaVo
{
    public class ServiceInstall_all
    {
        public void uninstall_service1()
        {
        }
    }
}
