namespace Hmi.LabelImport
{
    /// <summary>
    /// Protocol names the importers switch on.
    /// </summary>
    internal static class GlobalConst
    {
        public const string Omron_NJ_Protocol_Prex = "OmronEIP";
    }
}
