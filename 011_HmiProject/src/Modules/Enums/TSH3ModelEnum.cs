namespace Hmi.Project.Modules.Enums
{
    /// <summary>
    /// TSH3 系列的型号（型号名中的 '-' 写作 '_'）；尚无已知型号
    /// </summary>
    public enum TSH3ModelEnum
    {
    }
}
