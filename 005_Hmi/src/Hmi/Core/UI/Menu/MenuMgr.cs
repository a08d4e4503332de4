/*
 * Switches menu items, the status-bar buttons and the control tool window between states as the
 * platform starts, projects open and close, and workspaces open and close. Menus are registered
 * under dotted paths in one static MenuTree. MenuState applies a state to every menu at a path and
 * below it. A static flag records whether the project menus are in their editable state. The last
 * opened project's encryption flag is kept so that EnableMenuPrj can reapply the same open state
 * later.
 */
using System.Windows;
using WeifenLuo.WinFormsUI.Docking;
using System.Windows.Forms;
using Hmi.Core;
using Hmi.Frame.Comm;
using Hmi.OBVITEC.Tool;

namespace Hmi.Core.UI.Menu
{
    public class MenuMgr
    {
        static MenuTree menuTree;
        private static bool openPrjEncrypted;
        static MenuMgr()
        {
            menuTree = new MenuTree();
        }

        //设置菜单状态
        public static void MenuState(string path,bool enable)
        {
            // Reaches the node's own menus and all of its descendants, so "sys" covers every
            // registered menu; an unknown path does nothing.
            menuTree.EachIMenu(path, (menu) =>
            {
                menu.State(enable);
            });
        }

        /// <summary>
        /// True only after a non-encrypted project open; EnableMenuPrj reads it to decide whether
        /// to reapply the open state.
        /// </summary>
        private static bool MenuStripState { get; set; }      

        //平台初启动
        public static void MenuSysInit()
        {
            MenuState("sys", false);
            MenuStripState = false;
        }
              
        //打开工程
        public static void MenuPrjOpen(bool IsEncryptPrj = false)
        {
            openPrjEncrypted = IsEncryptPrj;
            // The calls run from broad to narrow because each one also sets every deeper path.
            // Turning "sys.prj" off disables run as well, then turning "sys.prj.run" on re-enables
            // only that subtree, leaving an encrypted project runnable but not editable.
            if(IsEncryptPrj)
            {
                MenuState("sys.prj", false);
                MenuState("sys.prj.Control", false);
                MenuState("sys.prj.sel", false);
                MenuState("sys.prj.mulsel", false);
                MenuState("sys.prj.paste", false);
                MenuState("sys.prj.font", false);
                MenuState("sys.prj.run", true);
                MenuState("sys.prj.originSize", false);
                MenuState("sys.prj.ctrl", false);
                GlobalAction.Ins.EnableStateBarBtnState(false);
                SetToolBoxState(false);
                MenuStripState = false;
                return;
            }

            // Enabling "sys.prj" turns on its whole subtree, so the false calls that follow switch
            // selected subtrees back off; reordering them would change the result.
            MenuState("sys.prj", true);
            MenuState("sys.prj.Control", true);
            MenuState("sys.prj.sel", false);
            MenuState("sys.prj.mulsel", false);
            MenuState("sys.prj.paste", false);
            MenuState("sys.prj.font", false);
            MenuState("sys.prj.originSize", true);
            MenuState("sys.prj.ctrl", true);
            GlobalAction.Ins.EnableStateBarBtnState(true);
            SetToolBoxState(true);
            MenuStripState = true;
        }

        //关闭工程
        public static void MenuPrjClose()
        {
            MenuState("sys.prj", false);
            MenuState("sys.prj.info", false);
            MenuStripState = false;
            GlobalAction.Ins.EnableStateBarBtnState(false);
            SetToolBoxState(false);
        }

        /// <summary>
        /// 在无打开的工作区时中菜单状态
        /// </summary>
        public static  void CurDocCloseMenuState()
        {
            MenuState("sys.prj", true);
            MenuState("sys.prj.originSize", false);
            MenuState("sys.prj.sel", false);
            MenuState("sys.prj.mulsel", false);
            MenuState("sys.prj.paste", false);
            MenuState("sys.prj.redo", false);
            MenuState("sys.prj.undo", false);
            MenuState("sys.prj.font", false);
            MenuState("sys.prj.ctrl", false);
            MenuStripState = false;
            SetToolBoxState(false);
        }
        
        //增加菜单
        public static void Add(string path,IMenu menu)
        {
            if (menu == null || string.IsNullOrEmpty(path)) return;
            menuTree.AddNode(path,menu); 
        }        
            
        public static void SetToolBoxState(bool isedit)
        {
            // Looks the tool window up by its title on every call.
            BDockContent control = HMICore.Ins.Frame.IMainForm.FindToolWin("控件窗口");
            control.Enabled = isedit;
        }

        public static bool GetMenuState()
        {
            return MenuStripState;
        }

        /// <summary>
        /// 工作区关闭时不可点击项目菜单
        /// </summary>
        public static void DisableMenuPrj()
        {
            if (HMICore.Ins.CurWorkbech == null)
            {
                MenuMgr.CurDocCloseMenuState();
                //工作区关闭时也改正状态栏的按钮状态
                OBVITEC.Tool.GlobalAction.Ins.EnableStateBarBtnState(false);
                MenuMgr.MenuState("sys.prj.font", false);                
            }
        }

        /// <summary>
        /// 工作区打开时可点击项目菜单
        /// </summary>
        public static void EnableMenuPrj()
        {        
            // Skipped while the flag is true, so an already open state is not reapplied. After an
            // encrypted open the flag stays false, so each call repeats the encrypted open.
            if (!MenuMgr.GetMenuState())
            {
                MenuMgr.MenuPrjOpen(openPrjEncrypted);
            }
        }

        /// <summary>
        /// 是否开启信息菜单 (仅供主站启动使用)
        /// </summary>
        /// <param name="enable"></param>
        public static void SupportInformation(bool enable)
        {
            MenuMgr.MenuState("sys.prj.info", enable);
        }
    }
}
