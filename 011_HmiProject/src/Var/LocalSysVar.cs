/*
 * Holds one static PrjPointDevice built from a fixed name; every GetPrjPortPoint call returns that
 * same instance.
 */
namespace Hmi.Project.Var
{
    public class LocalSysVar
    {
        private static readonly string LocalSysVarName = "本地寄存器";
        private static PrjPointDevice localPoint = new PrjPointDevice(LocalSysVarName);
        public static PrjPointDevice GetPrjPortPoint()
        {
            return localPoint;
        }
    }
}
