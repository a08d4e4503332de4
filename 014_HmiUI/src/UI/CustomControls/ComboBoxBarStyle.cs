using System.Collections.Generic;
using System.IO;
using Hmi.BaseTool;

namespace Hmi.UI.UI.CustomControls
{
    /// <summary>
    /// The bar styles to choose from: the pictures in ImageFileFolder that match FileMatchString,
    /// each with its mask (FileMaskMatchString, "_DrawRect" added to the name), then "自定义".
    /// </summary>
    public class ComboBoxBarStyle : ImageComboBox
    {
        public static string ImageFileFolder { get; set; } = string.Empty;

        public static string FileMatchString { get; set; } = "*.svg";

        public static string FileMaskMatchString { get; set; } = "*_DrawRect.svg";

        /// <summary>Each picture's path with the path of its mask.</summary>
        public static Dictionary<string, string> ImageMaskPathList { get; private set; } = new Dictionary<string, string>();

        protected override Dictionary<string, string> MaskPaths => ImageMaskPathList;

        /// <summary>Reads the pictures and their masks from ImageFileFolder.</summary>
        public static void LoadMaskPath()
        {
            var list = new Dictionary<string, string>();
            string folder = ImageFileFolder.Replace('\\', Path.DirectorySeparatorChar);
            if (Directory.Exists(folder))
            {
                var masks = new HashSet<string>(Directory.GetFiles(folder, FileMaskMatchString));
                foreach (string file in Directory.GetFiles(folder, FileMatchString))
                {
                    if (masks.Contains(file))
                        continue;
                    string mask = Path.Combine(Path.GetDirectoryName(file), Path.GetFileNameWithoutExtension(file) + "_DrawRect" + Path.GetExtension(file));
                    list[file] = masks.Contains(mask) ? mask : string.Empty;
                }
            }
            ImageMaskPathList = list;
        }

        protected override void LoadItems()
        {
            LoadMaskPath();
            foreach (string path in ImageMaskPathList.Keys)
                Items.Add(path);
            Items.Add(LanguageHelper.Ins.GetValueFromText("自定义"));
        }
    }
}
