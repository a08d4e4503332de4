using Hmi.BaseTool.Images;
using Svg;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Collections;
using HmiConfig = Hmi.BaseTool.Config.IBaseConfig;
using System.Drawing.Imaging;

using System.Windows.Forms;

namespace Hmi.BaseTool.Res
{
    public class ResourceService : IResourceService, ISvgTool
    {
        private readonly string resPath;

        private Hashtable htIcons;

        private Dictionary<string, List<Bitmap>> picReses;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool InitialResources()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Bitmap GetIcon(string iconPath, int width, int height)
        {
            // The program's picture store loads it, or gives a blank of that size.
            return HMIService.Resource.GetIcon(iconPath, width, height);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Bitmap GetPic(string relativePath, int width, int height)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Bitmap GetPicByAbsPath(string absPath, int width, int height, bool aspectratio = false)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Bitmap GetPicBySvgBytes(byte[] bytes, int width, int height)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Bitmap GetPicByBmpBytes(byte[] bytes, int width = 0, int height = 0)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SvgDocument GetSvgDocument(string path, bool aspectratio = false)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SvgDocument GetSvgDocument(byte[] bytes, bool aspectratio = false)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FillLayerWithSingle(ref SvgDocument doc, string layerName, Color fillColor)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FillLayerWithGradient(ref SvgDocument doc, string layerName, int dir, Color start, Color end)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddGrid(ref SvgDocument doc, Color color)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddText(ref SvgDocument doc, string text, string name, float size, Color color)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Bitmap Draw(SvgDocument doc, int width, int height)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Bitmap Draw(SvgDocument doc, int width, int height, int angle)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Bitmap Draw(SvgDocument doc, int width, int height, bool isMatrix, int matrix)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private SvgGradientServer GetGradientServer(int dir, Color start, Color end)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Bitmap GetThumbnailImage(string imgPath, int width = -1, int height = -1)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadIcons(string iconPath)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadPic(string picPath, string parent)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Bitmap GetBmpBySvgPath(string path, int width, int height, bool aspectratio = false)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Bitmap GetBmpBySvgData(byte[] bytes, int width, int height, bool aspectratio = false)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GetLayers(string path, ref List<string> layerNames, ref List<Color[]> layerColors)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ResourceService()
        {
        }
    }

}
