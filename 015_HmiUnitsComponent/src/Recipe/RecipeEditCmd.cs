/*
 * Handles the recipe-edit menu click. It builds an 80×42 recipe edit control and hands it to the
 * current drawing surface to be placed with the mouse. It then adds the click to the toolbox's
 * recently used list.
 */
using System;
using System.Windows.Forms;
using Hmi.Frame.Comm;
using Hmi.UI;
using Hmi.OBVITEC.Core.Comm;
using Hmi.Core;

namespace Hmi.Units.Component.Recipe
{
    /// <summary>
    /// 菜单项："配方编辑" 命令实现类
    /// </summary>
    public class RecipeEditCmd : IMenuCommand
    {
        /// <summary>
        /// 菜单项点击事件
        /// </summary>
        public void MenuClick(object sender, EventArgs e)
        {
            RecipeEditControl cl = new RecipeEditControl(new System.Drawing.Size(80, 42));
            HMIApp.Ins.CurObvitec.ObvitecCore.DrawShape(cl, OBVITECInterfaceMethod.Mouse);
            Hmi.UI.Forms.MainWin.IWinToolBox toolbox = HMICore.Ins.Frame.IMainForm.GetWin<Hmi.UI.Forms.MainWin.IWinToolBox>("");
            toolbox.AddRecently(sender, e);
        }
    }
}
