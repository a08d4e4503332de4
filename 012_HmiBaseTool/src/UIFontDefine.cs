using System.Drawing;

namespace Hmi.BaseTool
{
    /// <summary>
    /// Fonts shared by the editor's controls.
    /// </summary>
    public static class UIFontDefine
    {
        public static Font BaseSmallStyle { get; } = new Font("微软雅黑", 9f);
    }
}
