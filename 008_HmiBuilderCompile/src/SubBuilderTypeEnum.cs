namespace Hmi.Builder.Compile
{
    /// <summary>
    /// Sub-builders that BuildHelper tells apart in its results
    /// </summary>
    public enum SubBuilderTypeEnum
    {
        FontBuilder
    }
}
