using System.ComponentModel;

namespace Hmi.Project.Res
{
    /// <summary>
    /// 属性表中展开显示输入方式（InputMethod）
    /// </summary>
    public class KeyInputConvert : ExpandableObjectConverter
    {
    }
}
