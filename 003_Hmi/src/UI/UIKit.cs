/*
 * A single shared instance that sets up the main window. LoadDockFrms adds the six tool windows
 * with their dock states. LoadMenu takes the menu bar and tool strips from newly built
 * MenuStripView and ToolStripView objects and hands them to the main form, and Ready runs these
 * two in that order. MainFormStartedHandler loads saved HMI info; when a NeedResolve marker file
 * exists under ProjectItems, it saves the dock layout and deletes that folder. Exceptions in the
 * start and close handlers are shown in a message box instead of propagating.
 */
using Hmi.BaseTool;
using Hmi.Frame.Comm;
using Hmi.Frame.Kit;
using Hmi.Project;
using Hmi.Tools;
using Hmi.Tools.Layout;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Hmi.UI;
using Hmi.Core.UI.Menu;

namespace Hmi.UI
{
    public class UIKit
    {
        #region 单实例
        private static UIKit ins_ = new UIKit();
        public static UIKit Ins
        {
            get
            {
                return ins_;
            }
        }
        #endregion 

        #region 基础编译软件
        private void AddFrm(BDockContent fm, DockState dockState)
        {
            // The cast goes by numeric value, so this DockState enum must keep the same member
            // values as the docking library's DockState.
            fm.ShowHint = (WeifenLuo.WinFormsUI.Docking.DockState)dockState;
            Core.HMICore.Ins.Frame.IMainForm.AddWindow(fm);
        }

        /// <summary>
        /// hmi启动后
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void MainFormStartedHandler(object sender, EventArgs e)
        {
            try
            {
                HandleTemp();
            }
            catch (Exception ex)
            {
                MessageBox.Show(Program.GetExceptionMsg(ex, ex.ToString()), LanguageHelper.Ins.GetValueFromText("软件出错"));
            }
        }

        private void HandleTemp()
        {
            var filePath = Path.Combine(Application.StartupPath, @"HmiConfig\HmiInfo.hmb");

            if (File.Exists(filePath))
            {
                new HmiInfoBase().Unserialize();
            }
            // The marker is deleted inside the check, before the layout is saved and the folder
            // removed. If either of those steps throws, the clean-up is not tried again on the
            // next start.
            if (CheckIsNeedSoloveTemp())
            {
                CloseProject();
                var dir = Path.Combine(Application.StartupPath, @"ProjectItems");

                if (Directory.Exists(dir))
                {
                    FileHelper.DeleteDirectory(dir);
                }
            }
            // Set last, so an exception in an earlier step leaves the user name unset.
            HMIService.UserName = "user";
        }
        private bool CheckIsNeedSoloveTemp()
        {
            var fn = Path.Combine(Application.StartupPath, @"ProjectItems\NeedResolve");

            if (File.Exists(fn))
            {
                File.Delete(fn);

                return true;
            }

            return false;
        }
        /// <summary>
        /// 软件关闭前
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void MainFormClosedHandler(object sender, EventArgs e)
        {
           
            try
            {
                InfomationClose();

                HandleTempClose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(Program.GetExceptionMsg(ex, ex.ToString()));
            }
        }

        private void InfomationClose()
        {
        }

        private void HandleTempClose()
        {
        }

        private void CloseProject()
        {
            new DockLayout().SaveLayout();
        }

        /// <summary>
        /// 登录并不首先加载
        /// 加载页面
        /// </summary>
        public void LoadDockFrms()
        {
            // Each tool window is named by its Chinese title, which the View menu and the
            // default layout look it up by; the title shown is its translation.
            AddTool(new Window.ProjectWindowFrm(), "工程树", DockState.DockLeft);
            AddTool(new Window.ToolBox(), "控件窗口", DockState.DockLeft);
            AddTool(new Window.AddressFrm(), "地址预览", DockState.DockRight);
            AddTool(new Forms.MainWin.OutLine.OutLineFrm(), "大纲", DockState.DockRight);
            AddTool(new Window.PropertyFrm(), "属性", DockState.DockRight);
            AddTool(new Window.OutputFrm(), "输出窗口", DockState.DockBottom);
        }

        private void AddTool(BDockContent fm, string name, DockState dockState)
        {
            // A DockForm attribute on the window's class names the state it opens in.
            var dockForm = (DockFormAttribute)Attribute.GetCustomAttribute(fm.GetType(), typeof(DockFormAttribute));
            fm.Name = name;
            fm.Text = LanguageHelper.Ins.GetValueFromText(name);
            // The attribute's dock state wins over the one passed in; a class without the
            // attribute uses dockState.
            AddFrm(fm, dockForm?.DockStateMode ?? dockState);
        }

        /// <summary>
        /// 创建菜单栏
        /// </summary>
        private MenuStripEx GetMenuStrip()
        {
            // The view is built only to obtain its menu strip.
            var view = new MenuStripView();

            return view.GetMenuStrip();
        }

        private List<ToolStrip> GetToolStrip()
        {
            var view = new ToolStripView();

            return view.GetToolStrip();
        }

        /// <summary>
        /// 登录之后加载菜单
        /// </summary>
        public void LoadMenu()
        {

            var menu = GetMenuStrip();

            if (menu != null)
            {
                ProjectHelper.Ins.FormMain.MenuStrip = menu;
                // Frame.Kit.UIKit is a separate class with the same name, qualified to keep it
                // apart from this one.
                Frame.Kit.UIKit.MenuStrip = menu;
            }

            // ToolStripView.GetToolStrip always returns a list, so the main form always receives
            // one.
            Frame.Kit.UIKit.ToolStrip = GetToolStrip();
            if (Frame.Kit.UIKit.ToolStrip != null)
            {
                ProjectHelper.Ins.FormMain.ToolStrip = Frame.Kit.UIKit.ToolStrip;
            }
        }

        /// <summary>
        /// 其他准备工作
        /// </summary>
        public void Ready()
        {
            // Menus load before the tool windows.
            LoadMenu();
            LoadDockFrms();
        }
        #endregion
    }
}
