using Hmi.Core.UI.Menu;
using Hmi.Core.UI.Win;
using Hmi.Frame.Comm;
using Hmi.OBVITEC.Core.Comm;
using Hmi.OBVITEC.Core.Shape;
using Hmi.OBVITEC.View;
using Hmi.Project.Control;
using Hmi.Project.Units;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Hmi.UI.MainWin
{
    /// <summary>
    /// 页面文档窗口：主窗口DockPanel中的一页，内含该页的画布ObvitecView
    /// </summary>
    public class WorkbenchFrm : BDocWindow, IWorkbench
    {
        /// <summary>
        /// 页面画布
        /// </summary>
        public ObvitecView OBVITEC
        {
            get { return ObvitecView; }
        }

        public WorkbenchFrm(int winId)
        {
            WinId = winId;
            ObvitecView = new ObvitecView { Dock = DockStyle.Fill, ObvitecId = winId };
            Controls.Add(ObvitecView);
            ObvitecView.Load += (sender, e) => ObvitecView.ObvitecCore.ObvitecEvent.MenuEnableEvent = MenuEnable;
            // 组态视图的工具栏(对齐、大小、层次、镜像、排列)跟随显示中的页面
            VisibleChanged += (sender, e) => { if (Visible) Controls.AddRange(MenuParser.Ins.WorkBetchtoolStrip.ToArray()); };
        }

        /// <summary>
        /// 选中变化后，编辑菜单按选中的个数和剪贴板可用
        /// </summary>
        private void MenuEnable(List<BaseShape> shapes)
        {
            MenuMgr.MenuState("sys.prj.sel", shapes.Count > 0);
            MenuMgr.MenuState("sys.prj.mulsel", shapes.Count > 1);
            MenuMgr.MenuState("sys.prj.paste", OBVITEC.ObvitecCore.CanPasteFromClipboard());
        }

        /// <summary>
        /// 顶层或底层画面的图元
        /// </summary>
        public XList<BaseShape> GetWinShapes(int winId, HMIWindow win)
        {
            return ProjectControl.Instance.ProjectPagesControl.GetWindowByNo(winId)?.XShapes;
        }

        /// <summary>
        /// 把页面的画布配置和图元(连同顶层、底层画面的图元)装入画布
        /// </summary>
        public void SetUnitsData(HMIWindow win)
        {
            if (win.pageConfig?.cfg != null)
            {
                OBVITEC.ObvitecCore.SetConfig(win.pageConfig.cfg);
            }
            XList<BaseShape> topShapes = win.Tempelement.TopWinId != 0 ? GetWinShapes(win.Tempelement.TopWinId, win) : null;
            XList<BaseShape> bottomShapes = win.Tempelement.BottomWinId != 0 ? GetWinShapes(win.Tempelement.BottomWinId, win) : null;
            OBVITEC.ObvitecCore.SetAllShapes(win.XShapes, topShapes, bottomShapes);
            OBVITEC.ObvitecCore.InvalidateAllShapes();
        }

        public object Content()
        {
            return ObvitecView;
        }

        public void OnClose()
        {
            ObvitecView.DisposeResources();
        }

        public void OnOpen()
        {
        }

        public void OnLostFocus()
        {
        }

        public void OnFocus()
        {
            ObvitecView.ObvitecCore.InvalidateAllShapes();
        }

        public void OnProjectLoaded(object prj)
        {
        }

        public void OnProjectUnLoaded()
        {
        }
    }
}
