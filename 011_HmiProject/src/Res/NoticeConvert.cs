using System.ComponentModel;

namespace Hmi.Project.Res
{
    /// <summary>
    /// 属性表中展开显示消息通知（NoticeRes）
    /// </summary>
    public class NoticeConvert : ExpandableObjectConverter
    {
    }
}
