using System.Drawing;

namespace Hmi.BaseTool.Images
{
    /// <summary>
    /// Svg转换工具
    /// </summary>
    public interface ISvgTool
    {
        /// <summary>
        /// 获取Bmp图片对象
        /// </summary>
        /// <param name="path"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        Bitmap GetBmpBySvgPath(string path, int width, int height, bool aspectratio);
        /// <summary>
        /// 获取Bmp图片对象
        /// </summary>
        /// <param name="bytes"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        Bitmap GetBmpBySvgData(byte[] bytes, int width, int height, bool aspectratio);
    }
}
