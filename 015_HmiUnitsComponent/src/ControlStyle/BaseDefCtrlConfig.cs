/*
 * Holds the base defaults read from a Default node: the name prefix, the size and the per-page
 * maximum. Parse always starts from Clear, so attributes missing from the node fall back to
 * defaults instead of keeping earlier values. UnitDefCtrlConfig overrides both methods.
 */
using System.Drawing;
using System.Xml;

namespace Hmi.Units.ControlStyle
{
    /// <summary>
    /// 控件的默认设计时配置，由 UnitsConvert.xml 的 /Root/SysConfig/Units/Default 节点填充：
    /// prefix（控件名前缀）、width、height、maximum（每页最多个数，-1 不限）
    /// </summary>
    public class BaseDefCtrlConfig
    {
        public string Prefix = string.Empty;

        public Size Size = Size.Empty;

        protected int maximum = -1;

        public virtual void Parse(XmlNode node)
        {
            // Clear is virtual, so a subclass's override also runs here before any attribute is
            // read.
            Clear();
            if (node.Attributes["prefix"] != null)
                Prefix = node.Attributes["prefix"].Value;
            int width = 0, height = 0;
            if (node.Attributes["width"] != null)
                int.TryParse(node.Attributes["width"].Value, out width);
            if (node.Attributes["height"] != null)
                int.TryParse(node.Attributes["height"].Value, out height);
            Size = new Size(width, height);
            // A failed parse would leave 0, so it is reset to -1, meaning no limit: "10" gives 10,
            // "abc" gives -1, and no attribute keeps -1.
            if (node.Attributes["maximum"] != null && !int.TryParse(node.Attributes["maximum"].Value, out maximum))
                maximum = -1;
        }

        public virtual void Clear()
        {
            Prefix = string.Empty;
            Size = Size.Empty;
            maximum = -1;
        }

        public int GetMaximum()
        {
            return maximum;
        }
    }
}
