namespace Hmi.UI.Forms.LabelStringForms
{
    /// <summary>
    /// 多状态控件：标签字符串改变后更新各状态的资源
    /// </summary>
    public interface IStatusResHandler
    {
        void UpdateRes(string labelName);
    }
}
