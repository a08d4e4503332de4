/*
 * Lists the PLC product families a label import can target; NULL comes first, so it is also the
 * enum's default value.
 */
namespace Hmi.LabelImport
{
    public enum LabelProductType
    {
        NULL,
        Mitsubishi_FX3U,
        Mitsubishi_Q02H,
        Mitsubishi,
        Mitsubishi_Q,
        Mitsubishi_FX5U,
        Mitsubishi_SLMP,
        Siemens_S71200,
        Siemens_S7300_ETH,
        CodeSys_XS3,
        OmronEIP,
        Peltaro_XD_RTU_POU,
        Peltaro_XD_TCP_POU,
        Peltaro_XD,
        Peltaro_XD_ModbusTCP,
        CodesysEipCip
    }
}
