/*
 * Numeric display formats, each pinned to an explicit integer value from BCD through Float.
 */
namespace Hmi.UI
{
    /// <summary>
    /// 数值格式
    /// </summary>
    public enum Format
    {
        BCD = 0,
        Hex = 1,
        Signed = 2,
        Unsigned = 3,
        Float = 4,
    }
}
