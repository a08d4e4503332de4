/*
 * Lists the kinds of control action a function key can carry out.
 */
namespace Hmi.Builder.Compile.SubBuilder
{
    /// <summary>
    /// 枚举：控制动作类型
    /// </summary>
    public enum FuncKeyElement
    {
        /// <summary>
        /// Values are implicit and count from zero in declaration order, so SetCoil is 0 and
        /// FuncDomain is 14. Inserting a member shifts every later value.
        /// </summary>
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
        PrintScreen,
        CallMacrEditRecipe,
        FuncDomain
    }
}
