namespace Hmi.Builder.Compile.SubBuilder
{
    /// <summary>
    /// Takes the project's recipe files into the download.
    /// </summary>
    [SubBuilder(5)]
    public class RecipeBuilder : ResourceFileBuilder
    {
        public RecipeBuilder() : base("RecipeBuilder", "*.rcp") { }
    }
}
