namespace Hmi.UI.Forms.LabelStringForms
{
    /// <summary>
    /// 带字符资源的控件：编译时处理其字符资源
    /// </summary>
    public interface IStringResHandler
    {
        void CompileStringRes();
    }
}
