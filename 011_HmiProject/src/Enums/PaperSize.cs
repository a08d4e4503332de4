/*
 * Paper sizes numbered implicitly in declaration order.
 */
namespace Hmi.Project.Enums
{
    //纸张大小
    public enum PaperSize
    {
        A0,
        A1,
        A2,
        A3,
        A4,
        A5,
        A6,
        A7,
        A8,
        A9,
        A10,
        /// <summary>
        /// B0 is 11 because A0 to A10 take 0 to 10.
        /// </summary>
        B0,
        B1,
        B2,
        B3,
        B4,
        B5,
        B6,
        B7,
        B8,
        B9,
        B10,
    }
}
