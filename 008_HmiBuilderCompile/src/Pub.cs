namespace Hmi.Builder.Compile
{
    /// <summary>
    /// What CompileCaller.CallCompile shares: the PFW shell, its last compile reply and the
    /// number of points of each real-time trend map (NumMaps[i + 1] for map i).
    /// </summary>
    public static class Pub
    {
        public static PFWShellObject PFWShellObject = new PFWShellObject();

        public static string CompileMsg = "";

        public static int[] NumMaps = new int[64];
    }
}
