namespace Hmi.Builder.Compile
{
    /// <summary>
    /// How the screens are compiled for a publish
    /// </summary>
    public enum CompileOptimize
    {
        MultiThread
    }
}
