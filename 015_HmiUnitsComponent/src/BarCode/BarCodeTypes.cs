/*
 * Lists the one- and two-dimension barcode kinds; reordering members changes the type codes the
 * renderer receives.
 */
namespace Hmi.Units.Component.BarCode
{
    /// <summary>
    /// 一维码类型；序号即传给渲染库的类型代码
    /// </summary>
    public enum OneDimensionCodeType
    {
        Code128,
        Code39,
        EAN13,
    }

    /// <summary>
    /// 二维码类型；序号即传给渲染库的类型代码
    /// </summary>
    public enum TwoDimensionCodeType
    {
        QRCode,
        PDF417,
        DataMatrix,
    }
}
