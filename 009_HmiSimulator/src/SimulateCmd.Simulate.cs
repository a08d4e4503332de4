using Hmi.Tool.Service;

namespace Hmi.Simulator
{
    public partial class SimulateCmd
    {
        /// <summary>
        /// Runs the compiled project: mode "2" starts the platform program alone (offline), any
        /// other mode both simulator programs. The databases are copied first with DBClearForm's
        /// defaults (recipe kept, no instalment).
        /// </summary>
        public static void Simulate(string mode)
        {
            SimulateManager manager = SimulateManager.GetInstance();
            manager.CopyToRun(false, false);
            if (mode == "2")
                manager.StartOffLineSimulator(PathService.PrjPath);
            else
                manager.StartSimulator(PathService.PrjPath);
        }
    }
}
