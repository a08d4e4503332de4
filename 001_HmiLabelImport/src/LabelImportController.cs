/*
 * Picks the label importer for a controller family from a LabelProductType and builds a new
 * instance on every call, so no two callers share importer state. Most values have a dedicated
 * Mitsubishi, Siemens, CodeSys or Peltaro importer. The two CodeSys values share one importer
 * type, and OmronEIP goes to the Omron NJ importer.
 */
using Hmi.LabelImport.Interface;
using Hmi.LabelImport.LabelImpl;

namespace Hmi.LabelImport
{
    /// <summary>
    /// Hands out the label importer for a controller family; NULL and unknown types get the
    /// default importer, which reads nothing.
    /// </summary>
    public static class LabelImportController
    {
        /// <summary>
        /// No path returns null, because the default case also constructs an importer.
        /// </summary>
        public static ILabelImport GetImport(LabelProductType type)
        {
            switch (type)
            {
                case LabelProductType.Mitsubishi_FX3U:
                    return new Mitsubishi_FX3USet();
                case LabelProductType.Mitsubishi_Q02H:
                    return new Mitsubishi_Q02HSet();
                case LabelProductType.Mitsubishi:
                    return new MitsubishiSet();
                case LabelProductType.Mitsubishi_Q:
                    return new Mitsubishi_QSet();
                case LabelProductType.Mitsubishi_FX5U:
                    return new Mitsubishi_FX5USet();
                case LabelProductType.Mitsubishi_SLMP:
                    return new Mitsubishi_SLMPSet();
                case LabelProductType.Siemens_S71200:
                    return new Siemens_S71200Set();
                case LabelProductType.Siemens_S7300_ETH:
                    return new Siemens_S7300_ETHSet();
                case LabelProductType.CodeSys_XS3:
                // CodesysEipCip falls through to the CodeSys_XS3 case, so both values get a
                // CodeSys_XS3Set.
                case LabelProductType.CodesysEipCip:
                    return new CodeSys_XS3Set();
                // OmronEIP pairs with OmronNJSet, whose ProtocolName is the same "OmronEIP" text
                // held in GlobalConst.
                case LabelProductType.OmronEIP:
                    return new OmronNJSet();
                case LabelProductType.Peltaro_XD_RTU_POU:
                    return new Peltaro_XD_RTU_POUSet();
                case LabelProductType.Peltaro_XD_TCP_POU:
                    return new Peltaro_XD_TCP_POUSet();
                case LabelProductType.Peltaro_XD:
                    return new Peltaro_XDSet();
                case LabelProductType.Peltaro_XD_ModbusTCP:
                    return new Peltaro_XD_ModbusTCPSet();
                // Any value with no case above lands here and gets a BaseImpl.
                default:
                    return new BaseImpl();
            }
        }
    }
}
