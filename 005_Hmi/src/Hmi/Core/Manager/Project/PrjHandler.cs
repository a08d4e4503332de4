/*
 * Reacts to document and project events in the main frame. When the active document changes, it
 * pushes that document's shapes to the outline, refreshes the view, hides pages the project marks
 * as encrypted and reports the newly selected window. When a project opens or closes, it updates
 * the menu state and calls OnProjectLoaded or OnProjectUnLoaded on each window that implements
 * IBaseWin through EachWin.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Hmi.Core.UI.Menu;
using Hmi.Core.UI.Win;
using Hmi.Frame.Comm;
using Hmi.Project;
using Hmi.OBVITEC.Core.Shape;
using Hmi.OBVITEC.Tool;
using WeifenLuo.WinFormsUI.Docking;

namespace Hmi.Core.Manager.Project {
    public class PrjHandler {

        public void AddDocHandler(object sender, EventArgs e) {
            
        }

        public void DocChangeHandler(object sender, EventArgs e) {

            // With no current workbench, the outline is cleared with an empty title and shape
            // list, and the method returns before the dock-panel step.
            IWorkbench work = HMICore.Ins.CurWorkbech;
            if (work == null) {
                GlobalAction.Ins.AddOutLineDataSourceEvent(string.Empty, new List<BaseShape>());
                return;
            }

            // A workbench that is not a BDockContent skips the outline update but still reaches
            // the dock-panel step below.
            BDockContent doc = work as BDockContent;
            if (doc != null) {
                if (doc.ObvitecView == null || doc.ObvitecView.ObvitecCore == null) {
                    GlobalAction.Ins.AddOutLineDataSourceEvent(string.Empty, new List<BaseShape>());
                    return;
                }

                GlobalAction.Ins.AddOutLineDataSourceEvent(doc.Text, doc.ObvitecView.ObvitecCore.GetAllShapes());

                GlobalAction.Ins.BindOutLineOpreateTwoWayEvent();
                doc.ObvitecView.ObvitecCore.ScrlHlp.RefreshViewRect(doc.ObvitecView.ObvitecCore.ScrlHlp.Zoom);
                doc.ObvitecView.AsixInvalidate();

                var prj = HMICore.Ins.Project as HMIProject;
                // A page is hidden only when the project is an HMIProject, encryption is on and
                // this page's ObvitecId is in EncryptedPages; with IsEncrypt false, for example,
                // every page stays visible. Shape rectangles are updated only for visible pages.
                bool isShow = !(prj != null && prj.Setting.IsEncrypt && prj.Setting.EncryptedPages.Contains(doc.ObvitecView.ObvitecId));
                doc.Visible = isShow;
                if (doc.Visible) {
                    doc.ObvitecView.ObvitecCore.UpdateSShapeRect();
                }
            }

            // The selection change is reported only when the event comes from a DockPanel, using
            // the main form's CurActiveDoc and its CompareText.
            DockPanel panel = sender as DockPanel;
            if (panel != null) {
                var content = HMICore.Ins.Frame.IMainForm.CurActiveDoc; // the panel's ActiveDocument stays on the first page under Mono
                if (content != null) {
                    GlobalAction.Ins.SelectedWindowChanged(content.CompareText);
                }
            }
        }

        public void NewProjectOpenHandler(object sender,Hmi.Frame.AppEvents.ProjectEventArgs e) {
            ProjectOpenHandler(sender,e);
        }

        public void ProjectRefresh(bool isEncrypt, bool isInformation) {
            MenuMgr.MenuPrjOpen(isEncrypt);
            MenuMgr.SupportInformation(isInformation);
            // Status-bar buttons are enabled only for unencrypted projects; for encrypted ones,
            // their state is left as it was.
            if (!isEncrypt) {
                GlobalAction.Ins.EnableStateBarBtnState(true);
            }
        }

        /// <summary>
        /// Menus are refreshed before the windows are told about the loaded project.
        /// </summary>
        public void ProjectOpenHandler(object sender,Hmi.Frame.AppEvents.ProjectEventArgs e) {
            ProjectRefresh(e.IsEncryptPrj, e.IsInformation);
            HMICore.Ins.Frame.IMainForm.EachWin(win => {
                if (win is IBaseWin) {
                    (win as IBaseWin).OnProjectLoaded(e.Project);
                }
            });
        }
        
        public void ProjectCloseHandler(object sender, Hmi.Frame.AppEvents.ProjectEventArgs e) {
            MenuMgr.MenuPrjClose();
  
            HMICore.Ins.Frame.IMainForm.EachWin(win => {
                if (win is IBaseWin) {
                    (win as IBaseWin).OnProjectUnLoaded();
                }
            });
        }
    }
}
