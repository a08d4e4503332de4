using Hmi.BaseTool.Config;
using System.Collections;
using System.Drawing;
using System.Media;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using HmiConfig = Hmi.BaseTool.Config.IBaseConfig;

namespace Hmi.BaseTool.Res
{
    public class ResourceSvc : IResourceSvc
    {
        private string iconDir;

        private string picDir;

        private string picUserDir;

        private string macroInco;

        private Hashtable images;

        private Hashtable icons;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Bitmap GetPic(string name, int w = 0, int h = 0)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Bitmap GetUserPic(string name, int w = 0, int h = 0)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Bitmap GetMacroIcon(string name, int w = 0, int h = 0)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Bitmap GetIcon(string name, int w = 0, int h = 0)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Bitmap GetBitmap(string path, int w = 0, int h = 0)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Init()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitPath()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadResImages()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadDirImages()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddDirImage(string path)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadIcons()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadResStrings()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ResourceSvc()
        {
        }
    }

}
