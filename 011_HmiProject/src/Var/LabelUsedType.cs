namespace Hmi.Project.Var
{
    /// <summary>
    /// 变量使用的标签种类
    /// </summary>
    public enum LabelUsedType
    {
        NoUsedLabel = 0,
        None = NoUsedLabel,
        UsedUserLabel,
        UsedSystemLabel,
        UsedCodeSysLabel,
        OmronEIPLabel,
        UsedPouLabel,
    }
}
