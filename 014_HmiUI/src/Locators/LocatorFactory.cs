/*
 * Turns a global setting type into the locator that opens its screen; each locator builds a menu
 * command by name and clicks it. Callers get the locator here and then call GolobalSetLocate on
 * it.
 */
namespace Hmi.UI.Locators
{
    /// <summary>
    /// 定位器工厂
    /// </summary>
    public static class LocatorFactory
    {
        public static IGolobalSetLocator GetGolobalSetLocator(Core.Comm.BuildContent.GolobalSetType golobalSetType)
        {
            // Stays null for any enum value that no case matches, so callers must check the result
            // before calling GolobalSetLocate.
            IGolobalSetLocator locator = null;

            // Each call creates a new locator; nothing is cached between calls.
            switch (golobalSetType)
            {
                case Core.Comm.BuildContent.GolobalSetType.SystemSet:
                    locator = new SystemSetLocator();
                    break;
                case Core.Comm.BuildContent.GolobalSetType.AlarmLogin:
                    locator = new AlarmLoginLocator();
                    break;
                case Core.Comm.BuildContent.GolobalSetType.OperationRecord:
                    locator = new OperationRecordLocator();
                    break;
                case Core.Comm.BuildContent.GolobalSetType.DataSimple:
                    locator = new DataSimpleLocator();
                    break;
                case Core.Comm.BuildContent.GolobalSetType.AdvanceFunction:
                    locator = new AdvanceFunctionLocator();
                    break;
                case Core.Comm.BuildContent.GolobalSetType.OperationRecordPrint:
                    locator = new OperationRecordPrintLocator();
                    break;
                // TimeDateSet reuses SystemSetLocator, so it opens the same system settings
                // command as SystemSet.
                case Core.Comm.BuildContent.GolobalSetType.TimeDateSet:
                    locator = new SystemSetLocator();
                    break;
                // PrintSet is served by PrintSetLocatorL.
                case Core.Comm.BuildContent.GolobalSetType.PrintSet:
                    locator = new PrintSetLocatorL();
                    break;
            }
            return locator;
        }
    }
}
