namespace Hmi.Project.Modules.Enums
{
    /// <summary>
    /// 屏的系列，值为 hmi.db 中 hmi_series 的 id
    /// </summary>
    public enum SerialEnum
    {
        TS3 = 1,
        TS5 = 2,
        TS2 = 3,
        TSH3 = 4,
        PC = 5,
    }
}
