namespace Hmi.BaseTool.Extend
{
    /// <summary>
    /// Order of the bytes of a multi-byte value, A being the most significant byte.
    /// </summary>
    public enum ByteOrderFormat
    {
        /// <summary>A B C D: high byte first.</summary>
        BigEndianABCD,
        /// <summary>C D A B: high byte first in each word, low word first.</summary>
        BigEndianCDAB,
        /// <summary>B A D C: low byte first in each word, high word first.</summary>
        LittleEndianBADC,
        /// <summary>D C B A: low byte first.</summary>
        LittleEndianDCBA
    }
}
