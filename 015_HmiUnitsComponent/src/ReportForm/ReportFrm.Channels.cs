/*
 * Edits the channel and column settings of the report configuration form. The sample group and
 * sample number combo boxes choose one sample. Its acquisition channels are merged into
 * reportUnit.ReportChannelLst, and the column rows for those channels, plus serial number, date
 * and time rows, are kept in reportUnit.AllSimplechanel. RefreshChannel rebuilds the channel list
 * before the table header, because AddViewChannel derives its column rows from ReportChannelLst.
 * ViewSerialNo then filters AllSimplechanel by the current group, number and the three base-column
 * flags, and keeps the selected rows as reportUnit.TableAttributes, which feeds TableTitleLst. The
 * channel grid shows realViewChannel, and the property editors on the right write into its entry
 * at ChannalLstdgvCurIndex.
 */
using Hmi.BaseTool;
using Hmi.Project.Control;
using Hmi.Project.DataTables;
using Hmi.Project.Enums;
using Hmi.Project.Res;
using Hmi.Project.Units.Data;
using Hmi.Project.Units.Style;
using Hmi.Project.Var;
using Hmi.UI;
using Hmi.UI.Forms;
using Hmi.UI.Forms.LabelStringForms;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Hmi.Units.Component.ReportForm
{
    public partial class ReportFrm : HMIBaseForm
    {
        #region 控件单击事件
        /// <summary>
        /// 通过字符串管理器获取变量／状态属性
        /// </summary>
        private void Btn_Click(object sender, EventArgs e)
        {
            // The grid row index selects the matching entry of reportUnit.TableAttributes, so the
            // grid must show that list in its own order, which the binding below keeps.
            int curRow = TableTitleLst.CurrentCell.RowIndex;
            StringRes tableInfo = new StringRes();
            TableAttribute reportColumnUnit = reportUnit.TableAttributes[curRow];
            // tableInfo now refers to the StringRes held by the column itself, so the table and
            // row numbers set below change the column's title in place; the StringRes created on
            // the previous line is discarded.
            tableInfo = reportColumnUnit.TitleDescribe;
            StringLabelDT tempstrLabDt = ProjectControl.Instance.ProjectDataTableControl.StringLabelTableControl.GetDT();
            // The dialog opens at the string table and row the title currently points to.
            using (StringStatusForm stringStatusForm = new StringStatusForm(
                Convert.ToInt32(tableInfo.TableNo), Convert.ToInt32(tableInfo.RowNo)))
            {
                if (stringStatusForm.ShowDialog() == DialogResult.OK)
                {
                    #region 根据标题描述的来源确定具体的属性描述
                    // setData is the same attribute read before the dialog, looked up again by the
                    // same row index.
                    var setData = reportUnit.TableAttributes[curRow];
                    if (setData != null)
                    {
                        // With no string label tables the method returns here without applying the
                        // choice, and it also skips the grid refresh and focus at the end.
                        if (tempstrLabDt.StrLabelTBs.Count == 0)
                            return;
                        // Convert.ToInt16 throws OverflowException if the chosen table or row lies
                        // outside the Int16 range.
                        tableInfo.TableNo = Convert.ToInt16(stringStatusForm.CurrentTable);
                        tableInfo.RowNo = Convert.ToInt16(stringStatusForm.CurrentRow);
                        setData.TitleDescribe = tableInfo;
                        // Describe is copied from the first entry of DefaultText, so the grid's
                        // description column follows the title resource.
                        setData.Describe = tableInfo.DefaultText[0];
                    }
                    // Rebinding makes the grid show the changed attribute.
                    TableTitleLst.DataSource = reportUnit.TableAttributes;
                    if (chkAutoRowColWidth.Checked)
                    {
                        SetReportColumnSize();
                    }
                    #endregion
                }
            }
            // Refresh and Focus also run when the dialog is cancelled.
            TableTitleLst.Refresh();
            TableTitleLst.Focus();
        }
        #endregion

        private void cmbSimpleNo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both combo texts are needed, because RefreshChannel filters by the group text and
            // parses the sample number text.
            if (string.IsNullOrEmpty(cmbSimpleGroup.Text) || string.IsNullOrEmpty(cmbSimpleNo.Text))
                return;
            RefreshChannel(); 
        }

        private void cmbSimpleGroup_SelectedValueChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(cmbSimpleGroup.Text))
                return;
            // The sample number list is rebuilt before RefreshChannel, which reads
            // cmbSimpleNo.Text to choose the sample.
            RefreshSampleNoComboBox(); //更新样品编号
            RefreshChannel(); //刷新通道
        }

        #region 右侧属性
        #region 通道属性
        /// <summary>
        /// 通道颜色选择器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbChannelColor_SelectedColorChanged(object sender, EventArgs e)
        {
            // The guard needs a selected row and an index inside realViewChannel; with 3 channels
            // an index of 3 fails Count >= 4, and the colour change is ignored.
            if (!(ChannalLstdgv.SelectedRows.Count != 0 && realViewChannel != null && realViewChannel.Count >= (ChannalLstdgvCurIndex + 1)))
                return;
            ReportChannel chanelInfo = realViewChannel[ChannalLstdgvCurIndex];
            if (chanelInfo != null)
            {
                // The colour is stored as an int through ConvertHelper, the same form
                // DisplayEachSelectedChannelCfg turns back into a colour with IntToColor.
                chanelInfo.ViewColor = ConvertHelper.ColorToInt(cmbChannelColor.Color);
            }
            ChannalLstdgv.Refresh();
        }
        /// <summary>
        /// 对齐方式选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbAlignStyle_SelectedValueChanged(object sender, EventArgs e)
        {
            // An empty grid leaves nothing to edit, so the choice is ignored before the index
            // checks run.
            if (ChannalLstdgv.RowCount == 0)
                return;
            if (!(ChannalLstdgv.SelectedRows.Count != 0 && realViewChannel != null && realViewChannel.Count >= (ChannalLstdgvCurIndex + 1)))
                return;
            ReportChannel chanelInfo = realViewChannel[ChannalLstdgvCurIndex];
            if (chanelInfo != null)
            {
                // Both the display text and the index are stored; DisplayEachSelectedChannelCfg
                // restores the combo from AlignStyle only.
                chanelInfo.AlignName = cmbAlignStyle.Text;
                chanelInfo.AlignStyle = cmbAlignStyle.SelectedIndex;
            }
            ChannalLstdgv.Refresh();
        }
        private void cmbEncode_SelectValueChanged(object sender, EventArgs e)
        {
            if (ChannalLstdgv.RowCount == 0)
                return;
            if (!(ChannalLstdgv.SelectedRows.Count != 0 && realViewChannel != null && realViewChannel.Count >= (ChannalLstdgvCurIndex + 1)))
                return;
            ReportChannel chanelInfo = realViewChannel[ChannalLstdgvCurIndex];
            if (chanelInfo != null)
            {
                // EncodeMode keeps the combo index; DisplayEachSelectedChannelCfg sets
                // SelectedIndex from it while this handler is detached.
                chanelInfo.EncodeMode = cmbEncode.SelectedIndex;
            }
            ChannalLstdgv.Refresh();
        }
        /// <summary>
        /// 标题行下拉框同步
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbMutiElementTitle_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Setting the other combo fires its handler, which sees equal indexes and does not set
            // this one back, so the pair settles after one round.
            if (cmbMutiElementTitle.SelectedIndex != cmbMutiPerColTitle.SelectedIndex)
            {
                cmbMutiPerColTitle.SelectedIndex = cmbMutiElementTitle.SelectedIndex;
            }
        }

        private void cmbMutiPerColTitle_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The per-row style list is created on first use, so the index check below works
            // against eight entries.
            InitMuti(tempTitleBarStyle);
            // The count check skips the font panel when the chosen title row has no style; an
            // index of 8 or more misses the eight styles made by InitMuti.
            if (tempTitleBarStyle.MutiStyles != null && tempTitleBarStyle.MutiStyles.Count > cmbMutiPerColTitle.SelectedIndex)
            {
                pnlTitleBarstr.SetFontProperty(tempTitleBarStyle.MutiStyles[cmbMutiPerColTitle.SelectedIndex]);
            }
            // This keeps the element title combo in step without a loop, because that handler only
            // writes back when the indexes differ.
            if (cmbMutiElementTitle.SelectedIndex != cmbMutiPerColTitle.SelectedIndex)
            {
                cmbMutiElementTitle.SelectedIndex = cmbMutiPerColTitle.SelectedIndex;
            }
            TableTitleLst.Refresh();
        }
        private void InitMuti(StringStyle css)
        {
            // An existing list is left alone, so this only fills a style that never had per-row
            // styles.
            if (css.MutiStyles == null)
            {
                css.MutiStyles = new List<StringStyle>();
                // Eight copies are made, each starting as a deep copy of the parent style.
                for (int i = 0; i < 8; i++)
                {
                    StringStyle fontInfo = css.DeepCopyByBinary();
                    // css.MutiStyles already holds the new list while copies are made, so without
                    // clearing, each copy would carry the copies made before it.
                    fontInfo.MutiStyles = null;
                    css.MutiStyles.Add(fontInfo);
                }
            }
        }
        #endregion
        #region 触发刷新
        /// <summary>
        /// 初始化和加载配置项目后刷新体 
        /// </summary>
        /// <param name="needResetCol">是否需要重置报告列的宽度</param>
        /// <param name="group">刷新节点编号时不重新刷新报表属性</param>
        /// <param name="name">刷新节点编号时不重新刷新报表属性</param>
        /// <param name="ctrlWidth"></param>
        private void SimpleGroupInit(bool needResetCol, Int32 name = -1, Int32 group = -1, Int32 ctrlWidth = -1)
        {
            SameRemoveTableAttributes(reportUnit.AllSimplechanel); //如果报告属性（TableAttribute）中有相同的取消选择用  
            SameRemoveTableAttributes(reportUnit.TableAttributes); //如果报告属性表格列属性（TableAttribute）中有相同的取消选择用
            SameRemoveReportChannel(reportUnit.ReportChannelLst); //清除序号相同的相重复的ReportChannel
            // Distinct group names of all samples, with null entries skipped, fill the group combo
            // in the order they first appear.
            List<Int32> groupNames = GetAllSampleUnit().Where(simpleInfo => simpleInfo != null)
                .Select(simpleInfo => simpleInfo.SimpleGroupName).Distinct().ToList();
            cmbSimpleGroup.Items.Clear(); //添加试样编号
            foreach (Int32 s in groupNames)
            {
                // Items are formatted strings, so later lookups compare against
                // string.Format(CEGroup, n) rather than the bare number.
                cmbSimpleGroup.Items.Add(string.Format(CEGroup, s));
            }
            // With no groups, the number combo and both grids are unbound and the rest of the
            // method is skipped.
            if (cmbSimpleGroup.Items.Count == 0) //如果配置表中的组数==0
            {
                cmbSimpleNo.DataSource = null;
                ChannalLstdgv.DataSource = null;
                TableTitleLst.DataSource = null;
            } 
            else
            {
                // name chooses the group to restore; -1 selects the first group.
                if (name != -1)
                {
                    // The group given by name is selected only when it is listed and the current
                    // selection is not the bare CEGroup text; otherwise the first group is taken.
                    if (cmbSimpleGroup.Items.Contains(string.Format(CEGroup, name)) && (cmbSimpleGroup.SelectedItem == null ||
                        (cmbSimpleGroup.SelectedItem != null && cmbSimpleGroup.SelectedItem.ToString() != CEGroup)))
                    {
                        cmbSimpleGroup.SelectedItem = string.Format(CEGroup, name);
                    }
                    else
                    {
                        cmbSimpleGroup.SelectedIndex = 0;
                    }
                }
                else
                {
                    cmbSimpleGroup.SelectedIndex = 0;
                }

                //中间区域下拉组名称和编号
                RefreshSampleNoComboBox(); //获取样品编号
                // cmbSimpleNo holds the int list from RefreshSampleNoComboBox, so Contains
                // compares the group value as an int, and the item is set only when it differs
                // from the current selection.
                if (group != -1)
                {
                    if (cmbSimpleNo.Items.Contains(group) && (cmbSimpleNo.SelectedItem == null ||
                        (cmbSimpleNo.SelectedItem != null && cmbSimpleNo.SelectedItem.ToString() != Convert.ToString(group))))
                    {
                        cmbSimpleNo.SelectedItem = group;
                    }
                }
                //通道属性 序号\日期\时间
                if (cmbSimpleGroup.Text == "")//消除界面初始化第一次从空转为开始后界面残留的上一次工程的数据
                {
                    reportUnit.ReportChannelLst.Clear();
                    reportUnit.TableAttributes.Clear();
                    reportUnit.AllSimplechanel.Clear();
                }
                // An empty channel list is built from the sample configuration, and column rows
                // are then created for those channels.
                if (reportUnit.ReportChannelLst.Count == 0)
                {
                    RefreshReportChannel();
                    AddViewChannel();
                }
                else
                {
                    // With channels already stored, the same merge runs, so address and format
                    // follow the variable configuration while per-channel settings stay.
                    RefreshReportChannel();
                    #region 刷新数据集
                    // With neither a group nor a number passed, the combos go back to the group
                    // and number saved on the report unit.
                    if (name == -1 && group == -1)
                    {
                        cmbSimpleGroup.Text = string.Format(CEGroup, reportUnit.SimpleGroupName);
                        cmbSimpleNo.Text = reportUnit.SimpleGroupNo.ToString();
                    }

                    // Filtering by the combo texts keeps only the channels of the chosen sample.
                    List<ReportChannel> list = reportUnit.ReportChannelLst.FindAll(t =>
                        t.SimpleGroupName == PartHelper.GetIntInString(cmbSimpleGroup.Text) && t.SimpleGroupNo == Int32.Parse(cmbSimpleNo.Text.ToString()));
                    SortChanelList(list); //按单组里的通道号排序
                    //刷新控件1.刷新通道属性配置中的DataGridView
                    ChannalLstdgv.DataSource = list;
                    // The cursor index is clamped to the list: index 5 with 3 channels becomes 2,
                    // and an empty list gives -1.
                    ChannalLstdgvCurIndex = ChannalLstdgvCurIndex < list.Count ? ChannalLstdgvCurIndex : list.Count - 1;
                    // At -1 the method returns here, so the attribute, column width and panel
                    // steps below do not run when the chosen sample has no channels.
                    if (ChannalLstdgvCurIndex < 0) return;
                    // Moving the currency manager's position keeps the binding's current item on
                    // the same row that is passed to SelectCurRow.
                    ChannalLstdgv.BindingContext[ChannalLstdgv.DataSource].Position = ChannalLstdgvCurIndex;
                    SelectCurRow(ChannalLstdgvCurIndex);

                    #endregion
                    pnlScaleTag.Visible = true;
                }
                //刷新配置项目表格属性和重置配置项目表格列属性
                if (reportUnit.TableAttributes.Count == 0)
                {
                    // An empty attribute list is rebuilt from the three flags stored on the report
                    // unit, not from the check boxes.
                    ViewSerialNo(reportUnit.IsViewSerialNo, reportUnit.IsViewDate, reportUnit.IsViewTime);
                }
                if (needResetCol)
                {
                    if (chkAutoRowColWidth.Checked)
                    {
                        SetReportColumnSize();//自动设置列宽
                    }
                    else
                    {
                        // Widths use the given group and number only when both were passed;
                        // otherwise the unit's saved group and number are used.
                        if (name != -1 && group != -1)
                        {
                            ReportControl.ReSetColWidthByCtrlWidth(reportUnit, name, group, ctrlWidth);
                        }
                        else
                        {
                            ReportControl.ReSetColWidthByCtrlWidth(reportUnit, reportUnit.SimpleGroupName, reportUnit.SimpleGroupNo, ctrlWidth);
                        }

                    }
                }
                //刷新控件 配置项目表格属性
                TableTitleLst.DataSource = reportUnit.TableAttributes;
                // The serial number, date and time panels follow the flags stored on the report
                // unit.
                pnlSerial.Visible = reportUnit.IsViewSerialNo;
                pnlDate.Visible = reportUnit.IsViewDate;
                pnlTime.Visible = reportUnit.IsViewTime;
            }
        }
        /// <summary>
        ///  序号数据重新赋值控件对应的组号、组名
        /// </summary>
        private void SetBaseViewInfoGroupAndNo()
        {
            // Base rows are found by their Project key; AddViewRowInfo creates them with group and
            // number set to -1.
            List<TableAttribute> tableAttributes = ReportUnit.AllSimplechanel.FindAll(t =>
                                             t.Project == "时间" || t.Project == "日期" || t.Project == "序号");
            foreach (TableAttribute tableAttribute in tableAttributes)
            {
                // With either combo empty, the rows keep their current group and number.
                if (string.IsNullOrEmpty(cmbSimpleGroup.Text) || string.IsNullOrEmpty(cmbSimpleNo.Text))
                {

                }
                else
                {
                    // Giving the base rows the current group and number lets ViewSerialNo's group
                    // filter include them.
                    tableAttribute.SimpleGroupName = PartHelper.GetIntInString(cmbSimpleGroup.Text);
                    tableAttribute.SimpleGroupNo = PartHelper.GetIntInString(cmbSimpleNo.Text);
                }
                

            }
        }
        /// <summary>
        /// 刷新 样品编号选框
        /// </summary>
        private void RefreshSampleNoComboBox()
        {
            // Only samples of the selected group contribute, and each number appears once.
            List<int> simpleGroupNos = GetAllSampleUnit().Where(simpleInfo => simpleInfo.SimpleGroupName ==
                                                 PartHelper.GetIntInString(cmbSimpleGroup.Text))
                .Select(simpleInfo => simpleInfo.SimpleGroupNo).Distinct().ToList();
            // Binding a new list replaces the items; SimpleGroupInit later looks up int values in
            // it.
            cmbSimpleNo.DataSource = simpleGroupNos;
        }
        /// <summary>
        /// 重置报表通道列表
        /// </summary>
        private void RefreshReportChannel()
        {
            // Without both a group and a number no sample can be chosen, so nothing is refreshed.
            if (cmbSimpleGroup.Text == "" || cmbSimpleNo.Text == "")
            {

            }
            else
            {
                List<DataSimpleUnit> allSampleUnit = GetAllSampleUnit();
                // The first sample that matches both the group number and the sample number is
                // used.
                var ds = allSampleUnit.Find(t => t.SimpleGroupName ==
                                                PartHelper.GetIntInString(cmbSimpleGroup.Text) && t.SimpleGroupNo == Int32.Parse(cmbSimpleNo.Text.ToString()));
                // Only channels whose IsContinue equals the sample's IsContinueAddr are shown; a
                // missing sample gives none, and the loop further down then removes all of its
                // stored channels.
                List<SimpleChannel> viewChannels = ds == null ? new List<SimpleChannel>() : ds.ChannelSetLst.FindAll(t => t.IsContinue == ds.IsContinueAddr);
                // When no samples exist at all, every stored channel and column row is dropped
                // before the merge.
                if (allSampleUnit.Count == 0)
                {
                    reportUnit.ReportChannelLst.Clear();
                    reportUnit.TableAttributes.Clear();
                    reportUnit.AllSimplechanel.Clear();
                }
                foreach (SimpleChannel channel in viewChannels)
                {
                    ReportChannel reportChannel = new ReportChannel();
                    DataVarInfo varInfo = ProjectControl.Instance.ProjectPortVarControl.GetDataVarInfoByID(channel.ChannelVarId);
                    reportChannel.Addr = PartHelper.GetVarInfoName(varInfo);
                    reportChannel.Channel = channel.Channel;
                    reportChannel.ChannelName = channel.ChannelName;
                    reportChannel.DataStyle = varInfo.DataType;
                    reportChannel.DataFormat = varInfo.DataFmt;
                    reportChannel.SimpleGroupName = channel.SimpleGroupName;
                    reportChannel.SimpleGroupNo = channel.SimpleGroupNo;
                    // WordNum is half the variable's Count, with 1 as the least: Count 4 gives 2,
                    // Count 2 gives 1, and Count 1 gives 0, which is raised to 1.
                    reportChannel.WordNum = varInfo.Count / 2 > 1 ? varInfo.Count / 2 : 1;
                    //查重
                    int tempIndex = reportUnit.ReportChannelLst.FindIndex(t => t.SimpleGroupName == reportChannel.SimpleGroupName
                                                   && t.SimpleGroupNo == reportChannel.SimpleGroupNo && t.Channel == reportChannel.Channel);
                    // An entry with the same group, number and channel is updated in place, so
                    // colour, alignment, encoding and digit counts chosen earlier are kept; only
                    // fields taken from the variable and the sample are overwritten.
                    if (tempIndex != -1)
                    {
                        ReportChannel tempTriggerListChanel = reportUnit.ReportChannelLst[tempIndex];
                        tempTriggerListChanel.Addr = reportChannel.Addr;
                        tempTriggerListChanel.Channel = reportChannel.Channel;
                        tempTriggerListChanel.ChannelName = reportChannel.ChannelName;
                        tempTriggerListChanel.DataStyle = reportChannel.DataStyle;
                        tempTriggerListChanel.DataFormat = reportChannel.DataFormat;
                        tempTriggerListChanel.SimpleGroupName = reportChannel.SimpleGroupName;
                        tempTriggerListChanel.SimpleGroupNo = reportChannel.SimpleGroupNo;

                        tempTriggerListChanel.WordNum = reportChannel.WordNum;
                        // The new data type or format may allow fewer digits, so the stored
                        // integer and decimal counts are clamped again.
                        LimitIntegerDecimal(tempTriggerListChanel);
                    }
                    else
                    {
                        // New entries are added with the defaults of ReportChannel, without
                        // LimitIntegerDecimal.
                        reportUnit.ReportChannelLst.Add(reportChannel);
                    }
                }
                //去除掉采集项中取消没有的数据
                //当前配置中的节点
                realViewChannel = RealViewChannel();
                // Entries are collected first and removed afterwards, so removals do not shift the
                // indexes of the loop over realViewChannel.
                List<ReportChannel> removeChannel = new List<ReportChannel>();
                for (int i = 0; i < realViewChannel.Count; i++)
                {
                    ReportChannel info = realViewChannel[i];
                    int index = viewChannels.FindIndex(t => t.SimpleGroupName == info.SimpleGroupName
                                                   && t.SimpleGroupNo == info.SimpleGroupNo && t.Channel == info.Channel);
                    if (index == -1)
                    {
                        removeChannel.Add(info);
                    }
                }
                foreach (ReportChannel channel in removeChannel)
                {
                    realViewChannel.Remove(channel);
                    // RealViewChannel returns a new list from FindAll, so the entry must also be
                    // removed from the stored ReportChannelLst.
                    reportUnit.ReportChannelLst.Remove(channel);
                }
                //通道属性配置范围
                ChannalLstdgv.AutoGenerateColumns = false;
                // The grid is bound to realViewChannel, the same list the property handlers index
                // with ChannalLstdgvCurIndex.
                ChannalLstdgv.DataSource = realViewChannel;
                
                // Same clamp as in SimpleGroupInit: an index past the end moves to the last
                // channel, and an empty list gives -1 and returns.
                ChannalLstdgvCurIndex = ChannalLstdgvCurIndex < realViewChannel.Count ? ChannalLstdgvCurIndex : realViewChannel.Count - 1;
                if (ChannalLstdgvCurIndex < 0) return;
                ChannalLstdgv.BindingContext[ChannalLstdgv.DataSource].Position = ChannalLstdgvCurIndex;
                SelectCurRow(ChannalLstdgvCurIndex);
                // The scale tag panel follows IsSelect of the first channel, which exists because
                // of the return above.
                pnlScaleTag.Visible = realViewChannel[0].IsSelect;
            }
        }
        /// <summary>
        /// 重设/限制 整数/小数位数 上限和下限
        /// </summary>
        /// <param name="chanelInfo"></param>
        public void LimitIntegerDecimal(ReportChannel chanelInfo)
        {
            // The enum names of the format and the data type are what ConvertHelper takes to work
            // out the digit limits.
            string[] strDatFmtTypes = { Enum.GetName(typeof(DigitalFmts), chanelInfo.DataFormat), Enum.GetName(typeof(VarDataTypes), chanelInfo.DataStyle) };
            bool isHex = strDatFmtTypes[0] == "Hex";
            bool isBcd = strDatFmtTypes[0] == "BCD";
            int numericLen = ConvertHelper.NumericLen(strDatFmtTypes[0], strDatFmtTypes[1]);
            Int32 NumericValue = Convert.ToInt32(chanelInfo.IntegerNum);//整数位数
            Int32 decimalValue = Convert.ToInt32(chanelInfo.DecimalNum);//小数位数
            // Hex and BCD formats keep no decimal digits, so the decimal count is forced to 0
            // before any limit is applied.
            if (isHex | isBcd) decimalValue = 0;
            int maxDecimal = ConvertHelper.DecimalLen(strDatFmtTypes[0], strDatFmtTypes[1], true);
            if (decimalValue > maxDecimal)
            {
                decimalValue = maxDecimal;
            }
            // Decimals are capped first, and the integer limit is what remains of the total width:
            // NumericLen 10 with 3 decimals allows 7 integer digits, so an IntegerNum of 9 becomes
            // 7.
            int maxInteger = numericLen - decimalValue;
            // At least one integer digit is always allowed, even when the decimals use the whole
            // width.
            if (maxInteger < 1) maxInteger = 1;
            if (NumericValue > maxInteger)
            {
                NumericValue = maxInteger;
            }
            // Only changed values are written back to the channel.
            if (chanelInfo.IntegerNum != NumericValue)
            {
                chanelInfo.IntegerNum = NumericValue;
            }
            if (chanelInfo.DecimalNum != decimalValue)
            {
                chanelInfo.DecimalNum = decimalValue;
            }
        }
        /// <summary>
        /// 刷新通道属性 
        /// </summary>
        private void RefreshChannel()
        {
            // The channel list is rebuilt first, because RefreshViewTable builds its column rows
            // from ReportChannelLst.
            RefreshReportChannel(); //重置通道
            RefreshViewTable();
        }

        private List<ReportChannel> RealViewChannel()
        {
            // FindAll returns a new list on each call, so callers that remove from it must also
            // remove from ReportChannelLst.
            return reportUnit.ReportChannelLst.FindAll(t => t.SimpleGroupName == PartHelper.GetIntInString(cmbSimpleGroup.Text) && t.SimpleGroupNo == Int32.Parse(cmbSimpleNo.Text.ToString()));
        }

        /// <summary>
        /// 把构成连续采样地址的样品组的通道配置信息更新replist
        /// </summary>
        private void AddViewChannel()
        {
            // The widths of the current columns set the width given to newly created channel
            // columns.
            List<Int32> colSpaceList = reportUnit.TableAttributes.Select(col => col.ColSpace).ToList();
            for (int i = 0; i < colSpaceList.Count; i++)
            {
                // Negative widths count as 0 in the total and the average.
                if (colSpaceList[i] < 0)
                {
                    colSpaceList[i] = 0;
                }
            }
            int allColWidth = colSpaceList.Sum();
            // A total of zero is raised to 1 before it is used.
            if (allColWidth == 0) allColWidth = 1;
            int perColWidth = 10;
            if (colSpaceList.Count > 0)
            {
                // New columns get the average width when it is above 10: widths 30, 50 and -5
                // count as 30, 50 and 0, sum 80, average 26.67, giving 26; with no columns the
                // width stays 10.
                perColWidth = allColWidth * 1.0 / colSpaceList.Count > perColWidth
                    ? (int)(allColWidth * 1.0 / colSpaceList.Count)
                    : perColWidth;
            }
            foreach (ReportChannel item in reportUnit.ReportChannelLst)
            {
                //为空则添加,有则更新不存在则添加
                TableAttribute chanel = reportUnit.AllSimplechanel.Find(t =>
                    t.SimpleGroupName == item.SimpleGroupName && t.SimpleGroupNo == item.SimpleGroupNo &&
                    t.Channel == item.Channel);
                if (chanel == null)
                {
                    TableAttribute dt = new TableAttribute();
                    StringRes titleDescribe = new StringRes();
                    // The title's default text starts as the new attribute's Describe.
                    titleDescribe.DefaultText[0] = dt.Describe;
                    dt.TitleDescribe = titleDescribe;
                    dt.SimpleGroupName = item.SimpleGroupName;
                    dt.SimpleGroupNo = item.SimpleGroupNo;
                    dt.Channel = item.Channel;
                    dt.Project = "通道" + item.Channel;
                    dt.ChannelName = item.ChannelName;
                    // A default text of "NA" is replaced by the channel name, and Describe takes
                    // the resulting text, so both show the same title.
                    dt.Describe = dt.TitleDescribe.DefaultText[0] = dt.TitleDescribe.DefaultText[0] == "NA" ? (dt.TitleDescribe.DefaultText[0] = dt.ChannelName) : dt.TitleDescribe.DefaultText[0];
                    dt.BtnTitle = "...";
                    // A new column gets perColWidth only while the total plus one more column is
                    // narrower than the canvas, else 0; allColWidth is not increased in the loop,
                    // so every column added in one call is tested against the same total.
                    dt.ColSpace = allColWidth + perColWidth < HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.Width ? perColWidth : 0;
                    reportUnit.AllSimplechanel.Add(dt);
                }
                else
                {
                    // Existing rows keep their title and width; only the channel name follows the
                    // sample.
                    if (chanel.ChannelName != item.ChannelName)
                    {
                        chanel.ChannelName = item.ChannelName;
                    }
                }
            }

            //去除掉采集项中取消没有的数据通道
            List<TableAttribute> removeChannel = new List<TableAttribute>();
            foreach (TableAttribute item in reportUnit.AllSimplechanel)
            {
                // Serial number, time and date rows have no channel, so this loop never removes
                // them.
                if (item.Project == "序号" || item.Project == "时间" || item.Project == "日期")//查找
                {
                }
                else if (reportUnit.ReportChannelLst.Find(t =>
                    t.SimpleGroupName == item.SimpleGroupName && t.SimpleGroupNo == item.SimpleGroupNo &&
                    t.Channel == item.Channel) == null)
                {
                    // Rows whose channel is gone are collected first, because removing from a
                    // List<T> inside foreach throws InvalidOperationException.
                    removeChannel.Add(item);
                }
            }
            foreach (TableAttribute simpleGroupUnit in removeChannel)
            {
                reportUnit.AllSimplechanel.Remove(simpleGroupUnit);
            }
        }
        /// <summary>
        /// 刷新表头 
        /// </summary>
        private void RefreshViewTable()
        {
            //1.根据样样品组生成对应的基本报告头 
            AddViewChannel();//刷新表头
            //刷新
            ViewSerialNo(chkViewSerialNo.Checked, chkViewDate.Checked, chkViewTime.Checked);
            // This path takes the three flags from the check boxes, while SimpleGroupInit uses the
            // values stored on the report unit; column sizes are set after the attribute list is
            // rebuilt.
            SetReportColumnSize();
        }
        /// <summary>
        /// 添加缺少的序号、时间、日期列信息
        /// </summary>
        private void AddBaseViewInfo()
        {
            // Each base row is added only when no row with its Project key exists, so repeated
            // calls create no duplicates.
            if (reportUnit.AllSimplechanel.FindIndex(t => t.Project == "序号") == -1)
            {
                AddViewRowInfo("序号");
            }
            if (reportUnit.AllSimplechanel.FindIndex(t => t.Project == "时间") == -1)
            {
                AddViewRowInfo("时间");
            }
            if (reportUnit.AllSimplechanel.FindIndex(t => t.Project == "日期") == -1)
            {
                AddViewRowInfo("日期");
            }
        }
        /// <summary>
        /// 初始化列信息
        /// </summary>
        /// <param name="project"></param>
        private void AddViewRowInfo(string project)
        {

            TableAttribute dt = new TableAttribute();
            StringRes titleDescribe = new StringRes();
            titleDescribe.DefaultText[0] = dt.Describe;
            dt.TitleDescribe = titleDescribe;
            // Group, number and channel start at -1; SetBaseViewInfoGroupAndNo later sets group
            // and number to the current selection.
            dt.SimpleGroupName = -1;
            dt.SimpleGroupNo = -1;
            dt.Project = project;
            // Project keeps the fixed key used for lookups, while ChannelName gets the text
            // LanguageHelper returns for it.
            dt.ChannelName = LanguageHelper.Ins.GetValueFromText(project);
            dt.Channel = -1;
            // Same "NA" rule as in AddViewChannel: the channel name becomes both the default text
            // and Describe.
            dt.Describe = dt.TitleDescribe.DefaultText[0] = dt.TitleDescribe.DefaultText[0] == "NA" ? dt.TitleDescribe.DefaultText[0] = dt.ChannelName : dt.TitleDescribe.DefaultText[0];
            dt.BtnTitle = "...";
            // Base columns start at width 10, unlike channel columns, which use the computed
            // average.
            dt.ColSpace = 10;
            reportUnit.AllSimplechanel.Add(dt);
        }
        /// <summary>
        /// 开启基础属性（日期、时间、序号）后对应的报告列属性（TableAttribute）处理
        /// </summary>
        /// <param name="serialNo">序号状态</param>
        /// <param name="date">日期状态</param>
        /// <param name="time">时间状态</param>
        private void ViewSerialNo(bool serialNo, bool date, bool time)
        {
            // Base rows get the current group and number before the early returns, so this happens
            // even when the rest is skipped.
            SetBaseViewInfoGroupAndNo();
            // While isLoading is set outside creation, or while isOpenSampleWithoutReset is set,
            // the existing TableAttributes are kept unchanged.
            if ((!isOncreate && isLoading) || isOpenSampleWithoutReset)//在初始化或者加载时当通过字符串管理器加载后这里不使用
            {
                return;
            }
            // Without both a group and a number, the filters below would match no sample, so the
            // list is left as it is.
            if (string.IsNullOrEmpty(cmbSimpleGroup.Text) || string.IsNullOrEmpty(cmbSimpleNo.Text))
                return;
            // Each branch keeps the current sample's rows and drops the base rows whose flag is
            // off; with serialNo and time on and date off, the branch that drops only date rows
            // applies. Channel rows pass every Project test.
            if (serialNo && !(date || time))
                MidTabAbs = reportUnit.AllSimplechanel.FindAll(t =>
                    t.SimpleGroupName == PartHelper.GetIntInString(cmbSimpleGroup.Text) && t.SimpleGroupNo == PartHelper.GetIntInString(cmbSimpleNo.Text) &&
                    t.Project != "日期" && t.Project != "时间");
            else if (date && !(serialNo || time))
            {
                MidTabAbs = reportUnit.AllSimplechanel.FindAll(t => t.SimpleGroupName == PartHelper.GetIntInString(cmbSimpleGroup.Text) && t.SimpleGroupNo == PartHelper.GetIntInString(cmbSimpleNo.Text) &&
                                                     t.Project != "序号" && t.Project != "时间");
            }
            else if (time && !(serialNo || date))
            {
                MidTabAbs = reportUnit.AllSimplechanel.FindAll(t => t.SimpleGroupName == PartHelper.GetIntInString(cmbSimpleGroup.Text) && t.SimpleGroupNo == PartHelper.GetIntInString(cmbSimpleNo.Text) &&
                                                     t.Project != "序号" && t.Project != "日期");
            }
            else if (!serialNo && date && time)
            {
                MidTabAbs = reportUnit.AllSimplechanel.FindAll(t => t.SimpleGroupName == PartHelper.GetIntInString(cmbSimpleGroup.Text) && t.SimpleGroupNo == PartHelper.GetIntInString(cmbSimpleNo.Text) &&
                                                     t.Project != "序号" //日期、时间
                                                     );
            }
            else if (!date && serialNo && time)
            {//序号 时间
                MidTabAbs = reportUnit.AllSimplechanel.FindAll(t => t.SimpleGroupName == PartHelper.GetIntInString(cmbSimpleGroup.Text) && t.SimpleGroupNo == PartHelper.GetIntInString(cmbSimpleNo.Text) &&
                                                     t.Project != "日期" //序号 时间
                                                     );
            }
            else if (!time && serialNo && date)
            {
                MidTabAbs = reportUnit.AllSimplechanel.FindAll(t => t.SimpleGroupName == PartHelper.GetIntInString(cmbSimpleGroup.Text) && t.SimpleGroupNo == PartHelper.GetIntInString(cmbSimpleNo.Text) &&
                                                     t.Project != "时间" //序号日期
                                                     );
            }
            else if (time && serialNo && date)
            {//所有的
                // All three flags on: every row of the current sample is kept.
                MidTabAbs = reportUnit.AllSimplechanel.FindAll(t => t.SimpleGroupName == PartHelper.GetIntInString(cmbSimpleGroup.Text) && t.SimpleGroupNo == PartHelper.GetIntInString(cmbSimpleNo.Text));
            }
            else
            {
                // All three flags off: serial number, date and time rows are all removed.
                MidTabAbs = reportUnit.AllSimplechanel.FindAll(t => t.SimpleGroupName == PartHelper.GetIntInString(cmbSimpleGroup.Text) && t.SimpleGroupNo == PartHelper.GetIntInString(cmbSimpleNo.Text) &&
                                                     t.Project != "序号" && t.Project != "日期" && t.Project != "时间");
            }
            // Only rows with IsSelect reach TableAttributes, which is replaced by a new list and
            // rebound to the grid.
            reportUnit.TableAttributes = MidTabAbs.FindAll(t => t.IsSelect == true);
            TableTitleLst.DataSource = reportUnit.TableAttributes;
        }

        private void DisplayEachSelectedChannelCfg()
        {
            ReportChannel selectInfo = null;
            try
            {
                // A stale index, -1 included, throws ArgumentOutOfRangeException, and the first
                // channel is shown instead.
                selectInfo = RealViewChannel()[ChannalLstdgvCurIndex];
            }
            catch (ArgumentOutOfRangeException)
            {
                selectInfo = RealViewChannel()[0];
            }
            string[] strDatFmtTypes = { Enum.GetName(typeof(DigitalFmts), selectInfo.DataFormat), Enum.GetName(typeof(VarDataTypes), selectInfo.DataStyle) };
            bool isHex = strDatFmtTypes[0] == "Hex";
            bool isBcd = strDatFmtTypes[0] == "BCD";
            // The same digit limits as in LimitIntegerDecimal are computed for the editors.
            int numericLen = ConvertHelper.NumericLen(strDatFmtTypes[0], strDatFmtTypes[1]);
            Int32 NumericValue = Convert.ToInt32(selectInfo.IntegerNum);//整数位数
            Int32 decimalValue = Convert.ToInt32(selectInfo.DecimalNum);//小数位数
            if (isHex | isBcd) decimalValue = 0;
            // Here the integer limit uses the decimal count before maxDecimal caps it, whereas
            // LimitIntegerDecimal caps decimals first.
            int maxInteger = numericLen - decimalValue;
            if (maxInteger < 1) maxInteger = 1;
            if (NumericValue > maxInteger)
            {
                NumericValue = maxInteger;
            }
            int maxDecimal = ConvertHelper.DecimalLen(strDatFmtTypes[0], strDatFmtTypes[1], true);
            if (decimalValue > maxDecimal)
            {
                decimalValue = maxDecimal;
            }
            // Decimal controls are hidden for Hex, and shown but disabled for BCD, which also
            // keeps no decimal digits.
            labDecimal.Visible = false;
            nudDecimalNum.Visible = false;
            if (!isHex)
            {
                labDecimal.Visible = true;
                nudDecimalNum.Visible = true;
            }
            labDecimal.Enabled = true;
            nudDecimalNum.Enabled = true;
            if (isBcd)
            {
                labDecimal.Enabled = false;
                nudDecimalNum.Enabled = false;
            }
            // Each control handler is detached while its value is set and attached again
            // afterwards. Without this, showing a channel would fire the handlers, and they write
            // back into realViewChannel. Maximum is set before Value because NumericUpDown throws
            // when Value exceeds Maximum. NumericValue is already capped at maxInteger, so the
            // order holds.
            nudIntegerNum.ValueChanged -= new EventHandler(this.nudIntegerNum_Value);
            nudIntegerNum.Maximum = maxInteger;
            nudIntegerNum.Value = NumericValue;
            nudIntegerNum.ValueChanged += new EventHandler(this.nudIntegerNum_Value);
            nudDecimalNum.ValueChanged -= new EventHandler(this.nudDecimalNum_Value);
            nudDecimalNum.Maximum = maxDecimal;
            nudDecimalNum.Value = decimalValue;
            nudDecimalNum.ValueChanged += new EventHandler(this.nudDecimalNum_Value);
            chkLead.Checked = selectInfo.IsLead;
            cmbAlignStyle.SelectedValueChanged -= new EventHandler(this.cmbAlignStyle_SelectedValueChanged);
            cmbAlignStyle.SelectedIndex = selectInfo.AlignStyle;
            cmbAlignStyle.SelectedValueChanged += new EventHandler(this.cmbAlignStyle_SelectedValueChanged);
            cmbEncode.SelectedValueChanged -= new EventHandler(this.cmbEncode_SelectValueChanged);
            cmbEncode.SelectedIndex = selectInfo.EncodeMode;
            cmbEncode.SelectedValueChanged += new EventHandler(this.cmbEncode_SelectValueChanged);
            nudWordNum.ValueChanged -= new EventHandler(this.nudWordNum_Value);
            // The word count editor shows at least 1, the same floor RefreshReportChannel uses.
            nudWordNum.Value = selectInfo.WordNum > 1 ? selectInfo.WordNum : 1;
            nudWordNum.ValueChanged += new EventHandler(this.nudWordNum_Value);          
            cmbChannelColor.SelectedColorChanged -= new EventHandler(this.cmbChannelColor_SelectedColorChanged);
            // The stored int colour is turned back into a colour for the picker.
            cmbChannelColor.Color = ConvertHelper.IntToColor(selectInfo.ViewColor);
            cmbChannelColor.SelectedColorChanged += new EventHandler(this.cmbChannelColor_SelectedColorChanged);
        }
        #endregion
        #endregion
        #region 公共数据处理方法
        /// <summary>
        /// 获取所有试样
        /// </summary>
        /// <returns>所有试样</returns>
        private List<DataSimpleUnit> GetAllSampleUnit()
        {
            // ToList gives callers a new list over the configured samples, so their filtering and
            // Find calls work on that list, not on the configuration's own.
            return ProjectControl.Instance.ProjectSimpleControl.GetSimpleConfig().DataSimpleUintsLst.ToList();
        }

        #endregion
    }
}
