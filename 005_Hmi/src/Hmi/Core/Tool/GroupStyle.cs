/*
 * Lists the styles a group can be drawn with: border, solid, none or title.
 */
namespace Hmi.Core.Tool
{
    public enum GroupStyle
    {
        Border,
        Solid,
        None,
        Title
    }
}
