/*
 * Hands out bitmaps from four folders under Resources beside the program, or from any path, and
 * keeps every bitmap it makes. Each getter goes through Load, which first calls Init when the
 * caches are missing, so paths and tables are ready on first use. Icons and macro icons share one
 * cache, and pictures, user pictures and plain paths share the other. A repeated request returns
 * the same Bitmap instance, so callers share it.
 */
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

        /// <summary>
        /// Cache for pictures, user pictures and GetBitmap, keyed by folder, name and size; created
        /// by Init.
        /// </summary>
        private Hashtable images;

        /// <summary>
        /// Cache for icons and macro icons, keyed the same way as images.
        /// </summary>
        private Hashtable icons;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Bitmap GetPic(string name, int w = 0, int h = 0)
        {
            return Load(false, () => picDir, name, w, h);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Bitmap GetUserPic(string name, int w = 0, int h = 0)
        {
            return Load(false, () => picUserDir, name, w, h);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Bitmap GetMacroIcon(string name, int w = 0, int h = 0)
        {
            return Load(true, () => macroInco, name, w, h);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Bitmap GetIcon(string name, int w = 0, int h = 0)
        {
            return Load(true, () => iconDir, name, w, h);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Bitmap GetBitmap(string path, int w = 0, int h = 0)
        {
            // With an empty folder, Path.Combine leaves path as given, so it may be absolute or
            // relative to the working directory.
            return Load(false, () => string.Empty, path, w, h);
        }

        /// <summary>
        /// Calling Init again makes new, empty tables. This drops every kept bitmap, and files
        /// added since then can be found.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Init()
        {
            InitPath();
            images = new Hashtable();
            icons = new Hashtable();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitPath()
        {
            var root = HMIEnv.Ins.AppRootDir;
            iconDir = System.IO.Path.Combine(root, "Resources", "Icons");
            picDir = System.IO.Path.Combine(root, "Resources", "Images");
            picUserDir = System.IO.Path.Combine(root, "Resources", "UserImages");
            macroInco = System.IO.Path.Combine(root, "Resources", "MacroIcons");
        }

        /// <summary>
        /// The picture named under dir, scaled to w×h when both are given, and kept for the next
        /// call. A name with no file gives a blank placeholder of that size (16×16 by default).
        /// </summary>
        private Bitmap Load(bool isIcon, System.Func<string> folder, string name, int w, int h)
        {
            // The first request of any kind sets up paths and caches.
            if (images == null) Init();
            var cache = isIcon ? icons : images;
            string dir = folder();
            // Each size is kept separately: the same file asked for at 0x0 and at 32x32 gives two
            // entries and two bitmaps.
            string key = dir + "|" + name + "|" + w + "x" + h;
            // A kept bitmap comes back as the same instance, so a caller must not dispose it;
            // later calls get it again.
            if (cache[key] is Bitmap cached) return cached;
            string path = string.IsNullOrEmpty(name) ? null : System.IO.Path.Combine(dir, name);
            Bitmap bitmap;
            if (path != null && System.IO.File.Exists(path))
            {
                // Image.FromFile keeps the file locked while the image lives. Copying into a new
                // Bitmap and disposing the original releases the lock.
                using (var image = Image.FromFile(path))
                    bitmap = w > 0 && h > 0 ? new Bitmap(image, w, h) : new Bitmap(image);
            }
            else
            {
                // The blank placeholder is kept too, so a file added later stays unseen until Init
                // runs again.
                bitmap = new Bitmap(w > 0 ? w : 16, h > 0 ? h : 16);
            }
            cache[key] = bitmap;
            return bitmap;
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
