namespace Hmi.UI.Locators
{
    /// <summary>
    /// 定位器工厂
    /// </summary>
    public static class LocatorFactory
    {
        /// <summary>
        /// Every locator here ignores its data argument, so the setting type alone decides which
        /// dialog opens.
        /// </summary>
        public static IGolobalSetLocator GetGolobalSetLocator(Core.Comm.BuildContent.GolobalSetType golobalSetType)
        {
            // Stays null for any setting type without a case, so callers must check the result
            // before using it.
            IGolobalSetLocator locator = null;

            switch (golobalSetType)
            {
                // Two setting types map to SystemSetLocator; each call returns a new instance, and
                // the locators hold no state.
                case Core.Comm.BuildContent.GolobalSetType.变量报警管理:
                    locator = new SystemSetLocator();
                    break;
                case Core.Comm.BuildContent.GolobalSetType.变量报警订制:
                    locator = new AlarmLoginLocator();
                    break;
                case Core.Comm.BuildContent.GolobalSetType.变量值操作记录:
                    locator = new OperationRecordLocator();
                    break;
                case Core.Comm.BuildContent.GolobalSetType.数据采样管理:
                    locator = new DataSimpleLocator();
                    break;
                case Core.Comm.BuildContent.GolobalSetType.高级功能使能:
                    locator = new AdvanceFunctionLocator();
                    break;
                case Core.Comm.BuildContent.GolobalSetType.变量值操作记录打印:
                    locator = new OperationRecordPrintLocator();
                    break;
                case Core.Comm.BuildContent.GolobalSetType.网络时间同步:
                    locator = new SystemSetLocator();
                    break;
            }
            return locator;
        }
    }
}
