/*
 * Implicit values run from SetCoil = 0 to PrintScreen = 12 in declaration order, so inserting or
 * moving a member renumbers every member after it.
 */
namespace Hmi.Units.Component.FunctionKey
{
    /// <summary>
    /// 功能键和功能域可添加的功能；值即 BaseFuncRes.Func，名称即 BaseFuncRes.Name
    /// </summary>
    public enum Funcs
    {
        SetCoil,
        SetData,
        Arithmetic,
        SendData,
        SwitchScreen,
        OpenWin,
        CloseWin,
        ImportCSVdata,
        ExportCSVdata,
        UploadRecipe,
        DownloadRecipe,
        CallbackFunc,
        PrintScreen
    }
}
