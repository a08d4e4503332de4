namespace Hmi.Builder.Compile.Interface
{
    /// <summary>
    /// Which builder a BuildEventLog comes from
    /// </summary>
    public enum BuiderType
    {
        PrjBuilder,
        AppLogicBuilder
    }

}
