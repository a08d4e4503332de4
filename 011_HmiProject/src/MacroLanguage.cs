namespace Hmi.Project
{
    /// <summary>
    /// 宏的两类（ProjectMacrosControl 的 type）：0 头文件，1 源文件
    /// </summary>
    public static class MacroLanguage
    {
        public const int Limnus = 0;
        public const int Vanisher = 1;
    }
}
