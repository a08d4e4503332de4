namespace Hmi.Units.Component.FunctionKey
{
    /// <summary>
    /// 多功能键对话框的动作列表（按 ButtonState 的顺序）；名称是界面文字，经 LanguageHelper 翻译
    /// </summary>
    public enum Actions
    {
        按下,
        松开
    }
}
