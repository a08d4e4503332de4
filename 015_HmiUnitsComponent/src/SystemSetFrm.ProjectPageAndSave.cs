/*
 * This is the part of the system settings dialog that applies the settings. It copies project info
 * between the project and the dialog's text boxes, and it reads and writes the flag behind
 * chkDisConnClear. On OK, it checks the Unicode text choice and then writes every settings page
 * into the project in a fixed sequence. After that it redraws all shapes. Once that check passes,
 * the project is marked as edited even if a step throws. Errors are logged and rethrown. Helpers
 * fill the screen-protect page list and move shapes, either clamped toward a window's content area
 * or scaled by width and height ratios.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Hmi.UI.UI.CustomControls;
using Hmi.UI.Forms;
using Hmi.Core;
using Hmi.UI;
using Hmi.Project;
using Hmi.Project.Modules.Units.NewPrjModel;
using Hmi.Project.Control;
using Hmi.Project.Units;
using Hmi.OBVITEC;
using Hmi.BaseTool;
using Hmi.Project.Service;

namespace Hmi.Units.Component
{
    public partial class SystemSetFrm : HMIBaseForm
    {
        private void LoadPrjPage()
        {
            txtPrjName.Text = UIHelper.Ins.Project.Info.PrjName;
            txtPrjAuthor.Text = UIHelper.Ins.Project.Info.Author;
            txtNote.Text = UIHelper.Ins.Project.Info.Commit;
        }

        /// <summary>
        /// Only author and note are written back, so the project name box is display-only here.
        /// </summary>
        private void SetPrjPage()
        {
            UIHelper.Ins.Project.Info.Author = txtPrjAuthor.Text;
            UIHelper.Ins.Project.Info.Commit = txtNote.Text;
        }

        private void GetProjectExtendConfig()
        {
            chkDisConnClear.Checked = ProjectControl.Instance.ProjectExtendControl.GetDisConnClear();
        }

        private void SetProjectExtendConfig()
        {
            ProjectControl.Instance.ProjectExtendControl.SetDisConnClear(chkDisConnClear.Checked);
        }


        protected override void OnOk()
        {
            // When Unicode custom text is enabled but no bytes are set, a localized prompt is
            // shown. Setting DialogResult to None keeps the dialog open.
            if (chkUnicodeText.Checked && unicodeBytes == null)
            {
                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("请设置Unicode字体自定义文字"),
                    LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                DialogResult = DialogResult.None;
                return;
            }

            try
            {
                // This comparison runs before SetSystemConfig and GetScreenModels, so it still
                // sees the previously saved series model.
                if ((cmbModel.SelectedItem as HMIDesc).ScreenModel != UIHelper.Ins.Project.Setting.SelSeries.ScreenModel)
                    UIHelper.Ins.Project.ExtendConfig.IsChangeModel = true;

                GetUserPermits();
                SetParaProperty();
                SetViewProperty();
                SetRemoteProperty();
                GetClockProperty();
                SetSystemConfig();
                SetInteractionProperty();
                GetScreenModels();
                SetPrjPage();
                DeviceRelate();
                GetPrinterConfig();
                SetScannerConfig();
                SetProjectExtendConfig();

                // Every shape is redrawn so the applied settings show. This is skipped when CurObvitec
                // or ObvitecCore is null.
                HMIApp.Ins.CurObvitec?.ObvitecCore?.InvalidateAllShapes();
            }
            catch (Exception e)
            {
                // The full exception text is logged. A bare throw then rethrows it with its
                // original stack trace.
                LoggingService.Debug(e.ToString());
                throw;
            }
            finally
            {
                // This runs whether the try finished or threw, so even partly applied settings
                // mark the project as edited.
                ProjectControl.Instance.ProjectSettingControl.MarkEditPrj(true);
            }
        }


        private void SetSystemConfig()
        {
            HMIDesc desc = cmbModel.SelectedItem as HMIDesc;
            if (desc != null)
            {
                UIHelper.Ins.Frame.IMainForm.OtherInfoStatus(desc.ScreenModel);
            }


            // The start page ID comes from the first startWin entry whose name equals the combo
            // text.
            UIHelper.Ins.Project.Setting.HmiStartPageNo = startWin.Find(t => t.WinName == cmbStartPage.Text).WinId;
        }
        protected override void OnCancel()
        {
            base.OnCancel();
            Close();
        }

        private void LoadScrnProtectWin()
        {
            List<SortedList<int, HMIWindow>> pageList = ProjectControl.Instance.ProjectPagesControl.GetAllPages();
            foreach (SortedList<int, HMIWindow> pages in pageList)
            {
                for (int i = 0; i < pages.Keys.Count; i++)
                {
                    // Only pages with a type index of 0, 4 or 5 are offered as screen-protect
                    // pages. They are appended to scrnProtectWin in page order.
                    switch (PrjPageSvc.GetPageTypeIdx(pages.Values[i].WinId))
                    {
                        case 5:
                        case 4:
                        case 0:
                            scrnProtectWin.Add(pages.Values[i]);
                            break;
                    }
                }
            }

            // The combo entries follow scrnProtectWin's order, so a combo index maps to the same
            // window in the list.
            cmbScreenProtectPage.InitControl(scrnProtectWin.Select(hmi => hmi.WinName).ToList());
        }

        /// <summary>
        /// 调整图形到窗口内
        /// </summary>
        /// <param name="hmiwin">hmi窗口</param>
        private void AdjustShapePosition(OBVITEC.Core.Shape.BaseShape shape, HMIWindow hmiwin)
        {
            // Point is a struct, so posi is a copy, and the shape only moves through
            // ChangeShapePos below.
            Point posi = shape.Position;

            if (shape.Position.X < -hmiwin.pageConfig.cfg.CtxLocation.X)
            {
                posi.X = hmiwin.pageConfig.cfg.CtxLocation.X;
            }

            if (shape.Position.Y < -hmiwin.pageConfig.cfg.CtxLocation.Y)
            {
                posi.Y =  hmiwin.pageConfig.cfg.CtxLocation.Y;
            }

            if (shape.Position.X > hmiwin.pageConfig.cfg.CtxLocation.X + hmiwin.pageConfig.cfg.CtxWidth)
            {
                // Example: with CtxLocation.X 0, CtxWidth 800 and shape width 100, an X of 850
                // becomes 0 + 800 - 100 - 1 = 699.
                posi.X = hmiwin.pageConfig.cfg.CtxLocation.X + hmiwin.pageConfig.cfg.CtxWidth - shape.Rect.Width - 1;
            }
            if (shape.Position.Y > hmiwin.pageConfig.cfg.CtxLocation.Y + hmiwin.pageConfig.cfg.CtxHeight)
            {
                posi.Y = hmiwin.pageConfig.cfg.CtxLocation.Y + hmiwin.pageConfig.cfg.CtxHeight - shape.Rect.Height - 1;
            }

            HMIApp.Ins.CurObvitec.ObvitecCore.ChangeShapePos(shape, posi);
        }

        private void ExchangeShapePosition(OBVITEC.Core.Shape.BaseShape shape, HMIWindow hmiwin, float withRatio, float heightRatio)
        {
            // Each coordinate is scaled and rounded, and the size is left alone. For example, X
            // 300 with withRatio 1.25 becomes 375.
            Point newPosition = new Point((int)Math.Round(shape.Position.X * withRatio),
                    (int)Math.Round(shape.Position.Y * heightRatio));
            HMIApp.Ins.CurObvitec.ObvitecCore.ChangeShapePos(shape, newPosition);
        }

  protected override void Dispose(bool disposing)
{
 // components holds designer-created items and is disposed only on an explicit Dispose call, not
 // during finalization.
 if (disposing && (components != null))
 {
 	components.Dispose();
 }
 base.Dispose(disposing);
}
    }
}
