/*
 * Backs the device and display pages of the system settings dialog. The device page hosts an
 * embedded DeviceSelectPage form. DeviceRelate applies its choices, refreshes the main form's
 * device and IP status, and then UpdateRegAddr clamps variable counts, addresses and station
 * numbers to the current limits. The display page is set up by BindingScreenModels,
 * RegisterScreenEvents and LoadScreenModels, in that order, because each step relies on the fields
 * or handlers set by the one before. GetScreenModels then applies the chosen model, zoom and
 * direction, updates templates, removes devices the model cannot use and trims PFW ranges. These
 * methods share prjSet, screenModels, originDesc, _maxPfwNum, the PSW/PFW/PSB counts and
 * deviceSelPage.
 */
using Hmi.BaseTool;
using Hmi.Core;
using Hmi.Project;
using Hmi.Project.Control;
using Hmi.Project.Enums;
using Hmi.Project.Modules;
using Hmi.Project.Modules.Enums;
using Hmi.Project.Modules.Units.NewPrjModel;
using static Hmi.Project.ProjectPages;
using Hmi.Project.Units;
using Hmi.Project.Var;
using Hmi.UI;
using Hmi.UI.Forms;
using Hmi.UI.Forms.General.NewProject;
using Hmi.UI.Forms.General.NewProject.Prj;
using Hmi.UI.Forms.MainWin;
using Hmi.UI.MainWin;
using Hmi.UI.Service.Sqlite;
using Hmi.Units.Component.CharacterDisplay;
using Hmi.Units.Component.ChineseDisplay;
using Hmi.OBVITEC.Core.Shape;
using Hmi.OBVITEC.Core.UndoRedo;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Hmi.Units.Component
{
    public partial class SystemSetFrm : HMIBaseForm
    {

        private void DevicePageInit(HMIProject hMIProject)
        {
            // Clearing first means that calling this again replaces the embedded page instead of
            // stacking a second one.
            DevicePage.Controls.Clear();
            deviceSelPage = new DeviceSelectPage(hMIProject);
            deviceSelPage.SetStyle();
            // A Form can only be added to another control's Controls collection when TopLevel is
            // false; WinForms throws otherwise.
            deviceSelPage.TopLevel = false;
            deviceSelPage.FormBorderStyle = FormBorderStyle.None;
            deviceSelPage.Dock = DockStyle.Fill;
            DevicePage.Controls.Add(deviceSelPage);
            // An embedded form stays hidden until Show is called, even after it has been added to
            // the tab page.
            deviceSelPage.Show();
            deviceSelPage.Parent = DevicePage;
            // Mono's modal loop disables the window of every other open Form, this embedded page
            // too; switching it off and on once the dialog shows lets it take input again.
            Shown += (s, e) => { deviceSelPage.Enabled = false; deviceSelPage.Enabled = true; };
        }

        /// <summary>
        /// The order matters: OnOK commits the page's device settings before the register cache is
        /// rebuilt and before the main form and register addresses read the device list.
        /// </summary>
        private void DeviceRelate()
        {
            //管理配置让PLC设备设置生效
            deviceSelPage.OnOK();
            ProjectControl.Instance.ProjectDeviceControl.RefreshDevRegCache();
            // Devices with an empty CommName are left out, and the rest are grouped by port name.
            // For example, two devices on one port give a single key that lists both.
            var uses = UIHelper.Ins.Project.projectDevice.Devs.Values.Where(t => !string.IsNullOrEmpty(t.CommName)).GroupBy(dev => dev.CommName).ToDictionary(p => p.Key, p => p.ToList());
            var dic = uses.ToDictionary(t => t.Key, t => t.Value.Select(n => n.DevTypeCE).ToList());
            HMIApp.Ins.Core.Frame.IMainForm.PLCDevShown(dic);
            // The first argument is true when the HMI description has at least one non-empty
            // network port. The auto flag and IP address come from the current network parameters.
            HMIApp.Ins.Core.Frame.IMainForm.IPAddrShown(ProjectControl.Instance.ProjectSettingControl.GetDesc().HmiPortDesc.NetDesc.Values.ToList().Find(t => !t.IsEmpty) != null, ProjectControl.Instance.ProjectDeviceControl.GetNetParam().IsAuto, ProjectControl.Instance.ProjectDeviceControl.GetNetParam().IpAddr);

            // The register maximums are refreshed before UpdateRegAddr clamps variables against
            // them.
            UIHelper.Ins.UpdateRegMax();

            UpdateRegAddr();
        }

        /// <summary>
        /// 更新寄存器
        /// </summary>
        private void UpdateRegAddr()
        {
            // Maps a window number to the control names whose variable Count was shrunk. Each name
            // is stored once. After the loop, only these controls have their text trimmed.
            Dictionary<int, List<string>> winAndCtrlName = new Dictionary<int, List<string>>();
            // The OPC UA server node references are appended to the list returned here, so both
            // kinds of reference are checked by the same loop.
            var varList = ProjectControl.Instance.GetProjectDataVars();
            var figureScaleVarList = ProjectControl.Instance.GetOpcuaServerNodeVarRef();
            if (figureScaleVarList.Count > 0)
                varList.AddRange(figureScaleVarList);
            for (int i = 0; i < varList.Count; i++)
            {
                var varRef = varList[i];
                if (varRef == null || varRef.IsEmpty) continue;

                // Only references with DBId 0 and RegType 3 are checked against PFWMaxNumber;
                // every other reference skips straight to the station-number sync.
                if (varRef.VarInfo.DBId == 0 && varRef.VarInfo.RegType == 3)
                {
                    // Count is halved to get the element count. Example with PFWMaxNumber 100:
                    // Count 240 gives 120, which is over the limit. DataType 32 gives nums 8 and b
                    // = 100 / 8 = 12, so sourceCount becomes 96 and Count becomes 192.
                    int sourceCount = varRef.VarInfo.Count / 2;
                    if (sourceCount > ConstValueBase.PFWMaxNumber)
                    {
                        int dataType = varRef.VarInfo.DataType;
                        if (dataType > 32)
                            dataType = dataType / 32;
                        var nums = dataType / 4;
                        int b = ConstValueBase.PFWMaxNumber / nums;
                        // b is 0 when nums is larger than PFWMaxNumber. The variable is then
                        // reduced to a single Word, or to Words for types above String, with Count
                        // 2.
                        if (b == 0)
                        {
                            sourceCount = 1;
                            if (varRef.VarInfo.DataType > (short)VarDataTypes.String)
                                varRef.VarInfo.DataType = (short)VarDataTypes.Words;
                            else
                                varRef.VarInfo.DataType = (short)VarDataTypes.Word;
                            varRef.VarInfo.Count = 2;
                        }
                        else
                        {
                            sourceCount = b * nums;
                            varRef.VarInfo.Count = sourceCount * 2;
                        }
                        // Any variable that was shrunk is recorded once per window and control, so
                        // its display text can be cut to the new length later.
                        if (winAndCtrlName.ContainsKey(varRef.VarInfo.WinNo))
                        {
                            if (!winAndCtrlName[varRef.VarInfo.WinNo].Contains(varRef.VarInfo.CtrlName))
                                winAndCtrlName[varRef.VarInfo.WinNo].Add(varRef.VarInfo.CtrlName);
                        }
                        else
                        {
                            winAndCtrlName.Add(varRef.VarInfo.WinNo, new List<string>() { varRef.VarInfo.CtrlName });
                        }
                    }

                    // Caps the start address so that Addr plus sourceCount never passes
                    // PFWMaxNumber. In the example above, 100 - 96 gives a highest Addr of 4. This
                    // also runs for variables that were not shrunk.
                    int max = ConstValueBase.PFWMaxNumber - sourceCount;
                    if (varRef.VarInfo.Addr > max)
                    {
                        varRef.VarInfo.Addr = max;
                    }
                }

                // References tied to a device (DevId above 0) take the station number of that
                // device, so a station changed on the device page reaches every variable.
                if (varRef.VarInfo.DevId > 0)
                {
                    PrjDev prjDev = ProjectControl.Instance.ProjectDeviceControl.GetPrjPointById(varRef.VarInfo.DevId);
                    if (varRef.VarInfo.StaNo != prjDev.StaNo)
                        varRef.VarInfo.StaNo = prjDev.StaNo;
                }

                // The offset variable gets the same station-number sync as the main reference.
                if (varRef.VarInfo.OffsetDataVar != null && varRef.VarInfo.OffsetDataVar.DevId > 0)
                {
                    PrjDev prjDev = ProjectControl.Instance.ProjectDeviceControl.GetPrjPointById(varRef.VarInfo.OffsetDataVar.DevId);
                    if (varRef.VarInfo.OffsetDataVar.StaNo != prjDev.StaNo)
                        varRef.VarInfo.OffsetDataVar.StaNo = prjDev.StaNo;
                }

            }

            //针对中文显示超出部分的字符数裁剪
            if (winAndCtrlName.Count > 0)
            {
                foreach (var cn in winAndCtrlName)
                {
                    foreach (var wnd in cn.Value)
                    {
                        // A window and control name pair that no longer resolves to a shape is
                        // skipped. Every shape that is found is re-rendered after its text is
                        // trimmed.
                        BaseShape shape = ProjectControl.Instance.ProjectPagesControl.GetBaseShape(cn.Key, wnd);
                        if (shape == null) continue;

                        ChineseDisplayUnit unit = shape.Property as ChineseDisplayUnit;
                        if (unit != null)
                        {
                            // GB2312 text is counted at 3 per character here and other encodings
                            // at 2. For example, Count 9 under GB2312 gives 3 characters.
                            int charCount = unit.ReadVar.VarInfo.Count / (unit.Rule == CodeRuleCN.GB2312 ? 3 : 2);
                            if (charCount == 0 || string.IsNullOrEmpty(unit.Text))
                            {
                                unit.Text = string.Empty;
                            }
                            else
                            {
                                // The text is rebuilt as charCount copies of its first character, which
                                // needs Text to be non-empty whenever charCount is above 0.
                                char chr = unit.Text[0];
                                unit.Text = new string(chr, charCount);
                            }
                        }
                        else
                        {
                            var characterUnit = shape.Property as CharacterDisplayUnit;
                            if (characterUnit != null)
                            {
                                // Unicode text counts 2 per character and other encodings count 1.
                                // For example, Count 10 under Unicode gives 5 characters.
                                int charCount = characterUnit.ReadVar.VarInfo.Count / (characterUnit.Rule == CodeRule.Unicode ? 2 : 1);
                                if (charCount == 0)
                                {
                                    characterUnit.FmtStr = string.Empty;
                                }
                                else
                                {
                                    // As in the Chinese branch, FmtStr is rebuilt as charCount
                                    // copies of its first character, so FmtStr must be non-empty
                                    // whenever charCount is above 0.
                                    char chr = characterUnit.FmtStr[0];
                                    characterUnit.FmtStr = new string(chr, charCount);
                                }
                            }
                        }

                        (shape as BaseSelectedControl).UpdateRender();
                    }
                }
            }
        }

        #region UI Event

        /// <summary>
        /// The order is required: binding fills the combo box and prjSet, events are attached next,
        /// and loading restores the saved state, which fires those events.
        /// </summary>
        private void DisPlayerPageInit()
        {
            BindingScreenModels();
            RegisterScreenEvents();
            LoadScreenModels();
            // ShowMessage is attached only after the saved state has been restored, so restoring
            // the model and direction does not pop up the template notice.
            cmbModel.SelectionChangeCommitted += ShowMessage;
            rdoHorizontal.CheckedChanged += ShowMessage;
            rdoHorizontalOverturn.CheckedChanged += ShowMessage;
            rdoVertical.CheckedChanged += ShowMessage;
            rdoVerticalOverturn.CheckedChanged += ShowMessage;
        }
        /// <summary>
        /// CheckedChanged is raised both by the button being unchecked and by the one being
        /// checked. Returning on the unchecked one shows the notice once per switch. The combo box
        /// is not a RadioButton, so its committed selection always shows the notice.
        /// </summary>
        void ShowMessage(object sender, EventArgs e)
        {
            RadioButton radioButton = sender as RadioButton;
            if (radioButton != null && !radioButton.Checked)
            {
                return;
            }
            System.Windows.Forms.MessageBox.Show(LanguageHelper.Ins.GetValueFromText("此操作会更新最新工程模板"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            return;
        }


        /// <summary>
        /// 准备UI元素显示
        /// </summary>
        private void BindingScreenModels()
        {
            //获取当前系列
            prjSet = ProjectControl.Instance.ProjectSettingControl.GetProjectSetting();
            //获取显示屏系列
            screenModels = ScreenSeriesHelper.GetHmiDescs();
            // The combo box is bound to the HMIDesc list and shows each item's ScreenModel
            // property.
            cmbModel.DataSource = screenModels;
            cmbModel.DisplayMember = "ScreenModel";
        }

        /// <summary>
        /// 为UI元素注册事件
        /// </summary>
        private void RegisterScreenEvents()
        {

            cmbModel.SelectedIndexChanged += CmbModel_SelectedIndexChanged;
            rdoHorizontal.CheckedChanged += RdoDir_CheckedChanged;
            rdoHorizontalOverturn.CheckedChanged += RdoDir_CheckedChanged;
            rdoVertical.CheckedChanged += RdoDir_CheckedChanged;
            rdoVerticalOverturn.CheckedChanged += RdoDir_CheckedChanged;
            rdoFix.CheckedChanged += RdoZoom_CheckedChanged;
            rdoPropEqual.CheckedChanged += RdoZoom_CheckedChanged;
            rdoPropSmall.CheckedChanged += RdoZoom_CheckedChanged;
            rdoPropLarge.CheckedChanged += RdoZoom_CheckedChanged;
            btnParameterSetting.Click += BtnParameterSetting_Click;
        }

        /// <summary>
        /// 加载显示屏系列
        /// </summary>
        private void LoadScreenModels()
        {
            // The saved series is matched by ScreenModel name. If nothing matches, the combo box
            // keeps whatever item the binding selected.
            var selModelList = screenModels.Where(n => n.ScreenModel == prjSet.SelSeries.ScreenModel).ToList();
            if (selModelList.Count > 0)
            {
                //恢复选择系列
                cmbModel.SelectedItem = selModelList[0];
            }

            //保存原有PFW、PSW、PSB
            HMIDesc model = cmbModel.SelectedItem as HMIDesc;
            // An ID of 3 sets the PFW limit to 1000000, and any other ID sets it to 14000000. This
            // limit is passed to the parameter dialog as its maximum.
            _maxPfwNum = model.ID == 3 ? 1000000:14000000;

            // Checking the saved direction button fires RdoDir_CheckedChanged, which applies
            // ModifyModelDesc to the restored model.
            SetScrnDirState();
            SetZoomModelCtrlState();
            // A missing project, or one with an empty name, falls back to the localized default
            // name.
            txtPrjName.Text = (UIHelper.Ins.Project != null && UIHelper.Ins.Project.Info.Name != "") ? UIHelper.Ins.Project.Info.Name : LanguageHelper.Ins.GetValueFromText("工程");  //显示当前项目名称
            // These starting counts are what BtnParameterSetting_Click shows in its dialog and
            // compares against.
            pswNum = systemSetUnit.PSWNum;
            pfwNum = systemSetUnit.PFWNum;
            psbNum = systemSetUnit.PSBNum;
        }

        /// <summary>
        /// Applies the display page to the project. The model change comes first, then the screen
        /// and shape updates, the zoom, the direction, the template update and the view refresh,
        /// and finally device removal and PFW trimming.
        /// </summary>
        private void GetScreenModels()
        {
            //预先设定一个值用于保存模板是否更改
            bool hasChangeTemp = false;

            #region 选择型号
            var desc = cmbModel.SelectedItem as HMIDesc;
            //只有在纵向或者纵向反转时才会交换宽高
            if (rdoVertical.Checked || rdoVerticalOverturn.Checked)
            {
                // Width and Height are swapped on the selected item itself for the two vertical
                // directions. For example, 800x480 becomes 480x800.
                int t = desc.Width;
                desc.Width = desc.Height;
                desc.Height = t;
            }
            //当选择改变的时候才切换更新界面
            if (desc != null && UIHelper.Ins.Project.Setting.SelSeries.ScreenModel != desc.ScreenModel)
            {
                // Runs only when the model name differs from the saved one. The new series and its
                // feature list are stored before the library, toolbox and menus are refreshed from
                // them.
                ProjectDataBase projectDataBase = new ProjectDataBase();
                UIHelper.Ins.Project.Setting.SelSeries = desc;
                UIHelper.Ins.Project.Setting.Features = projectDataBase.GetFeatureByModel(desc.ScreenModel);
                //更新库窗口右键菜单

                IWinProject iWinProject = HMICore.Ins.Frame.IMainForm.GetWin<IWinProject>();
                iWinProject.UpdatePrjLibrary();
                //更新菜单

                IWinToolBox iWinToobox = HMICore.Ins.Frame.IMainForm.GetWin<IWinToolBox>();
                iWinToobox.UpdateMenus();
                Hmi.Core.UI.Menu.MenuMgr.SupportInformation(ProjectControl.Instance.ProjectSettingControl.ContainFeature(HMIFeature.HMI_FT_Info));
                //更改选择系列之后预先设置
                hasChangeTemp = true;
                // Becomes true if any deleted shape is in the window currently open, so the
                // outline is refreshed once after all pages are scanned.
                bool isRefresh = false;
                //循环删除一些图形,处理宽度高度变化的抽屉容器后,在抽屉部件中把需要删除的部件也从项目中删除了
                var resPagesList = ProjectControl.Instance.ProjectPagesControl.GetAllPages().ToList();
                foreach (var dicPage in resPagesList)
                {
                    foreach (var page in dicPage.Values)
                    {
                        // i advances only when nothing was removed at position i, because RemoveAt
                        // moves the next shape into that slot.
                        for (int i = 0; i < page.shapes.Count;)
                        {
                            var union = page.shapes[i] as UnionShape;
                            if (union != null)
                            {
                                // Members with Maximum 0 are deleted from the group, and k
                                // advances only past the members that are kept.
                                for (int k = 0; k < union.shapes.Count;)
                                {
                                    var shape = union.shapes[k] as BaseSelectedControl;
                                    if (shape.Maximum == 0)
                                    {
                                        shape.OnDeleted();
                                        union.shapes.RemoveAt(k);
                                        if (shape.WinNo == HMIApp.Ins.CurObvitec.ObvitecId)
                                            isRefresh = true;
                                    }
                                    else
                                        k++;
                                }
                                // A group left with no members is removed. A group left with one
                                // member is replaced by that member at the same index. For
                                // example, a group of three that loses two becomes its remaining
                                // shape.
                                if (union.shapes.Count == 0)
                                {
                                    page.shapes.RemoveAt(i);
                                    continue;
                                }
                                else if (union.shapes.Count == 1)
                                {
                                    page.shapes.RemoveAt(i);
                                    page.shapes.Insert(i, union.shapes[0]);
                                }
                            }
                            else
                            {
                                var shape = page.shapes[i] as BaseSelectedControl;
                                if (shape != null)
                                {
                                    // Ungrouped shapes with Maximum 0 get OnDeleted and are
                                    // removed. The continue skips i++ so the shape that moved into
                                    // slot i is checked next.
                                    if (shape.Maximum == 0)
                                    {
                                        shape.OnDeleted();
                                        page.shapes.RemoveAt(i);
                                        if (shape.WinNo == HMIApp.Ins.CurObvitec.ObvitecId)
                                            isRefresh = true;
                                        continue;
                                    }
                                }
                            }
                            i++;
                        }
                    }
                }
                if (isRefresh)
                    UndoRedoMgr.RefreshOutLineEvent();
            }

            #endregion

            UpdateScreensAndShapes();
            #region 缩放模式设置
            GetZoomModel();
            #endregion
            #region 屏幕方向设置
            // The |= keeps the flag set by a model change, so either a model change or a direction
            // change triggers the template check.
            hasChangeTemp |= ChangeScrDir();
            //换成新的屏幕尺寸和类型之后有些类型可能修改,做处理
            if (hasChangeTemp)
            {
                // The template form is disposed on exit. Templates are updated only when the
                // project no longer matches them.
                using (UpdateTemplateForm updateTemplate = new UpdateTemplateForm(UIHelper.Ins.Project))
                {
                    if (!updateTemplate.CompareToTemplate(UIHelper.Ins.Project))
                    {
                        updateTemplate.UpdateProjectTemplates();
                    }
                }
            }
            #endregion

            // The null-conditional calls skip the redraw when no editor window is open. Otherwise
            // the view keeps its current zoom.
            HMIApp.Ins.CurObvitec?.ObvitecCore?.ScrlHlp.RefreshViewRect(HMIApp.Ins.CurObvitec.ObvitecCore.ScrlHlp.Zoom);
            HMIApp.Ins.CurObvitec?.AsixInvalidate();
            HMIApp.Ins.CurObvitec?.ObvitecCore?.InvalidateAllShapes();

            // Device removal uses the same desc as the model change. PFW trimming runs last,
            // against systemSetUnit.PFWNum.
            ClearDevices(desc);
            UpdatePFWSets();
        }

        /// <summary>
        /// Valid PFW indices run from 0 to PFWNum - 1. Example with PFWNum 100: an entry starting
        /// at 100 is dropped, and an entry spanning 90 to 120 loses InfoList keys "100" to "120"
        /// and ends at 99.
        /// </summary>
        private void UpdatePFWSets()
        {
            var pfwList = UIHelper.Ins.Project.DataTables.PFWDataVars;
            if (pfwList == null || pfwList.Count == 0) return;
            // Entries that start at or beyond the count are removed before the loop, so only
            // entries that cross the limit are shortened.
            pfwList.RemoveAll(t => t.Start >= systemSetUnit.PFWNum);
            foreach (var item in pfwList)
            {
                if (item.End > systemSetUnit.PFWNum - 1)
                {
                    for (int i = systemSetUnit.PFWNum; i <= item.End; i++)
                    {
                        if (item.InfoList.ContainsKey($"{i}"))
                            item.InfoList.Remove($"{i}");
                    }
                    item.End = systemSetUnit.PFWNum - 1;
                }
            }
        }

        
        private void SetScrnDirState()
        {

            // Values 0 to 3 follow the same mapping as GetDirScreen. Any other value leaves the
            // buttons unchanged.
            switch (prjSet.DirScreen)
            {
                case 0:
                    rdoHorizontal.Checked = true;
                    break;
                case 1:
                    rdoVertical.Checked = true;
                    break;
                case 2:
                    rdoHorizontalOverturn.Checked = true;
                    break;
                case 3:
                    rdoVerticalOverturn.Checked = true;
                    break;
            }
        }

        private void SetZoomModelCtrlState()
        {

            // This is the reverse of GetZoomModel: ZoomMode 0 to 3 selects fixed, equal,
            // smaller-ratio or larger-ratio scaling.
            switch (systemSetUnit.ZoomMode)
            {
                case 0:
                    rdoFix.Checked = true;
                    break;
                case 1:
                    rdoPropEqual.Checked = true;
                    break;
                case 2:
                    rdoPropSmall.Checked = true;
                    break;
                case 3:
                    rdoPropLarge.Checked = true;
                    break;
            }
        }

        private void GetZoomModel()
        {
            // If none of the first three buttons is checked, ZoomMode becomes 3.
            if (rdoFix.Checked) systemSetUnit.ZoomMode = 0;
            else if (rdoPropEqual.Checked) systemSetUnit.ZoomMode = 1;
            else if (rdoPropSmall.Checked) systemSetUnit.ZoomMode = 2;
            else systemSetUnit.ZoomMode = 3;
        }

        /// <summary>
        /// The result is kept in unSupportDevs. The device page is asked to remove devices only
        /// when at least one is unsupported.
        /// </summary>
        private void ClearDevices(HMIDesc desc)
        {
            //检查不兼容PLC
            unSupportDevs = CheckProtocols(desc);
            if (unSupportDevs.Count > 0)
            {
                //询问删除
                deviceSelPage.ClearUnSupportDevs(unSupportDevs);
            }
        }

        private bool CheckScreenModel(HMIDesc desc)
        {
            return false;
        }


        /// <summary>
        /// 显示器型号改变事件
        /// </summary>
        private void CmbModel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A null selection, such as during rebinding, is ignored.
            if (cmbModel.SelectedItem == null) return;

            var desc = cmbModel.SelectedItem as HMIDesc;

            // The first selection only records originDesc. Later changes to a different model
            // update the description, the device page protocols and the port types.
            if (originDesc != null && desc != originDesc)
            {
                ModifyModelDesc(desc);
                deviceSelPage.UpdateProtocols(desc);
                UpdatePortType(desc);
            }

            // Uses the same ID rule as LoadScreenModels, so the parameter dialog's limit follows
            // the selected model.
            _maxPfwNum = desc.ID == 3 ? 1000000 : 14000000;

            originDesc = desc;
        }

        /// <summary>
        /// Builds the list of devices that the target model cannot support. It starts with devices
        /// whose port exists in the model but is marked empty, then adds CodeSys and OPC UA server
        /// devices when the project's series does not support them.
        /// </summary>
        private List<PrjDev> CheckProtocols(HMIDesc dstDesc)
        {
            var coms = dstDesc.HmiPortDesc.ComDesc;
            var nets = dstDesc.HmiPortDesc.NetDesc;

            var prjPoints = ProjectControl.Instance.ProjectDeviceControl.GetAllPrjPointDevices();
            //查处不兼容通信PLC
            prjPoints = prjPoints.Skip(1).Where(t => !string.IsNullOrEmpty(t.CommName) && ((coms.ContainsKey(t.CommName) && coms[t.CommName].IsEmpty) || (nets.ContainsKey(t.CommName) && nets[t.CommName].IsEmpty))).ToList();
            // Support is read from the project's SelSeries, which GetScreenModels has already set
            // to desc when the model changed. Union removes devices that appear in both lists.
            if (!UIHelper.Ins.Project.Setting.SelSeries.IsSupportCodeSys)
            {
                prjPoints = prjPoints.Union(ProjectControl.Instance.ProjectDeviceControl.GetAllCodeSysDevices()).ToList();
            }
            if (!UIHelper.Ins.Project.Setting.SelSeries.IsSupportOpcuaServer)
            {
                prjPoints = prjPoints.Union(ProjectControl.Instance.ProjectDeviceControl.GetAllOpcuaServerDevices()).ToList();
            }

            return prjPoints;
        }

        private void RdoDir_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton btn = sender as RadioButton;

            // The button that turns off also raises this event, so only the newly checked one
            // reapplies the model description.
            if (!btn.Checked) return;

            ModifyModelDesc(cmbModel.SelectedItem as HMIDesc);
        }

        /// <summary>
        /// 当显示缩放方式切换
        /// </summary>
        private void RdoZoom_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton radioButton = sender as RadioButton;

            // The description is chosen by the control's Name, and the Checked state is not
            // tested. A name with no case leaves the text unchanged.
            switch (radioButton.Name)
            {
                case "rdoFix":
                    txtZoomDesc.Text = LanguageHelper.Ins.GetValueFromText("部件宽高不变");
                    break;
                case "rdoPropEqual":
                    txtZoomDesc.Text = LanguageHelper.Ins.GetValueFromText("部件宽高按显示器的宽高比例缩放");
                    break;
                case "rdoPropSmall":
                    txtZoomDesc.Text = LanguageHelper.Ins.GetValueFromText("部件宽高按显示器宽高比例小值缩放");
                    break;
                case "rdoPropLarge":
                    txtZoomDesc.Text = LanguageHelper.Ins.GetValueFromText("部件宽高按显示器宽高比例大值缩放");
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 参数设置按钮点击事件
        /// </summary>
        private void BtnParameterSetting_Click(object sender, EventArgs e)
        {
            DialogResult dr;
            // The dialog opens with the current counts and the model's PFW limit.
            Hmi.Units.Component.SystemSetup.ParameterSettingFrm frm = new SystemSetup.ParameterSettingFrm(pswNum, pfwNum, psbNum, _maxPfwNum);
            frm.StartPosition = FormStartPosition.CenterParent;
            dr = frm.ShowDialog();

            if (dr == DialogResult.OK)
            {
                int pswNumNew = frm.GetPSWNum();
                int pfwNumNew = frm.GetPFWNum();
                int psbNumNew = frm.GetPSBNum();

                // The warning is shown only when at least one count changed. The new values are
                // stored either way.
                if (pswNumNew != pswNum || pfwNumNew != pfwNum || psbNumNew != psbNum)
                {
                    MessageBox.Show(LanguageHelper.Ins.GetValueFromText("请确保所用寄存器地址都在个数范围内, ") + LanguageHelper.Ins.GetValueFromText("否则存在风险"));
                }
                pswNum = pswNumNew;
                pfwNum = pfwNumNew;
                psbNum = psbNumNew;
            }
        }
        #endregion

        #region 业务

        /// <summary>
        /// 获取当前屏幕方向(0水平 1垂直 2水平翻转 3垂直翻转)
        /// </summary>
        /// <returns></returns>
        private int GetDirScreen()
        {
            // Horizontal, or no button checked, gives 0.
            if (rdoVertical.Checked)
                return 1;
            else if (rdoHorizontalOverturn.Checked)
                return 2;
            else if (rdoVerticalOverturn.Checked)
                return 3;
            return 0;
        }

        /// <summary>
        /// 改变屏幕方向,一些对象的方向
        /// </summary>
        private bool ChangeScrDir()
        {
            //得到屏幕方向
            int newDirScrn = GetDirScreen();
            //如果方向没有发生改变不做操作
            if (prjSet.DirScreen == newDirScrn) return false;
            // Writes the new direction to the project. Returning true makes GetScreenModels run
            // the template check.
            UIHelper.Ins.Project.Setting.DirScreen = newDirScrn;
            return true;
        }

        private void RotateScreenDir(int dir, PageType type)
        {
            // Directions outside 0 to 3, and page types with no windows, leave everything
            // unchanged.
            if (dir < 0 || dir > 3) return;
            List<HMIWindow> windows = ProjectControl.Instance.ProjectPagesControl.GetWindow(type).ToList();
            if (windows.Count == 0) return;
            foreach (HMIWindow win in windows)
            {
                //修改窗口宽高
                int oldWidth = win.pageConfig.cfg.CtxWidth;
                int oldHeight = win.pageConfig.cfg.CtxHeight;
                int changWidth = 0;
                int changHeight = 0;
                // For dir 0 and 2 the longer side becomes the width. For dir 1 and 3 the shorter
                // side becomes the width. For example, 800x480 stays 800x480 in the first case and
                // becomes 480x800 in the second.
                if (dir % 2 == 0)
                {
                    //水平
                    changWidth = oldWidth > oldHeight ? oldWidth : oldHeight;
                    changHeight = oldWidth > oldHeight ? oldHeight : oldWidth;
                }
                else
                {
                    //垂直的
                    changWidth = oldWidth > oldHeight ? oldHeight : oldWidth;
                    changHeight = oldWidth > oldHeight ? oldWidth : oldHeight;
                }
                // The page config and the window Size get the same values so both describe the
                // same dimensions.
                win.pageConfig.cfg.CtxWidth = changWidth;
                win.pageConfig.cfg.CtxHeight = changHeight;
                win.Size.H = changHeight;
                win.Size.W = changWidth;
                // Only user screens also set the project-wide screen width and height.
                if (type == PageType.UserScreen)
                {
                    UIHelper.Ins.Project.Setting.ScreenWidth = changWidth;
                    UIHelper.Ins.Project.Setting.ScreenHeight = changHeight;
                }
                foreach (BaseShape shape in win.shapes)
                {
                    // Public shapes owned by another window are skipped. Every other shape is
                    // repositioned for the new size and then invalidated in the current editor.
                    if (shape.IsPublic && shape.WinNo != HMIApp.Ins.CurObvitec.ObvitecId) continue;
                    AdjustShapePosition(shape, win);
                    HMIApp.Ins.CurObvitec.ObvitecCore.ChangeMoveRectWithInvalid(shape);
                }
            }
        }

        #endregion
    }
}
