/*
 * Callbacks a window receives when a project is loaded or unloaded; PrjHandler calls them.
 */
namespace Hmi.Core.UI.Win
{
    public interface IBaseWin
    {
        void OnProjectLoaded(object prj);
        void OnProjectUnLoaded();
    }
}
