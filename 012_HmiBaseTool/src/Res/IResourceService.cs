using Svg;
using System.Collections.Generic;
using System.Drawing;

namespace Hmi.BaseTool.Res
{
    /// <summary>
    /// 资源服务
    /// </summary>
    [HMIServiceAttribute("ResourceService", DefaultImplementation = typeof(ResourceService))]
    public interface IResourceService
    {
        /// <summary>
        /// Loads the resource set and reports whether loading succeeded. Call it before the other
        /// members.
        /// </summary>
        bool InitialResources();
        /// <summary>
        /// A width or height of 0 is the default and leaves the choice of size to the
        /// implementation.
        /// </summary>
        Bitmap GetIcon(string iconPath, int width = 0, int height = 0);
        Bitmap GetPic(string relativePath, int width = 0, int height = 0);
        /// <summary>
        /// Unlike GetPic, this takes an absolute path and requires an explicit width and height.
        /// aspectratio defaults to false.
        /// </summary>
        Bitmap GetPicByAbsPath(string absPath, int width, int height, bool aspectratio = false);
        /// <summary>
        /// 获取SVG图片对象
        /// </summary>
        Bitmap GetPicBySvgBytes(byte[] bytes, int width, int height);
        /// <summary>
        /// 获取普通图片对象
        /// </summary>
        Bitmap GetPicByBmpBytes(byte[] bytes, int width, int height);
        /// <summary>
        /// Both overloads produce a document that can be edited before it is rasterised with Draw.
        /// </summary>
        SvgDocument GetSvgDocument(string path, bool aspectratio = false);
        SvgDocument GetSvgDocument(byte[] bytes, bool aspectratio = false);

        /// <summary>
        /// The document is passed by ref, so the implementation may replace the caller's instance.
        /// Re-read doc after the call.
        /// </summary>
        void FillLayerWithSingle(ref SvgDocument doc, string layerName, System.Drawing.Color fillColor);
        /// <summary>
        /// dir selects the gradient direction as an integer code.
        /// </summary>
        void FillLayerWithGradient(ref SvgDocument doc, string layerName, int dir, System.Drawing.Color start, System.Drawing.Color end);
        void AddGrid(ref SvgDocument doc, System.Drawing.Color color);
        void AddText(ref SvgDocument doc, string text, string name, float size, System.Drawing.Color color);
        /// <summary>
        /// Rasterises the document at the given pixel size. The second overload also takes a
        /// rotation angle.
        /// </summary>
        Bitmap Draw(SvgDocument doc, int width, int height);
        Bitmap Draw(SvgDocument doc, int width, int height, int angle);

        /// <summary>
        /// 获取源文件的分图层信息
        /// </summary>
        /// <param name="path"></param>
        /// <param name="layerNames"></param>
        /// <param name="layerColors"></param>
        void GetLayers(string path, ref List<string> layerNames, ref List<Color[]> layerColors);
    }

    /// <summary>
    /// Resource service for the gallery, icons, workspace images and macro icons. It is registered
    /// under its own service name and default implementation.
    /// </summary>
    [HMIServiceAttribute("ResourceSvc", DefaultImplementation = typeof(ResourceSvc))]
    public interface IResourceSvc
    {
        /// <summary>
        /// 初始化
        /// </summary>
        void Init();
        /// <summary>
        /// 获取图库内图片资源
        /// </summary>
        /// <param name="relativePath"></param>
        /// <param name="w"></param>
        /// <param name="h"></param>
        /// <returns></returns>
        Bitmap GetPic(string relativePath, int w = 0, int h = 0);
        /// <summary>
        /// 获取图库内图标资源
        /// </summary>
        /// <param name="relativePath"></param>
        /// <param name="w"></param>
        /// <param name="h"></param>
        /// <returns></returns>
        Bitmap GetIcon(string relativePath, int w = 0, int h = 0);
        /// <summary>
        /// 获取工作空间图片
        /// </summary>
        /// <param name="absPath"></param>
        /// <param name="w"></param>
        /// <param name="h"></param>
        /// <returns></returns>
        Bitmap GetUserPic(string absPath, int w = 0, int h = 0);
        /// <summary>
        /// 获取指定位图
        /// </summary>
        /// <param name="absPath"></param>
        /// <param name="w"></param>
        /// <param name="h"></param>
        /// <returns></returns>
        Bitmap GetBitmap(string absPath, int w = 0, int h = 0);
        /// <summary>
        /// 获取宏文件默认图标
        /// </summary>
        /// <param name="absPath"></param>
        /// <param name="w"></param>
        /// <param name="h"></param>
        /// <returns></returns>
        Bitmap GetMacroIcon(string absPath, int w = 0, int h = 0);
    }
}
