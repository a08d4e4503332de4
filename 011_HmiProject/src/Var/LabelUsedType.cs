/*
 * Kinds of label a variable may use. The aliases share values: None, Port, NotSet and NotUse all
 * equal NoUsedLabel (0), and SysLabel equals UsedSystemLabel.
 */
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
        // 其它版本的名称：Port 为不用标签的设备地址，NotSet、NotUse 为未设置，SysLabel 为系统标签
        Port = NoUsedLabel,
        NotSet = NoUsedLabel,
        NotUse = NoUsedLabel,
        SysLabel = UsedSystemLabel,
    }
}
