namespace Hmi.UI.Locators
{
    /// <summary>
    /// Opens the global setting that a compile message points at (LocatorFactory picks one per
    /// GolobalSetType).
    /// </summary>
    public interface IGolobalSetLocator
    {
        void GolobalSetLocate(object data);
    }
}
