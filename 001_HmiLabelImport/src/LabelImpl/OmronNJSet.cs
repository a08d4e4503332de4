namespace Hmi.LabelImport.LabelImpl
{
    /// <summary>
    /// The Omron NJ tag export: OmronEIPSet with the protocol name its header check expects.
    /// </summary>
    internal class OmronNJSet : OmronEIPSet
    {
        protected override string ProtocolName { get { return GlobalConst.Omron_NJ_Protocol_Prex; } }
    }
}
