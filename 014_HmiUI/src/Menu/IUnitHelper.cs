namespace Hmi.UI.Menu
{
    /// <summary>
    /// Marks a plug-in module's start-up class: MenuCollect creates one of each it finds in a
    /// module assembly named by UnitsConvert.xml, so the module can set itself up.
    /// </summary>
    public interface IUnitHelper
    {
    }
}
