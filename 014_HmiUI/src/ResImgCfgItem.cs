using System.Drawing;
using Hmi.Project.Units.Resource;

namespace Hmi.UI
{
    /// <summary>A picture chosen for a part of a control in its dialog: its resource, the configuration it is drawn with, and the drawn image.</summary>
    public class ResImgCfgItem
    {
        public ResImgCfgItem(int index, ResIdRef res, ResImageConfig config, Image image)
        {
            Index = index;
            Res = res;
            Config = config;
            Image = image;
        }

        public int Index { get; }

        public ResIdRef Res { get; set; }

        public ResImageConfig Config { get; set; }

        public Image Image { get; set; }
    }
}
