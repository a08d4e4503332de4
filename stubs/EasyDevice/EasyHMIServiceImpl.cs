// Stand-in for the service of the simulator program Hmi.Main.exe, an outside program that can't
// be had: it keeps whether the simulator's main window is to be shown.
namespace EasyDevice.PumaHMI
{
    public class EasyHMIServiceImpl
    {
        public static bool Visible = true;

        public void ModifyVisible(bool visible)
        {
            Visible = visible;
        }
    }
}
