/*
 * Brings the editor to a project item. LocationShape finds a screen by id, opens it or reuses its
 * open workbench document, and makes it the current document. It then registers batch copy,
 * updates the title, selects the named shape and can open that shape's configuration dialog.
 * LocationSystemSet hands the work to a locator chosen by LocatorFactory. LocateMacro opens a
 * modal dialog for a named macro.
 */
using Hmi.Core;
using Hmi.Project;
using Hmi.Project.Control;
using Hmi.OBVITEC.Core.Shape;
using Hmi.Core.Comm.BuildContent;
using Hmi.UI.Forms.General;
using Hmi.UI.Locators;
using Hmi.UI.MainWin;
using System.Collections.Generic;
using Hmi.Project.Units;
using Hmi.UI.Forms.Macros;
using Hmi.UI.Window;

namespace Hmi.UI
{
    /// <summary>
    /// 控制定位
    /// </summary>
    public sealed class LocationHelper
    {
        /// <summary>
        /// 定位画面内的控件
        /// </summary>
        /// <param name="winno">画面ID</param>
        /// <param name="ctrlname">控件名称</param>
        /// <param name="openConfigWindow">是否打开配置窗口</param>
        public void LocationShape(int winno, string ctrlname, bool openConfigWindow = false)
        {
            //找到所有监控具体画面
            List<HMIWindow> all = new List<HMIWindow>();
            // The page groups are flattened into one list so a single Find can search every
            // screen. The first screen with a matching WinId wins.
            var pageGroups = ProjectControl.Instance.ProjectPagesControl.GetAllPages();
            foreach (var item in pageGroups)
            {
                foreach (var i in item.Values)
                {
                    all.Add(i);
                }
            }

            HMIWindow win = all.Find(t => t.WinId == winno);

            if (win != null)
            {
                // Open documents are looked up by the screen's name. A screen that is not open yet
                // gets a new workbench.
                WorkbenchFrm frm = UIHelper.Ins.Frame.IMainForm.FindDoc(win.WinName) as WorkbenchFrm;
                if (frm == null)//如果没有创建则创建画面
                {
                    frm = CreateNewWorkbench(win);
                }
                UIHelper.Ins.Frame.IMainForm.SelCurDoc(frm);
                //加载过则自动注册批量复制事件
                Forms.General.BatchCopyForm.BotchCopyManager.Ins.RegisterBatchCopyEvent(frm.OBVITEC);
                UIHelper.Ins.Frame.IMainForm.SetAppTitle(UIHelper.Ins.Project.Info.PrjName + " - " + win.WinName);

                List<BaseShape> shs = win.shapes;
                // Only the first shape with that CtrlName is used. If there is no match, the
                // screen stays open and current with nothing selected.
                BaseShape sh = shs.Find(t => t.CtrlName == ctrlname);
                if (sh != null)
                {
                    frm.OBVITEC.ObvitecCore.SelectCtrlByVarInfo(sh);//选中控件
                    if (openConfigWindow)
                    {
                        sh.OnDoubleClick();//打开配置窗口
                    }
                }

                // If no screen has the id, the method does nothing at all.
                return;
            }
        }

        private WorkbenchFrm CreateNewWorkbench(HMIWindow win)
        {
            WorkbenchFrm w = new WorkbenchFrm(win.WinId);
            w.Text = win.WinName;
            // The new document is added to the main form and activated, then filled with the
            // screen's units.
            UIHelper.Ins.Frame.IMainForm.AddDoc(w, true);
            w.SetUnitsData(win);
          
            return w;
        }
        /// <summary>
        /// 系统设置
        /// </summary>
        /// <param name="golobalSetType"></param>
        public void LocationSystemSet(GolobalSetType golobalSetType)
        {
           
           // The factory may return null for a setting type. In that case nothing is opened.
           IGolobalSetLocator locator = LocatorFactory.GetGolobalSetLocator(golobalSetType);
            if (locator != null)
            {
                locator.GolobalSetLocate(null);
            }
        }

        /// <summary>
        /// 宏定位
        /// </summary>
        /// <param name="macroName">宏名称</param>
        public void LocateMacro(string macroName)
        {
            // Unknown macro names are ignored and no dialog is shown.
            if (UIHelper.Ins.Project.Macros.GetMacros().ContainsKey(macroName))
            {
                PrjMacro mcAttr = UIHelper.Ins.Project.Macros.GetMacros()[macroName];
                FunctionBlockForm form = new FunctionBlockForm(mcAttr);
                ProjectWindowFrm winPanel = HMICore.Ins.Frame.IMainForm.GetWin<ProjectWindowFrm>(ProjectConst.WINDOW_PROJECT);
                // ShowDialog blocks until the user closes the macro form.
                form.ShowDialog();
            }
        }
    }
}
