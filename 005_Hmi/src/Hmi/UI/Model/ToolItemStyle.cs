/*
 * Lists the kinds of tool strip items, from buttons and labels to combo boxes, progress bars and
 * track bars.
 */
namespace Hmi.UI.Model
{
    public enum ToolItemStyle
    {
        ToolStripButton,
        ToolStripLabel,
        ToolStripSplitButton,
        ToolStripDropDownButton,
        ToolStripSeparator,
        ToolStripComboBox,
        ToolStripProgressBar,
        ToolStripTrackBar
    }
}
