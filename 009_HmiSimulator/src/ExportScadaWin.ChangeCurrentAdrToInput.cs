namespace Hmi.Simulator
{
    public partial class ExportScadaWin
    {
        /// <summary>
        /// Called for each driver folder copied into the runtime folder. Nothing in the code shows
        /// what it changes in the driver's files, so it leaves them as copied.
        /// </summary>
        private void ChangeCurrentAdrToInput(string driverFolder)
        {
        }
    }
}
