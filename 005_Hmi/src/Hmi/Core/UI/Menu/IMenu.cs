/*
 * Describes a menu item by path and name, with State taking an enable flag.
 */
namespace Hmi.Core.UI.Menu
{
    public interface IMenu
    {
        string Path { get; set; }
        string Name { get; set; }
        void State(bool enable);
    }
}
