/*
 * Numeric formats and sized digital types, numbered implicitly in order.
 */
namespace Hmi.Project.Enums
{
    public enum DigitalFmts
    {
        BCD,
        Hex,
        Signed,
        Unsigned,
        Float,
        Default,
    }

    /// <summary>
    /// Four widths per format: BCD 0-3, Hex 4-7, Signed 8-11, Unsigned 12-15.
    /// </summary>
    public enum DigitalTypes
    {
        BCD_8Bit,
        BCD_16Bit,
        BCD_32Bit,
        BCD_64Bit,

        Hex_8Bit,
        Hex_16Bit,
        Hex_32Bit,
        Hex_64Bit,

        Signed_8Bit,
        Signed_16Bit,
        Signed_32Bit,
        Signed_64Bit,

        Unsigned_8Bit,
        Unsigned_16Bit,
        Unsigned_32Bit,
        Unsigned_64Bit,

        /// <summary>
        /// Float_32Bit is 16; Default 18, ALL 19, String 20.
        /// </summary>
        Float_32Bit,
        Float_64Bit,
        Default,
        ALL,

        String,
    }
}
