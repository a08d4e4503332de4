/*
 * Edits the variables of the monitored sample groups for one picture set. The grid shows the units
 * of the selected group, and dicSimpleKinds holds each group's units under position keys starting
 * at 1. Add, insert, delete, paste, import and variable-type changes run as commands through
 * Excute. Each ModifyCommand carries an old dictionary, a fresh new one, an Operate action and an
 * undo action that rebuilds the map from the saved contents. Grid handlers keep column 1 in step
 * with a running sequence number and, after a type change, queue saves of the report, trend and
 * round-curve channel maps (dic_RC, dic_TC, dic_RCC). OnOk commits the pending cell edit, refuses
 * to save while any row has error text, runs the delete check, rebuilds variable references, and
 * queues reset, group-name and refresh commands.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Hmi.Project.Units.Data;
using Hmi.UI.Forms;
using Hmi.Core;
using DotNet.Utilities;
using Hmi.BaseTool;
using Hmi.Units.Component.TrendChart;
using Hmi.Units.Component.ReportForm;
using Hmi.Units.Component.RoundelCurve;
using System.Linq.Expressions;

namespace Hmi.Units.Component.DataHandle
{
    /// <summary>
    /// 原简单的数据变量监视编辑对话框
    /// </summary>
    public partial class DataSimpleFrm : HMIBaseForm
    {
        public string OpenStyleCtrlName { get; set; }
        public int WinNo { get; set; }//win窗口表示编辑哪套图库，-1表示第一个图库 

		/// <summary>
		/// The caller's name and picture-set number are stored before InitializeComponent, and the
		/// selector controls are added after it. The group and sample numbers are assigned last;
		/// when the optional arguments are left out, both are -1.
		/// </summary>
		public DataSimpleFrm(SimpleConfig simpleConfig,int winNo, string openStyleCtrlName, int group = -1, int no = -1)
        {
            OpenStyleCtrlName = openStyleCtrlName;
            WinNo = winNo;
            InitializeComponent();
            this.OnUIModeChanged();
            this.ResetUIByLanguager();
            SelectGroupNameNo = group;
            SelectSampleNameNo = no;
        }

        /// <summary>
        /// 窗口语言更改
        /// </summary>
        private void ResetUIByLanguager()
        {
            // Each selector goes into column 1 of table5, on rows 0 and 5 to 8. It receives the
            // name of the text box it serves through nameof, so renaming one of those text boxes
            // keeps the passed string in step with it.
            this.table5.Controls.Add(new UC_BaseVarSelect(nameof(txtSampleName)), 1, 0);
            this.table5.Controls.Add(new UC_BaseVarSelect(nameof(txtQualityStampBit)), 1, 5);
            this.table5.Controls.Add(new UC_BaseVarSelect(nameof(txtQualityStampWord)), 1, 6);
            this.table5.Controls.Add(new UC_BaseVarSelect(nameof(txtRenewTimeBit)), 1, 7);
            this.table5.Controls.Add(new UC_BaseVarSelect(nameof(txtRenewTimeWord)), 1, 8);
        }

        /// <summary>
        /// Hands the grids, the binding source, the group combo box, the five selector text boxes,
        /// the reference text box, the check box and the import and export buttons to
        /// baseDatagrid.Bind; what the binding does with each control is decided by baseDatagrid.
        /// </summary>
        private void BingSource()
        {
            this.baseDatagrid.Bind(SimpleInfodgv);
            this.baseDatagrid.Bind(dtaSourceSimpleInfo);
            this.baseDatagrid.Bind(cmbSimpleGroup);
            this.baseDatagrid.Bind(dgvRC);
            this.baseDatagrid.Bind(dgvTC);
            this.baseDatagrid.Bind(dgvRCC);
            this.baseDatagrid.Bind(txtSampleName);
            this.baseDatagrid.Bind(txtQualityStampBit);
            this.baseDatagrid.Bind(txtQualityStampWord);
            this.baseDatagrid.Bind(txtRenewTimeBit);
            this.baseDatagrid.Bind(txtRenewTimeWord);
            this.baseDatagrid.Bind(txtTypRefData);
            this.baseDatagrid.Bind(chbInvaild);
            this.baseDatagrid.Bind(btnExport);
            this.baseDatagrid.Bind(btnImport);
        }

        /// <summary>
        /// 监视变量组配置确认
        /// </summary>
        protected override void OnOk()
        {
            if (SimpleInfodgv.IsCurrentCellInEditMode)//如果用户还在编辑表格，点击保存按钮时，要保证当前cell被提交
            {
                this.SimpleInfodgv.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
            // The pending edit was committed just above, so this check also sees the value the
            // user was still typing. Any row with non-empty ErrorText stops the save with a
            // message, and nothing further in OnOk runs, so the dialog stays open unchanged.
            for (int i = 0; i < SimpleInfodgv.Rows.Count; i++)
            {
                if (SimpleInfodgv.Rows[i].ErrorText != "")
                {
                    MessageBox.Show("表格中数据有错误，请检查！");
                    return;
                }
            }

            for (int j = 0; j < SimpleInfodgv.Rows.Count; j++)
            {
                SimpleInfodgv.Rows[j].ErrorText = "";
            }
            // The delete check runs first, so a false result returns before references are
            // rebuilt and removed variables dropped.
            if (!this.DeleteAllowDeleteEqCheck())
            {
                return;
            }
            // References are rebuilt from the units still in dicSimple before DeleteVarInfos drops
            // the variables of removed units.
            this.UpdateVarIdRefs();
            this.DeleteVarInfos();
            //编辑 翻页列表 
            var newSelect = new List<TableSourceAdapt<int, List<KeyValuePair<int, DataSimpleUnit>>>>()
            {
                dic_RC,dic_TC,dic_RCC
            };
            // The current maps and their saved copies are paired by list position: RC with RC, TC
            // with TC, RCC with RCC. Both lists must keep the same order, because index i of one
            // is compared only with index i of the other.
            var oldSelect = new List<TableSourceAdapt<int, List<KeyValuePair<int, DataSimpleUnit>>>>()
            {
                _dicSelectRC,_dicSelectTC,_dicSelectRCC
            };
            // One differing pair is enough to mark the form as edited. An Edited flag set earlier
            // by other edits stays true even when all three pairs compare equal.
            for (int i = 0; i < newSelect.Count; i++)
            {
                if (!newSelect[i].EqualsTo(oldSelect[i]))
                {
                    base.Edited = true;
                    break;
                }
            }
            // When the form is edited, one CmdSimpleCustomResetBus is pushed through
            // DonotExecutePush for each index of each map, labelled with that map's name. For
            // example, two RC entries, one TC entry and no RCC entries push three commands: two
            // labelled "dic_RC" and one labelled "dic_TC".
            if (base.Edited)
            {
                for (int i = 0; i < dic_RC.Count; i++)
                {
                    CmdSimpleCustomResetBus cmd = new CmdSimpleCustomResetBus(dic_RC[i], "dic_RC");
                    this.UndoRedoManager.DonotExecutePush(cmd);
                }
                for (int i = 0; i < dic_TC.Count; i++)
                {
                    CmdSimpleCustomResetBus cmd = new CmdSimpleCustomResetBus(dic_TC[i], "dic_TC");
                    this.UndoRedoManager.DonotExecutePush(cmd);
                }
                for (int i = 0; i < dic_RCC.Count; i++)
                {
                    CmdSimpleCustomResetBus cmd = new CmdSimpleCustomResetBus(dic_RCC[i], "dic_RCC");
                    this.UndoRedoManager.DonotExecutePush(cmd);
                }
            }
            // Each group-name entry takes its name from simpleConfig by its SimpleGroupID, so the
            // name commands built next use the configured names rather than whatever was shown in
            // the dialog.
            for (int i = 0; i < listSimpleNames.Count; i++)
            {
                listSimpleNames[i].SimpleName = simpleConfig.GetSimpleName(listSimpleNames[i].SimpleGroupID);
            }
            // The name commands are queued before CmdSimpleCustomRefresh, so the refresh command
            // is queued last.
            var cmds = CommandFactory_Create.SimpleCmdNameCreate(listSimpleNames);
            base.SetUndoRedo(cmds);
            var cmd2 = new CmdSimpleCustomRefresh();
            base.SetUndoRedo(cmd2);
        }

        /// <summary>
        /// With no shape, the channel stays null. With a shape, the code searches every channel of
        /// every unit in the saved RC copy and takes the first whose NameScript equals the shape's
        /// ScriptName; if none matches, the channel is also null. In every case a CmdSimpleSaveRC
        /// for the current dic_RC is queued.
        /// </summary>
        private void HandleRC(ReportControl shape)
        {
            ReportChannel chanelInfo = null;
            if (shape == null)//简单变量组内增加实时报表，找不到ID对应的填报表
            {
                chanelInfo = null;
            }
            else
            {
                // The two SelectMany steps flatten the saved copy from group to unit list to
                // channels, so channels of every group are searched, not only those of the
                // selected group.
                var allChannelInfos = _dicSelectRC.SelectMany(s => s.Value).SelectMany(s => s.Value.GetAllChannel).ToList();
                chanelInfo = allChannelInfos.FirstOrDefault(s => s.NameScript == shape.ScriptName);
            }
            CmdSimpleSaveRC cmd4 = new CmdSimpleSaveRC(dic_RC, chanelInfo);
            base.SetUndoRedo(cmd4);
        }
        /// <summary>
        /// 限定默认的小数位数in表格变量类型修改后
        /// </summary>
        /// <param name="chanelInfo"></param>
        public void LimitIntegerDecimal(ReportChannel chanelInfo)
        {
            // Both branches cap IntegerPart at 10 and leave smaller values, including negatives,
            // unchanged. The Int branch forces zero decimals, while the other branch caps
            // DecimalPart at 10. For example, IntegerPart 12 and DecimalPart 15 become 10 and 10
            // on a non-Int channel, and 10 and 0 when IsCalc equals VarType.Int.
            if (chanelInfo.IsCalc == (int)VarType.Int)
            {
                chanelInfo.IntegerPart = chanelInfo.IntegerPart < 11 ? chanelInfo.IntegerPart : 10;
                chanelInfo.DecimalPart = 0;//整数类型没有小数位
            }
            else
            {
                chanelInfo.IntegerPart = chanelInfo.IntegerPart < 11 ? chanelInfo.IntegerPart : 10;
                chanelInfo.DecimalPart = chanelInfo.DecimalPart > 10 ? 10 : chanelInfo.DecimalPart;
            }
        }

        /// <summary>
        /// Queues a save of dic_TC for the given trend chart. The callers in this class pass null
        /// when the set of units changes as a whole.
        /// </summary>
        private void HandleTC(TrendChart.TrendChartControl shape)
        {

            CmdSimpleSaveTC cmd4 = new CmdSimpleSaveTC(dic_TC, shape);
            base.SetUndoRedo(cmd4);
        }
        /// <summary>
        /// Queues a save of dic_RCC for the given round-curve control. As with HandleTC, the
        /// callers here pass null after wholesale changes to the units.
        /// </summary>
        private void HandleRCC(RoundelCurveControl shape)
        {

            CmdSimpleSaveRCC cmd4 = new CmdSimpleSaveRCC(dic_RCC, shape);
            base.SetUndoRedo(cmd4);
        }
        /// <summary>
        /// 两个list的数量保持相同（以较少的为准）
        /// </summary>
        /// <param name="l1"></param>
        /// <param name="l2"></param>
        private void SameListNum<T1, T2>(IList<T1> l1, IList<T2> l2)
        {
            // Removes items from the end of the longer list until both counts match; the shorter
            // list is not touched. For example, counts 5 and 3 remove the last two items of the
            // first list. Equal counts return at once.
            if (l1.Count == l2.Count) return;
            if (l1.Count > l2.Count)
            {
                int n = l1.Count - l2.Count;
                for (int i = 0; i < n; i++)
                {
                    l1.RemoveAt(l1.Count - 1);
                }
            }
            else
            {
                int n = l2.Count - l1.Count;
                for (int i = 0; i < n; i++)
                {
                    l2.RemoveAt(l2.Count - 1);
                }
            }
        }

        /// <summary>
        /// The preview is cancelled first. SampleFrm_Closed is attached just before Close, so a
        /// close started by Cancel sets DialogResult.Cancel and calls Excute(null).
        /// </summary>
        protected override void OnCancel()
        {
            this.canclePreviewShow();
            base.FormClosed += SampleFrm_Closed;
            this.Close();
        }

        /// <summary>
        /// Add, Insert and CheckAllowDelete read a ListOpType from the sender's Tag, so those
        /// buttons need a Tag of that type before they are clicked. CellClick and Scroll share the
        /// AlloownClickShowSampleInfoGB flag. All handlers are attached with +=, so calling this
        /// method twice would run each handler twice per event.
        /// </summary>
        private void RegisterEvent()
        {
            btnDelSimpleGroup.Click += DelSimpleGroup;
            btnAddVar.Click += Add;
            btnInsertVar.Click += Insert;
            btnModifyVar.Click += Modify;
            btnDel.Click += Delete;
            btnDelAll.Click += DeleteAll;
            btnCopy.Click += Copy;
            btnPaste.Click += Paste;
            btnImport.Click += InportAlarmLst;
            btnExport.Click += ExportAlarmLst;
            this.SimpleInfodgv.DoubleClick += this.SimpleInfodgv_DoubleClick;
            this.cmbSimpleGroup.SelectedValueChanged += CmbSimpleGroup_SelectedValueChanged;
            this.SimpleInfodgv.CellValueChanged += SimpleInfodgv_CellValueChanged;
            this.SimpleInfodgv.CurrentCellDirtyStateChanged += SimpleInfodgv_CurrentCellDirtyStateChanged;
            this.SimpleInfodgv.CellClick += SimpleInfodgv_CellClick;
            SimpleInfodgv.Scroll += SimpleInfodgv_Scroll;
        }
        /// <summary>
        /// 按钮图片注册
        /// </summary>
        private void RegisterBtnEvent()
        {
            // Each button's MouseEnter and MouseLeave are paired with that button's image
            // handlers. The three history buttons at the end get only a MouseEnter handler.
            this.btnModifyVar.MouseEnter += this.Modify_MouseEnter;
            this.btnModifyVar.MouseLeave += this.Modify_MouseLeave;
            this.btnAddVar.MouseEnter += this.Add_MouseEnter;
            this.btnAddVar.MouseLeave += this.Add_MouseLeave;
            this.btnInsertVar.MouseEnter += this.Insert_MouseEnter;
            this.btnInsertVar.MouseLeave += this.Insert_MouseLeave;
            this.btnDel.MouseEnter += this.Delete_MouseEnter;
            this.btnDel.MouseLeave += this.Delete_MouseLeave;
            this.btnDelAll.MouseEnter += this.DeleteAll_MouseEnter;
            this.btnDelAll.MouseLeave += this.DeleteAll_MouseLeave;
            this.btnCopy.MouseEnter += this.Copy_MouseEnter;
            this.btnCopy.MouseLeave += this.Copy_MouseLeave;
            this.btnPaste.MouseEnter += this.Paste_MouseEnter;
            this.btnPaste.MouseLeave += this.Paste_MouseLeave;
            this.btnDelSimpleGroup.MouseEnter += this.Delete_SimpleGroup_MouseEnter;
            this.btnDelSimpleGroup.MouseLeave += this.Delete_SimpleGroup_MouseLeave;
            this.btnSimpleNamesSet.MouseEnter += this.Simple_Names_Set_MouseEnter;
            this.btnSimpleNamesSet.MouseLeave += this.Simple_Names_Set_MouseLeave;
            this.btnRTDataRecord.MouseEnter += this.ReportForm_Record_MouseEnter;
            this.btnRTDataRecord.MouseLeave += this.ReportForm_Record_MouseLeave;
            this.btnHisDataRecord.MouseEnter += this.History_Curve_MouseEnter;
            this.btnHisDataRecord.MouseLeave += this.History_Curve_MouseLeave;
            this.btnImport.MouseEnter += this.Alarm_MouseEnter;
            this.btnImport.MouseLeave += this.Alarm_MouseLeave;
            this.btnExport.MouseEnter += this.DataHouse_MouseEnter;
            this.btnExport.MouseLeave += this.DataHouse_MouseLeave;
            this.btnClassify.MouseEnter += this.VarAssigment_MouseEnter;
            this.btnClassify.MouseLeave += this.VarAssigment_MouseLeave;

            this.btnHisDataRC.MouseEnter += this.btnHisDataRC_MouseEnter;
            this.btnHisDataTC.MouseEnter += this.btnHisDataTC_MouseEnter;
            this.btnHisDataRCC.MouseEnter += this.btnHisDataRCC_MouseEnter;
        }

        private void ComboBoxEventRegister()
        {
            // The before, mid and suffix combo boxes of each channel kind share one handler, so
            // changing any of the three name parts runs the same update for that kind.
            cmbRCUnitNameBefore.SelectedIndexChanged += CmbRCUnitName_SelectedValueChanged;
            cmbRCUnitNameMid.SelectedIndexChanged += CmbRCUnitName_SelectedValueChanged;
            cmbRCUnitNameSuffix.SelectedIndexChanged += CmbRCUnitName_SelectedValueChanged;
            cmbTCUnitNameBefore.SelectedIndexChanged += CmbTCUnitName_SelectedValueChanged;
            cmbTCUnitNameMid.SelectedIndexChanged += CmbTCUnitName_SelectedValueChanged;
            cmbTCUnitNameSuffix.SelectedIndexChanged += CmbTCUnitName_SelectedValueChanged;
            cmbRCCUnitNameBefore.SelectedIndexChanged += CmbRCCUnitName_SelectedValueChanged;
            cmbRCCUnitNameMid.SelectedIndexChanged += CmbRCCUnitName_SelectedValueChanged;
            cmbRCCUnitNameSuffix.SelectedIndexChanged += CmbRCCUnitName_SelectedValueChanged;

            // Both trend-chart time-base combo boxes feed the same handler; the report time base
            // has its own.
            cmbTrendChartTimeBase.SelectedIndexChanged += CmbTrendChartTimeBase_SelectedIndexChanged;
            cmbTrendChartTimeBaseSuffix.SelectedIndexChanged += CmbTrendChartTimeBase_SelectedIndexChanged;
            cmbRepTimeBase.SelectedIndexChanged += CmbRepTimeBase_SelectedValueChanged;

            cmbCollectGroup.SelectedIndexChanged += CmbCollectGroup_SelectedValueChanged;
        }

        private void DataGridViewEventRegister()
        {
            // These analog limit and deadzone columns are made editable and given double-click
            // handlers. Among the colour columns, only the channel colour column gets a handler;
            // the others are only made editable.
            cHRCAnalogUpLimit.ReadOnly = false;
            cHRCAnalogUpLimit.MouseDoubleClick += CHRCAnalogUpLimit_MouseDoubleClick;
            cHRCAnalogDownLimit.ReadOnly = false;
            cHRCAnalogDownLimit.MouseDoubleClick += CHRCAnalogDownLimit_MouseDoubleClick;
            cHRCAnalogMinUpdateDeadzone.ReadOnly = false;
            cHRCAnalogMinUpdateDeadzone.MouseDoubleClick += CHRCAnalogMinUpdateDeadzone_MouseDoubleClick;
            cHRCAnalogMaxUpdateDeadzone.ReadOnly = false;
            cHRCAnalogMaxUpdateDeadzone.MouseDoubleClick += CHRCAnalogMaxUpdateDeadzone_MouseDoubleClick;

            cTChanelColor.ReadOnly = false;
            cTChanelColor.MouseDoubleClick += CTChanelColor_MouseDoubleClick;
            cTcolcoloring.ReadOnly = false;
            cTAnalogUpperLimitColor.ReadOnly = false;
            cTAnalogCoefficientColor.ReadOnly = false;
            cTAnalogLowerLimitColor.ReadOnly = false;

            // The integer filter column listens to CurrentCellDirtyStateChanged rather than
            // SelectedIndexChanged, so its handler runs when the current cell's dirty state
            // changes.
            cRCAnalogSmallValueFilterMethod.SelectedIndexChanged += CRCAnalogSmallValueFilterMethod_SelectedIndexChanged;
            cRCIntegerSmallValueFilterMethod.CurrentCellDirtyStateChanged += CRCIntegerSmallValueFilterMethod_SelectedIndexChanged;
        }
        /// <summary>
        /// Returns quietly when there is no selection or it is not a SimpleGroupEdit. The number
        /// shown in the edit dialog is the ID minus 1000, so ID 1003 appears as 3. After Excute,
        /// the group is selected again by its ID in dlkInfo; if no entry has that ID,
        /// FirstOrDefault yields null and the selection is cleared.
        /// </summary>
        private void EditAlarmGroupName_Click(object sender, EventArgs e)
        {
            FrmVariableGroupEdit frm = new FrmVariableGroupEdit();
            frm.StartPosition = FormStartPosition.CenterParent;

            var simple = this.cmbSimpleGroup.SelectedItem as SimpleGroupEdit;
            if (simple == null) return;
            frm.IsIniFlag(simple.SimpleGroupID);

            frm.txtGroupName.Text = simple.DisplayName;
            frm.txtGroupNo.Text = (simple.SimpleGroupID - 1000).ToString();
            var cmd = CommandFactory_Create.CrateCmdByFrmOpenUI(frm);
            this.Excute(cmd);

            this.cmbSimpleGroup.SelectedItem = this.dlkInfo.FirstOrDefault(s => s.ID == simple.ID);
        }
        /// <summary>
        /// 新增监视变量组
        /// </summary>
        private void AddSampleGroup(object sender, EventArgs e)
        {
            FrmVariableGroupEdit frm = new FrmVariableGroupEdit();
            frm.StartPosition = FormStartPosition.CenterParent;


            // The selected item and the last item are cast without a null check, so the combo box
            // must have a selection and at least one item. The new ID is one past the last item's
            // ID; for example, a last ID of 1004 passes 1005 to IsIniFlag.
            int oldSampleGroupNo = (cmbSimpleGroup.SelectedItem as SimpleGroupEdit).ID;
            int maxSampleGroupNo = (cmbSimpleGroup.Items[cmbSimpleGroup.Items.Count - 1] as SimpleGroupEdit).ID;
            frm.IsIniFlag(maxSampleGroupNo + 1);

            var cmd = CommandFactory_Create.CrateCmdByFrmOpenUI(frm);
            this.Excute(cmd);

            //全部删除无法再加载，再加载加在最后一个
            FindFreeSpace(maxSampleGroupNo, frm.IsExsitFreeSpace);
            //点击“新增变量组”按钮后，不应该跳转
            this.cmbSimpleGroup.SelectedItem = this.dlkInfo.FirstOrDefault(s => s.ID == oldSampleGroupNo);
            // List_Itmes is taken from the combo box only after the previous group has been
            // selected again.
            this.List_Itmes = this.cmbSimpleGroup.Items.GetEnumerator();
            btnSimpleNamesSet.Focus();
            // The delete-group button stays enabled only while more than one group is listed.
            if (this.cmbSimpleGroup.Items.Count == 1)
            {
                btnDelSimpleGroup.Enabled = false;
            }
            else
            {
                btnDelSimpleGroup.Enabled = true;
            }
        }

        /// <summary>
        /// Does nothing unless the edit dialog reported free space. Otherwise it unbinds the combo
        /// box, reloads the grids through ClassifyGroup, and selects the lowest ID from 1001 up to
        /// max + 1 that is not a key of dicSimpleGroup. For example, keys 1001, 1002 and 1004 with
        /// max 1004 select 1003. Only if every ID in that range is taken does the start value 1000
        /// remain.
        /// </summary>
        private void FindFreeSpace(int maxSampleGroupNo, bool isExsitFreeSpace)
        {
            if (isExsitFreeSpace)
            {
                cmbSimpleGroup.ValueMember = null;
                cmbSimpleGroup.DataSource = null;
                ClassifyGroup();
                var findKey = 1000;
                for (var i = 1001; i <= (maxSampleGroupNo + 1); i++)
                {
                    if (!dicSimpleGroup.Keys.Contains(i))
                    {
                        findKey = i;
                        break;
                    }
                }
                cmbSimpleGroup.SelectedItem = this.dlkInfo.FirstOrDefault(s => s.ID == findKey);
            }
        }


        /// <summary>
        /// 删除监视变量组
        /// </summary>
        private void DelSimpleGroup(object sender, EventArgs e)
        {
            // The counter is decremented before the confirmation dialog runs, so it changes
            // whatever the dialog's result.
            _editGroupCount--;
            String text = this.cmbSimpleGroup.SelectedValue.ToString();
            var cmd = CommandFactory_Create.CrateCmdByFrmOpenUI(new FrmDeleteSimpleGroup() {StartPosition = FormStartPosition.CenterParent, Text = Hmi.Units.Component.Properties.Resources.SimpleGroupDel_Title});
            // When Excute returns false, the method returns before either button's enabled state
            // is touched.
            if (!this.Excute(cmd)) return;
            if (this.cmbSimpleGroup.Items.Count == 1)
            {
                btnDelSimpleGroup.Enabled = false;
            }
            else
            {
                btnDelSimpleGroup.Enabled = true;
            }

            // The add-group button is enabled only when all three channel maps contain key 0; this
            // method never disables it.
            if (dic_RC.Keys.Contains(0) &&
                dic_TC.Keys.Contains(0) &&
                dic_RCC.Keys.Contains(0))
            {
                btnAddGroup.Enabled = true;
            }
        }
        /// <summary>
        /// 检查此组是否能删除
        /// </summary>
        /// <returns>true能删除 false不能删除</returns>
        private bool CheckAllowDelete(object sender)
        {
            // The sender must be a Control whose Tag unboxes to ListOpType. DelGroup and DelAll
            // run their own checks, and any other value allows the delete.
            switch ((ListOpType)((System.Windows.Forms.Control)sender).Tag)
            {
                case ListOpType.DelGroup:
                    return DeleteGroupAllowDeleteCheckGrop();
                case ListOpType.DelAll:
                    return DeleteAllAllowDeleteCheckAll();
                default:
                    break;
            }
            return true;
        }
        /// <summary>
        /// 删除监视变量组变量
        /// </summary>
        private void DelAllSampleGroup()
        {
            // Operate queues saves of the three maps with no shape, then clears the flat unit map,
            // the three channel maps and the relation map, and finally runs DelAppointSampleGroup
            // as a separate command. OperateUnDo refills dicSimple entry by entry from the value
            // it receives.
            ModifyCommand<int, DataSimpleUnit> cmd = new ModifyCommand<int, DataSimpleUnit>()
            {
                DicOld = dicSimple,
                DicNew = new Dictionary<int, DataSimpleUnit>(),
                Action = CustomActiveManager.FireCustomErroorDisplayEvent,
                Operate = () =>
                {
                    HandleRC(null);
                    HandleTC(null);
                    HandleRCC(null);
                    dicSimple.Clear();
                    dic_RC.Clear(true);
                    dic_TC.Clear(true);
                    dic_RCC.Clear(true);
                    dicRelationUnit.Clear();
                    this.DelAppointSampleGroup();
                },
                OperateUnDo = value =>
                {
                    dicSimple.Clear();
                    foreach (var item in value)
                    {
                        dicSimple.Add(item.Key,item.Value);
                    }
                }
            };
            this.Excute(cmd);
        }
        private void DelAppointSampleGroup()
        {
            // Clears the unit maps of every group as its own undoable command, started from inside
            // DelAllSampleGroup's Operate. Its undo clears dicSimpleKinds and adds back each saved
            // group map.
            ModifyCommand<int, int, DataSimpleUnit> cmd = new ModifyCommand<int, int, DataSimpleUnit>()
            {
                DicOld = dicSimpleKinds,
                DicNew = new Dictionary<int, Dictionary<int, DataSimpleUnit>>(),
                Action = CustomActiveManager.FireCustomErroorDisplayEvent,
                Operate = ()=>{dicSimpleKinds.Clear();},
                OperateUnDo = (value)=>
                {
                    dicSimpleKinds.Clear();
                    foreach (var item in value)
                    {
                        dicSimpleKinds.Add(item.Key,item.Value);
                    }
                }
            };
            this.Excute(cmd);
        }
        /// <summary>
        /// The grid is rebound from GetSimpleUnits only when Excute reports success; a false result
        /// leaves both _simple and the grid as they were.
        /// </summary>
        private void Add(object sender, EventArgs e)
        {
            LogNet.LogHelper.Debug("Stop", "点击add");
            CmdSimpleDataInfoAdd cmd = new CmdSimpleDataInfoAdd(dicSimpleKinds, (ListOpType)((Button)sender).Tag);
            if (!this.Excute(cmd)) return;
            _simple.Clear();
            dtaSourceSimpleInfo.DataSource = GetSimpleUnits();
        }
        private void Insert(object sender, EventArgs e)
        {
            CmdSimpleDataInfoInsert cmd = new CmdSimpleDataInfoInsert(dicSimpleKinds, (ListOpType)((Button)sender).Tag);
            if (!this.Excute(cmd)) return;
            _simple.Clear();
            dtaSourceSimpleInfo.DataSource = GetSimpleUnits();
        }
        private void Modify(object sender, EventArgs e)
        {
            // A current cell on the last grid row opens no dialog. Instead, column 1 of the first
            // selected row gets the selected group's unit count minus one as text; for example,
            // four units give "3".
            if (SimpleInfodgv.SelectedRows.Count == 0) return;
            int[] selects = this.SimpleInfodgv.GetAllSelectRows();
            int rows = SimpleInfodgv.CurrentCell.RowIndex;
            if (rows >= SimpleInfodgv.Rows.Count - 1)
            {
                int row = SimpleInfodgv.SelectedRows[0].Index;
                SimpleInfodgv.Rows[row].Cells[1].Value = (dicSimpleKinds[SelectGroupNameNo].Count - 1).ToString();
                return;
            }
            // The unit is picked by position in _simple's enumeration order, so grid row r maps to
            // the r-th entry of _simple.
            DataSimpleUnit bingSampleinfo = _simple.ToList()[rows].Value;
            FrmDataSimple frm = new FrmDataSimple
            {
                StartPosition = FormStartPosition.CenterParent,
                TagType = _samplePointShowType,
                SelTagType = 805,
                Text = Properties.Resources.Cmbsample_Title,
                BingSampleInfo = bingSampleinfo,
                DicSampleInfo = dicSimpleKinds[SelectGroupNameNo],
                List_Itmes = this.listSimpleNames.Where(s=>s.SimpleGroupID == SelectGroupNameNo)
            };
            //传入某个窗口的group
            var cmd = CommandFactory_Create.CrateCmdByFrmOpenUI(frm);
            if (!this.Excute(cmd)) return;
            
            // The row selection captured before the dialog opened is restored by index after it
            // closes, so the same row numbers are highlighted again.
            this.SimpleInfodgv.ClearSelection();
            foreach (var itemSelect in selects)
            {
                this.SimpleInfodgv.Rows[itemSelect].Selected = true;
            }
        }
        /// <summary>
        /// Returns 0 when nothing is selected or the selection is not a SimpleGroupEdit; otherwise
        /// it returns the selection's ID.
        /// </summary>
        public int GetSelectSampleNameNo()
        {
            int selection = 0;
            object itm = cmbSimpleGroup.SelectedItem;
            if (itm is SimpleGroupEdit)
                selection = (itm as SimpleGroupEdit).ID;
            return selection;
        }

        /// <summary>
        /// Needs a SimpleGroupEdit selection. With none, the as-cast yields null and reading ID
        /// throws NullReferenceException.
        /// </summary>
        public int GetSelectSimpleGroupNo()
        {
            return (cmbSimpleGroup.SelectedItem as SimpleGroupEdit).ID;
        }

        private void Delete(object sender, EventArgs e)
        {
            // The selection leaves out the last row, and a null result means there is nothing to
            // delete.
            int[] selects = SimpleInfodgv.GetSelectRowsWithoutLast();
            if (selects == null) return;
            // CmdColl stays empty until cmd's Operate runs and fills it with one delete command
            // per removed unit. That is why it is executed second, after the map change.
            CommandCollection CmdColl = new CommandCollection();
            ModifyCommand<int, DataSimpleUnit> cmd = new ModifyCommand<int, DataSimpleUnit>()
            {
                DicOld = dicSimpleKinds[SelectGroupNameNo],
                DicNew = new Dictionary<int, DataSimpleUnit>(),
                Action = CustomActiveManager.FireCustomErroorDisplayEvent,
                Operate = () =>
                {
                    for (int i = 0; i < selects.Length; i++)
                    {
                        // Selected indexes plus one are used as keys, since the group's keys start at 1.
                        var dt = dicSimpleKinds[SelectGroupNameNo][selects[i] + 1];
                        var obj = CommandFactory_Create.CrateCmdByDeleteVarInfo(dt, ListOpType.None);
                        CmdColl.Add(obj);
                        //delete any element will cause next key - 1
                        dicSimpleKinds[SelectGroupNameNo].Remove(selects[i] + 1);
                    }
                    // The remaining units are written into dicRelationUnit under the group number
                    // × 1000 + key; for example, group 2 and key 5 give 2005.
                    foreach (var item in dicSimpleKinds[SelectGroupNameNo].ToList())
                    {
                        dicRelationUnit[SelectGroupNameNo * 1000 + item.Key] =
                            dicSimpleKinds[SelectGroupNameNo][item.Key];
                    }
                },
                OperateUnDo =(value)=>
                {
                    // Undo replaces the group's map with a new dictionary rebuilt from the saved
                    // contents rather than editing the current map.
                    dicSimpleKinds[SelectGroupNameNo] = new Dictionary<int, DataSimpleUnit>();
                    foreach (var item in value)
                    {
                        dicSimpleKinds[SelectGroupNameNo].Add(item.Key, item.Value);
                    };
                }
            };
            this.Excute(cmd);
            this.Excute(CmdColl);
        }
        /// <summary>
        /// Clears the selected group's unit map in place. No command is created, so Excute and the
        /// undo stack are not involved.
        /// </summary>
        private void DeleteAll(object sender, EventArgs e)
        {
            dicSimpleKinds[SelectGroupNameNo].Clear();
        }
        /// <summary>
        /// The clipboard grid simpleCopydgv receives the units found at the selected row indexes of
        /// GetSimpleUnits, skipping the last row. Paste later reads them back from that grid.
        /// </summary>
        private void Copy(object sender, EventArgs e)
        {
            int[] selects = this.SimpleInfodgv.GetSelectRowsWithoutLast();
            if (selects == null) return;
            var infos = new List<DataSimpleUnit>();
            infos.Clear();
            for (int i = 0; i < selects.Length; i++)
            {
                infos.Add(GetSimpleUnits()[selects[i]]);
            }
            simpleCopydgv.DataSource = infos;
        }

        /// <summary>
        /// A _simple key's text before the first '_' is read with ToInt as the group number; for
        /// example, key "3_7" belongs to group 3. Matching units are returned in OrderNumber order.
        /// </summary>
        private List<DataSimpleUnit> GetSimpleUnits()
        {
            return _simple.Where(s => s.Key.Split('_')[0].ToInt() == SelectGroupNameNo).Select(s => s.Value).OrderBy(s => s.OrderNumber).ToList();
        }

        private void CopyUnits(List<DataSimpleUnit> simpleInfos, List<DataSimpleUnit> infos)
        {
            // Each pasted unit registers its VarID through DBVarManager.NewVarID before it is
            // added under the next free key. The grid is rebound once, after the loop. Undo
            // replaces the group's map with a rebuilt copy of the saved contents.
            ModifyCommand<int, DataSimpleUnit> cmd = new ModifyCommand<int, DataSimpleUnit>()
            {
                DicOld = dicSimpleKinds[SelectGroupNameNo],
                DicNew = new Dictionary<int, DataSimpleUnit>(),
                Operate = () =>
                {
                    foreach (var item in infos)
                    {
                        CommandFactory_Create.CrateCmdByAddVarInfo(item, ListOpType.None);
                        DBVarManager.NewVarID((item.SampleChannel as SimpleChannel).VarID, this.UndoRedoManager.EditManager.ModelEditHandler);
                        // The new key is the group's highest key plus one; an empty group starts
                        // at key 1.
                        dicSimpleKinds[SelectGroupNameNo].Add(dicSimpleKinds[SelectGroupNameNo].Keys.DefaultIfEmpty(0).Max() + 1, item);
                    }
                    dtaSourceSimpleInfo.DataSource = GetSimpleUnits();
                },
                OperateUnDo = (value) =>
                {
                    dicSimpleKinds[SelectGroupNameNo] = new Dictionary<int, DataSimpleUnit>();
                    foreach (var item in value)
                    {
                        dicSimpleKinds[SelectGroupNameNo].Add(item.Key, item.Value);
                    }
                }
            };
            this.Excute(cmd);
        }
        /// <summary>
        /// Makes selectRows fresh units, each cloned from the clipboard unit at the same index;
        /// selectRows must not exceed the number of clipboard units.
        /// </summary>
        private void FindSelectUnits(int selectRows, List<DataSimpleUnit> infos)
        {
            for (int i = 0; i < selectRows; i++)
            {
                var newconfigInfo = new DataSimpleUnit();
                var oldconfigInfo = new DataSimpleUnit();
                oldconfigInfo = simpleCopydgv.ToList<DataSimpleUnit>()[i];
                CopyDataVarInfo(newconfigInfo, oldconfigInfo);
                infos.Add(newconfigInfo);
            }
        }
        /// <summary>
        /// 粘贴数据变量项
        /// </summary>
        /// <param name="newconfigInfo"></param>
        /// <param name="oldConfigInfo"></param>
        private void CopyDataVarInfo(DataSimpleUnit newconfigInfo, DataSimpleUnit oldConfigInfo)
        {
            // The fresh unit's own GetInformDic entry, if it has an Id, is dropped before cloning.
            if (newconfigInfo.Id != null) DataSimpleUnit.GetInformDic.Remove(newconfigInfo.Id);
            // Clone receives the edit handler, the picture-set number and the combo box's
            // SelectedValue parsed as an int, so SelectedValue must be a numeric string or
            // int.Parse throws.
            newconfigInfo = oldConfigInfo.Clone(newconfigInfo, this.UndoRedoManager.EditManager.ModelEditHandler, this.WinNo, int.Parse(cmbSimpleGroup.SelectedValue.ToString()));
            // The clone starts without an Id, as a new unit does, so no other unit's Id or entry is touched.
            newconfigInfo.Id = null;
            if (newconfigInfo.Id != null) DataSimpleUnit.GetInformDic.Remove(newconfigInfo.Id);
            var sample = DetailsGet((newconfigInfo.SampleChannel as SimpleChannel));
            SetGetValueDicEx(sample);
        }

        /// <summary>
        /// With more than one clipboard row, each row becomes one new unit. With exactly one, that
        /// row is cloned once and deep-copied once for each extra selected grid row; for example,
        /// one clipboard row and three selected rows give three units. An empty clipboard passes an
        /// empty list to CopyUnits.
        /// </summary>
        private void Paste(object sender, EventArgs e)
        {
            int[] selects = this.SimpleInfodgv.GetAllSelectRows();
            var infos = new List<DataSimpleUnit>();
            infos.Clear();
            if (simpleCopydgv.Rows.Count > 0)
            {
                // SelectAll is used only to count the clipboard rows, and the selection is cleared
                // right after.
                simpleCopydgv.SelectAll();
                int selectRows = simpleCopydgv.SelectedRows.Count;
                simpleCopydgv.ClearSelection();
                if (selectRows > 1)
                {
                    FindSelectUnits(selectRows, infos);

                }
                else
                {
                    var newconfigInfo = new DataSimpleUnit();
                    var oldConfigInfo = new DataSimpleUnit();
                    oldConfigInfo = simpleCopydgv.ToList<DataSimpleUnit>()[0];
                    CopyDataVarInfo(newconfigInfo, oldConfigInfo);
                    infos.Add(newconfigInfo);
                    for (int i = 0; i < selects.Length - 1; i++)
                    {
                        infos.Add(ObjectExtensions.DeepCopy(newconfigInfo));
                    }
                }
            }
            CopyUnits(GetSimpleUnits(), infos);
        }
        /// <summary>
        /// 导入变量表
        /// </summary>
        private void InportAlarmLst(object sender, EventArgs e)
        {
            Hmi.Project.Units.Data.Excel.DataSimple.Import excel = new Hmi.Project.Units.Data.Excel.DataSimple.Import();
            // The importer is given the selected group's units in OrderNumber order, the same set
            // GetSimpleUnits returns.
            excel.SimpleGroupInfo = _simple.Where(s => s.Key.Split('_')[0].ToInt() == SelectGroupNameNo).Select(s => s.Value).OrderBy(s => s.OrderNumber).ToList();
            // oldSimpleKeys stays 0 when dicSimpleKinds is empty; otherwise it holds the key count
            // of the selected group.
            int oldSimpleKeys = 0;
            if (dicSimpleKinds.Count > 0)
            {
                oldSimpleKeys = dicSimpleKinds[SelectGroupNameNo].Keys.Count;
            }
            ModifyCommand<int, DataSimpleUnit> cmd = new ModifyCommand<int, DataSimpleUnit>()
            {
                DicOld = dicSimpleKinds[SelectGroupNameNo],
                DicNew = new Dictionary<int, DataSimpleUnit>(),
                Action = CustomActiveManager.FireCustomErroorDisplayEvent,
                Operate = () =>
                {
                    HandleRC(null);
                    HandleTC(null);
                    HandleRCC(null);
                    // The three channel maps are cleared only when the selected group number is 0.
                    if (SelectGroupNameNo == 0)
                    {
                        dic_RC.Clear(true);
                        dic_TC.Clear(true);
                        dic_RCC.Clear(true);
                    }
                    // A null import leaves the group's map as it was. Otherwise the imported map
                    // replaces it, and the loop reads keys 1 to Count, so the import must produce
                    // exactly those keys.
                    var dic = excel.ImportExcelInfo();
                    if (dic != null)
                    {
                        dicSimpleKinds[SelectGroupNameNo] = dic;
                        // Each imported position gets an empty list under the same key in the maps
                        // that fit its VarType. DataType.模拟量 goes into both RC and RCC, 整数量 also
                        // into RC and RCC, 开关量 into RC only, and 趋势变量 into TC only. For example, a
                        // 模拟量 unit at position 2 adds key 2 to dic_RC and to dic_RCC.
                        for (int i = 1; i <= dic.Count; i++)
                        {
                            var itemDic = dic[i];
                            if ((itemDic.SampleChannel as SimpleChannel).VarType == (int)DataType.模拟量 ||
                                (itemDic.SampleChannel as SimpleChannel).VarType == (int)DataType.整数量 ||
                                (itemDic.SampleChannel as SimpleChannel).VarType == (int)DataType.开关量)
                            {
                                dic_RC.GetReportInfoDicByGroup(this.SelectGroupNoChange(this.SelectGroupNameNo)).Add(i, new List<KeyValuePair<int, ReportInfo>>());
                            }
                            if ((itemDic.SampleChannel as SimpleChannel).VarType == (int)DataType.趋势变量)
                            {
                                dic_TC.GetReportInfoDicByGroup(this.SelectGroupNoChange(this.SelectGroupNameNo)).Add(i, new List<KeyValuePair<int, ReportInfo>>());
                            }
                            if ((itemDic.SampleChannel as SimpleChannel).VarType == (int)DataType.整数量 ||
                                (itemDic.SampleChannel as SimpleChannel).VarType == (int)DataType.模拟量)
                            {
                                dic_RCC.GetReportInfoDicByGroup(this.SelectGroupNoChange(this.SelectGroupNameNo)).Add(i, new List<KeyValuePair<int, ReportInfo>>());
                            }
                        }

                    }
                },
                OperateUnDo = value =>
                {
                    // Undo puts the saved contents back, re-sorted by key.
                    if (oldSimpleKeys == 0)
                    {
                        dicSimpleKinds[SelectGroupNameNo] =value.OrderBy(s => s.Key).ToDictionary(kv => kv.Key, kv => kv.Value);
                    }
                    else
                    {
                        dicSimpleKinds[SelectGroupNameNo] = value.OrderBy(s => s.Key).ToDictionary(kv => kv.Key, kv => kv.Value);
                    }
                }
            };
            // The grid and the detail panel refresh only after a successful import; the panel
            // shows the current row, or row 0 when there is no current cell.
            if (!this.Excute(cmd)) return;
            dtaSourceSimpleInfo.DataSource = GetSimpleUnits();
            int row = SimpleInfodgv.CurrentCell != null ? SimpleInfodgv.CurrentCell.RowIndex : 0;
            ShowSampleInformationGB(row);
        }
        /// <summary>
        /// Adds the key or overwrites its value, so a duplicate key replaces the stored value
        /// instead of throwing as Dictionary.Add would.
        /// </summary>
        public  void PutValue<K, V>(Dictionary<K, V> dic, K key, V value)
        {
            if (dic.ContainsKey(key))
            {
                dic[key] = value;
            }
            else
            {
                dic.Add(key, value);
            }
        }

        /// <summary>
        /// 导出变量表
        /// </summary>
        private void ExportAlarmLst(object sender, EventArgs e)
        {
            Hmi.Project.Units.Data.Excel.DataSimple.Export excel = new Hmi.Project.Units.Data.Excel.DataSimple.Export();
            // The export command receives the selected group's map together with all three channel
            // maps, so the channel data can be written with the units.
            CmdSimpleExportAlarmLst cmd = new CmdSimpleExportAlarmLst(dicSimpleKinds[SelectGroupNameNo], excel, dic_RC, dic_TC, dic_RCC);
            this.Excute(cmd);
        }
        private void SetbtnIcon()
        {
            ckmBase.Checked = false;
            ckmExpand.Checked = false;
            ckmSample.Checked = false;
        }
        /// <summary>
        /// Double-clicking the grid runs the same code as the modify button.
        /// </summary>
        private void SimpleInfodgv_DoubleClick(object sender, EventArgs e)
        {
            this.Modify(sender, e);
        }

        private void CmbSimpleGroup_SelectedValueChanged(object sender, EventArgs e)
        {
            // The detail panel refreshes for the new group only when the grid has a current cell.
            if (SimpleInfodgv.CurrentCell != null)
            {
                int row = SimpleInfodgv.CurrentCell != null ? SimpleInfodgv.CurrentCell.RowIndex : 0;
                ShowSampleInformationGB(row);
            }
        }

        private void SimpleInfodgv_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Any exception in the body is caught and the handler simply returns, so steps already
            // done before a failure stay applied.
            try
            {
                if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
                {
                    // Combo-box cells are handled only while dataVarstanice_dgv is null, and only
                    // when the current cell is itself a combo-box cell.
                    if (SimpleInfodgv.Rows[e.RowIndex].Cells[e.ColumnIndex] is DataGridViewComboBoxCell && this.dataVarstanice_dgv == null)
                    {
                        var cell = SimpleInfodgv[e.ColumnIndex, e.RowIndex] as DataGridViewComboBoxCell;
                        if (SimpleInfodgv.CurrentCell is DataGridViewComboBoxCell)
                        {
                            //验证值
                            int i = SimpleInfodgv.NewRowIndex;
                            // v comes from the changed cell, or from column 1 when that cell is
                            // not a combo box. ConvertToInt turns the stored object into an int.
                            int v = cell == null ? this.ConvertToInt(this.SimpleInfodgv.Rows[e.RowIndex].Cells[1].Value) : this.ConvertToInt(cell.Value);
                            // w is true only when the current cell is in the cVarType column, so
                            // changes to other combo columns take the simple column-1 branch
                            // below.
                            var w = SimpleInfodgv.Columns[SimpleInfodgv.CurrentCell.ColumnIndex].Index == this.cVarType.Index;
                            // The resource strings and the DataType values are parallel arrays. A
                            // cell showing the text of Var_Trend is found at index 3 and so maps
                            // to DataType.趋势变量.
                            var vlistString = new string[] { Properties.Resources.Var_Ana, Properties.Resources.Var_Int, Properties.Resources.Var_Bit, Properties.Resources.Var_Trend };
                            var vList = new int[] { (int)DataType.模拟量, (int)DataType.整数量, (int)DataType.开关量, (int)DataType.趋势变量 };
                            if (w && i != v && this.dataVarstanice_dgv == null)//i != e.RowIndex 增加操作导致值丢失
                            {
                                int varType = this.ConvertToInt(cell.Value);
                                if (vlistString.Contains(cell.Value as string))
                                {
                                    varType = vList[Array.IndexOf(vlistString, cell.Value)];
                                    cell.Value = varType;
                                }
                                // Grid row r maps to key r + 1 in the selected group's map; for
                                // example, row 0 is key 1.
                                var dt = this.dicSimpleKinds[this.SelectGroupNameNo][e.RowIndex + 1];

                                int varTypeBefore = (dt.SampleChannel as SimpleChannel).VarType;
                                // A real type change runs as an undoable command. Picking the same
                                // type only rewrites column 1 and the cell value.
                                if (varTypeBefore != varType)
                                {
                                    ModifyCommand<DataSimpleUnit, bool> cmd2 = new ModifyCommand<DataSimpleUnit, bool>()
                                    {
                                        DicOld = dt,
                                        DicNew = dt,
                                        Action = CustomActiveManager.FireCustomErroorDisplayEvent,
                                        Operate = () =>
                                        {
                                            HandleRC(null);
                                            HandleTC(null);
                                            HandleRCC(null);
                                            this.cmbSimpleGroup.TextBoxTextChange(Properties.Resources.CmbSimpleGroup_alert);
                                            // The property grid kept in ckmBase.Tag has its
                                            // selection saved, then cleared while VarType is set
                                            // and announced, then restored.
                                            PropertyGrid.PropertyGrid sell = this.ckmBase.Tag as PropertyGrid.PropertyGrid;
                                            Array secE2 = sell.SelectedObjects;
                                            (dt.SampleChannel as SimpleChannel).VarType = varType;
                                            sell.SelectedObjects = null;
                                            PropertyGridHelper.NotifyProKeyValue("VarType", dt.SampleChannel, varType);//通知属性修改 用其他变量赋值，值相同无法改变属性值
                                            sell.SelectedObjects = secE2;//class is assignmentdecalartion ;struct is equal decalartion

                                            // RefreshUnit gets both the old and the new type.
                                            // Column 1 of the current row is then rewritten, and
                                            // references are rebuilt through UpdateVarIdRefs.
                                            this.RefreshUnit(dt, varTypeBefore, varType);
                                            this.SimpleInfodgv.Rows[this.SimpleInfodgv.CurrentRow.Index].Cells[1].Value = this.ConvertToInt(varType);
                                            this.UpdateVarIdRefs();
                                        },
                                        OperateUnDo = value =>
                                        {
                                            // DicOld and DicNew are both dt, so undo copies the
                                            // saved properties back onto the same unit object and
                                            // rewrites column 1 from the saved VarType.
                                            dt.SetProperties(value.DicOld);
                                            this.SimpleInfodgv.Rows[this.SimpleInfodgv.CurrentRow.Index].Cells[1].Value = this.ConvertToInt(value.DicOld.SampleChannel.VarType);
                                        }
                                    };
                                    this.Excute(cmd2);
                                    //序号发生改变时list值应该保持不变
                                    cell.Value = vList[Array.IndexOf(vlistString, cell.Value)];
                                }
                                else
                                {
                                    this.SimpleInfodgv.Rows[this.SimpleInfodgv.CurrentRow.Index].Cells[1].Value = this.ConvertToInt(varType);
                                    cell.Value = vList[Array.IndexOf(vlistString, cell.Value)];
                                }
                            }
                            else
                            {
                                this.SimpleInfodgv.Rows[this.SimpleInfodgv.CurrentRow.Index].Cells[1].Value = this.ConvertToInt(cell.Value);
                            }
                        }
                    }
                    else if (SimpleInfodgv.Rows[e.RowIndex].Cells[e.ColumnIndex] is DataGridViewCheckBoxCell && this.dataVarstanice_dgv == null)
                    {
                        if (SimpleInfodgv.CurrentRow.Index != null)
                        {
                            if (this.SelectGroupNameNo == 0)
                            {
                                var cur = 0;
                                var freeSkey = this.dicSimpleGroup.FirstOrDefault(s => s.Key == 0).Value.Where(s => s.Value.Key == 1).Select(s => s.Key).FirstOrDefault();

                                if (cur > 0 && dic_RC.Count == 1 && dic_RC.Count == 1 && dic_RC.Count == 1 && freeSkey == default(int))//由于序号3插入序号2，因此空闲组2内的变量全部发生更改
                                {
                                    if (dicSimple.ContainsKey(cur))
                                    {
                                        dic_RC.GetReportInfoDicByGroup(this.SelectGroupNoChange(this.SelectGroupNameNo)).Add(1, new List<KeyValuePair<int, ReportInfo>>());
                                    }
                                }
                            }
                            ShowSampleInformationGB(e.RowIndex);
                        }
                    }
                    // Walks the rows from last to first, counting every row. A row with a value in
                    // column 0 gets the count so far in column 1 and is passed to SimpleInfoSort.
                    // With four rows, the last row gets 0 and the first gets 3.
                    int newsequennNo = 0;
                    for (int i = this.SimpleInfodgv.Rows.Count - 1; i >= 0; i--)
                    {
                        if (SimpleInfodgv.Rows[i].Cells[0].Value != null)
                        {
                            SimpleInfodgv.Rows[i].Cells[1].Value = newsequennNo;
                            SimpleInfoSort(SimpleInfodgv[1, i].Value.ToString(), i, newsequennNo);
                        }
                        newsequennNo++;
                    }
                    // For a change in column 0, when the current row is not the last, the changed
                    // row's column 1 is then set to its own index.
                    if (e.RowIndex != -1 && !(SimpleInfodgv.CurrentRow.Index + 1 == SimpleInfodgv.Rows.Count) && e.ColumnIndex == 0)
                    {

                        if (SimpleInfodgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
                        {
                            SimpleInfodgv.Rows[e.RowIndex].Cells[1].Value = e.RowIndex;
                            SimpleInfoSort(SimpleInfodgv[1, e.RowIndex].Value.ToString(), e.RowIndex, e.RowIndex);
                        }
                    }
                    // When the current row is the last, the changed row's column 1 becomes its own
                    // index whatever column changed.
                    if (e.RowIndex != -1 && SimpleInfodgv.CurrentRow.Index + 1 == SimpleInfodgv.Rows.Count)
                    {
                        SimpleInfodgv.Rows[e.RowIndex].Cells[1].Value = e.RowIndex;
                        SimpleInfoSort(SimpleInfodgv[1, e.RowIndex].Value.ToString(), e.RowIndex, e.RowIndex);
                    }
                }
            }

            catch (Exception)
            {
                return;
            }
        }

        private void SimpleInfodgv_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Check-box cells are committed as soon as they turn dirty, so CellValueChanged fires
            // on the click itself rather than when the cell loses focus. The dirty state is kept
            // in the cell's Tag.
            if (SimpleInfodgv.CurrentCell is DataGridViewCheckBoxCell)
            {
                if (SimpleInfodgv.IsCurrentCellDirty)
                {
                    SimpleInfodgv.CurrentCell.Tag = SimpleInfodgv.IsCurrentCellDirty;
                    SimpleInfodgv.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
                else
                {
                    SimpleInfodgv.CurrentCell.Tag = SimpleInfodgv.IsCurrentCellDirty;
                }
            }
            else
            {
                //如果是文本域,切换后才提交
                SimpleInfodgv.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void SimpleInfodgv_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on headers (row or column index -1) are ignored.
            if (e.RowIndex > -1 && e.ColumnIndex > -1)
            {
                // Scrolling sets this flag to false. The next click then only commits the edit,
                // does not refresh the detail panel, and sets the flag back to true.
                if (this.AlloownClickShowSampleInfoGB)
                {
                    (sender as DataGridView).CommitEdit(DataGridViewDataErrorContexts.Commit);
                    this.ShowSampleInformationGB(e.RowIndex);
                }
                else
                {
                    this.SimpleInfodgv.CommitEdit(DataGridViewDataErrorContexts.Commit);
                    this.AlloownClickShowSampleInfoGB = true;
                }
            }
        }

        private bool AlloownClickShowSampleInfoGB = true;

        /// <summary>
        /// Sets the flag that CellClick reads, so the first click after a scroll only commits the
        /// edit and does not refresh the detail panel.
        /// </summary>
        private void SimpleInfodgv_Scroll(object sender, ScrollEventArgs e)
        {
            this.AlloownClickShowSampleInfoGB = false;
        }

        /// <summary>
        /// 排序
        /// </summary>
        /// <param name="text">新增一行名称</param>
        /// <param name="rows">新增一行的行数</param>
        private void SimpleInfoSort(string text, int rows, int mould)
        {
            // Column 2 first receives the text, which the callers here pass as column 1's value.
            SimpleInfodgv.Rows[rows].Cells[2].Value = text;
            // Column 3 must be a combo-box cell whose Value is a DataSimpleUnit; anything else
            // throws, and the exception ends in CellValueChanged's catch.
            DataSimpleUnit dt = ((DataSimpleUnit)(this.SimpleInfodgv.Rows[rows].Cells[3] as DataGridViewComboBoxCell).Value);
            // A SimpleChannel unit gets mould in column 1. Any other channel type has column 2
            // rewritten as the channel name and the Id separated by a space, unless column 2 is
            // null.
            if (dt.SampleChannel is SimpleChannel)
            {
                SimpleInfodgv.Rows[rows].Cells[1].Value = mould;
            }
            else
            {
                if (!(SimpleInfodgv.Rows[rows].Cells[2].Value is null))
                    SimpleInfodgv.Rows[rows].Cells[2].Value = string.Format("{0} {1}", dt.SampleChannel.Name, dt.Id.ToString());
            }
            // The grid is repainted once for every row this method updates.
            PaintSimpleInfodgvfild();
        }

        /// <summary>
        /// 刷新监视变量组ComboBox
        /// </summary>
        private bool RefreshSimpleGroup()
        {
            // presetDatas maps each group key to the first name stored for that group, or null
            // when the group has no names.
            IDictionary<int, string> presetDatas = new Dictionary<int, string>();
            foreach (var item in dicSimpleGroup)
            {
                presetDatas.Add(item.Key, item.Value.Values.FirstOrDefault());
            }

            // Both name lookups, the name list, dlkInfo, the combo-box source and the tab pages
            // are emptied before they are rebuilt.
            this.Name2Id.Clear();
            this.Id2Name.Clear();

            this.list_grouName.Clear();//临时清空分组名称
            this.dlkInfo.Clear();
            this.cmbSimpleGroup.DataSource = null;
            this.tabSimpleGroupName.TabPages.Clear();
            this.dataVarstance_tab.Controls.Clear();

            IDictionary<int, string> unUsedGroupNames = new Dictionary<int, string>();
            // Groups from simpleConfig with no preset name, or only whitespace, go to
            // unUsedGroupNames. The rest enter list_grouName as the key minus 1000, a space and
            // the name; for example, 1002 with "Pump" gives "2 Pump".
            foreach (var item in this.simpleConfig.GetDisplayInfos())
            {
                var sGroup = "";
                if (!presetDatas.TryGetValue(item.Key, out sGroup) || string.IsNullOrWhiteSpace(sGroup))
                {
                    unUsedGroupNames.Add(item);
                    continue;
                }
                this.list_grouName.Add(item.Key - 1000 + " " + sGroup);
            }

            // Name2Id and Id2Name are filled with Add, so two entries with the same name or the
            // same group ID throw.
            foreach (var item in listSimpleNames)
            {
                this.Name2Id.Add(item.SimpleName, item.SimpleGroupID);
                this.Id2Name.Add(item.SimpleGroupID, item.SimpleName);

                this.dlkInfo.Add(new SimpleGroupEdit() { DisplayName = item.SimpleName, ID = item.SimpleGroupID });
            }

            // The tab handler is attached on every call, so each refresh adds one more
            // subscription.
            this.dataVarstance_tab.SelectedIndexChanged += vt_SelectedIndexChanged;

            return true;
        }

        public List<string> list_grouName = new List<string>(); // 当前所有分组的名字

        private void ClassifyGroup()
        {
            // Reads dicSimpleKinds by the selected group number, so a group missing from it
            // throws, while a null map binds a null source.
            var dataValue = dicSimpleKinds[SelectGroupNameNo];
            dtaSourceSimpleInfo.DataSource = dataValue?.Values.ToList();
            dtaSourceSimpleInfo.DataSource = dtaSourceSimpleInfo.DataSource;
            // Each DicTable entry fills the grid on the tab whose index is the entry's key. Tab 0
            // only gets data; other tabs also get a header made of the key, ".", and the
            // sequence-number caption. A null entry stops the loop.
            foreach (var item in (cmbSimpleGroup.SelectedItem as SimpleGroupEdit).DicTable)
            {
                if (item == null)
                {
                    break;
                }
                var dicTableRow = item.Value == null ? null : item.Value.ToList();
                if (item.Key.ToInt() == 0)
                {
                    (dataVarstance_tab.TabPages[0].Controls[0] as DataGridView).DataSource = dicTableRow;
                }
                else
                {
                    (dataVarstance_tab.TabPages[item.Key.ToInt()].Controls[0] as DataGridView).DataSource = dicTableRow;
                    (dataVarstance_tab.TabPages[item.Key.ToInt()].Controls[0] as DataGridView).Columns[0].HeaderText =
                        item.Key.ToString() + "." + Properties.Resources.GrpSeqNum;
                    txtTypRefData.Enabled = item.Key.ToInt() == 0 ? false : true;
                }
            }
            // The same index is read from both tab controls, so tabSimpleGroupName must not have
            // more tabs than dataVarstance_tab, and each dataVarstance_tab page must hold a
            // DataGridView as its first control.
            for (int i = 0; i < tabSimpleGroupName.TabPages.Count; i++)
            {
                tabSimpleGroupName.TabPages[i].Controls.Clear();
                var a = dataVarstance_tab.TabPages[i].Controls[0] as DataGridView;
                tabSimpleGroupName.TabPages[i].Controls.Add(a);
                dataVarstance_tab.TabPages[i].Controls.Add(a);
            }
            // A selected group with no DicTable entries gets an empty DataGridView added to tab 0.
            if ((cmbSimpleGroup.SelectedItem as SimpleGroupEdit).DicTable.Count == 0)
            {
                dataVarstance_tab.TabPages[0].Controls.Add(new DataGridView());
            }
        }

        private void SampleFrm_Closed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;

            this.Excute(null);
        }

        /// <summary>
        /// 在该清理步骤中，进行按需进行依次清理，例如：对删除对象的关联
        /// 将“wpp删除或恢复删除”替换为逐个命令来从撤消队列中删除命令
        /// </summary>
        private void DelDataVarInfo(DataSimpleUnit dtUnit)
        {
            //空间向量去除
            DBVarManager.Delete((dtUnit.SampleChannel as SimpleChannel).VarID, this.UndoRedoManager.EditManager.ModelEditHandler);
            // The variable ID is removed from DBVarManager first, and table references are cleaned
            // afterwards.
            DeleteTableUtils();
            // The unit's own entry is removed from GetInformDic before its Id is set to 0.
            if (dtUnit.Id != null) DataSimpleUnit.GetInformDic.Remove(dtUnit.Id);
            // After its entry is removed, Id becomes 0 rather than null.
            dtUnit.Id = 0;
        }

        private void DeleteVarInfos()
        {
            // ID deletion runs before the temporary-ID step. OnOk calls this only after
            // UpdateVarIdRefs has rebuilt the references.
            DeleteDataVarIDs();
            DeleteDataTempVarIDsExt();
        }
        private void DeleteAddVarinfos()
        {
            DeleteDataVarinfoIDs();
            DeleteDataTempVariDsExt();
        }


        /// <summary>
        /// Designer components are disposed only when called through Dispose(), not from a
        /// finalizer. The base form then releases the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public void UpdateVarIdRefs()
        {

            // A Scent of 0 means none has been taken yet, so a new one is fetched once and reused
            // for every variable stamped below.
            if (this.Scent == default(long)) this.Scent = DBVarManager.NewScent();
            var newVarInfos = this.GetNewRefInfos().ToDictionary(s => s.Key, s => s.Value);
            if (this.Scent == default(long)) this.Scent = DBVarManager.NewScent();
            // For each unit in dicSimple, its channel's variable info is checked, and every DB
            // variable of the channel is stamped with the Scent. A key not yet in the map is
            // added; a key already present keeps the entry found first, so GetNewRefInfos' entries
            // win over the units' entries.
            foreach (var item in this.dicSimple)
            {
                var varData = item.Value;
                PropertyDmsSimple.GetDbVarInfoInvalidChecked(varData.SampleChannel, item.Value);
                foreach (var varInfo in varData.SampleChannel.GetAllDbVar2().ToInformDic())
                {
                    varInfo.Value.Scent = this.Scent;
                    if (!newVarInfos.ContainsKey(varInfo.Key))
                    {
                        newVarInfos.Add(varInfo.Key, varInfo.Value);
                    }
                }
            }
            // The merged map, the current RefInfos and the Scent are handed to
            // DBVarManager.ResetVarRefs together.
            DBVarManager.ResetVarRefs(newVarInfos, this.RefInfos, this.Scent);
        }
    }
}
