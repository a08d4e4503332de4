namespace Hmi.Units.Component
{
    /// <summary>
    /// 地址与键盘的信息类型：Set 为 1（置位：位地址，ASCII 键盘），即 PartHelper.InitControlByVar 与 KeyBoardPanel 的类型 1
    /// </summary>
    public static class InfomationType
    {
        public const int Set = 1;
    }
}
