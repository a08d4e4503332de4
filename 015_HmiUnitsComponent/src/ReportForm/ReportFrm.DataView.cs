/*
 * Handles the events of a report settings form: column widths of the report table, validation of
 * the search time range, the search-mode panels, the sample-selection dialog, the channel grid and
 * the column-title grid. Most handlers write straight into the shared `reportUnit` and
 * `realViewChannel`, then refresh a grid. Changes to titles, fonts, languages or formats lead to
 * `SetReportColumnSize`, which writes `ColSpace` into `reportUnit.TableAttributes` for
 * `TableTitleLst` to show. Selecting a channel row stores `ChannalLstdgvCurIndex`, and the digit
 * and word-count handlers use that index to decide which channel they edit. While `isLoading` is
 * set, width calculation reads the saved unit instead of the controls.
 */
using DotNet.Utilities;
using Hmi.BaseTool;
using Hmi.Project.Control;
using Hmi.Project.Enums;
using Hmi.Project.Res;
using Hmi.Project.Units.Comm;
using Hmi.Project.Units.Data;
using Hmi.Project.Units.Style;
using Hmi.Project.Var;
using Hmi.Units.Component.DataHandle;
using Hmi.UI;
using Hmi.UI.Forms;
using Hmi.UI.Forms.General.ResourceForm;
using Hmi.OBVITEC.Core.Tool;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


namespace Hmi.Units.Component.ReportForm
{
  public partial class ReportFrm
  {
    #region 日期格式、时间格式、通道列表事件

    /// <summary>
    /// Shows or hides the language selector for column titles and switches the title font preview
    /// between the per-language style and the base style. It then recalculates the widths when
    /// automatic widths are on, because the measured title text depends on the language setting.
    /// </summary>
    private void chkUseMultiLan_Checked(object sender, EventArgs e)
    {
      var chk = sender as CheckBox;

      labMutiPerColTitle.Visible = chk.Checked;
      cmbMutiPerColTitle.Visible = chk.Checked;
      if (chk.Checked)
      {
        InitMuti(tempTitleBarStyle);
        // The per-language style is applied only when `MutiStyles` exists and has an entry at the
        // selected index; otherwise the preview keeps its current font.
        if (tempTitleBarStyle.MutiStyles!=null&&tempTitleBarStyle.MutiStyles.Count > cmbMutiPerColTitle.SelectedIndex)
        {
          this.pnlTitleBarstr.SetFontProperty(tempTitleBarStyle.MutiStyles[cmbMutiPerColTitle.SelectedIndex]);
        }
        // Keeps the element-title language selector on the same language as the column-title
        // selector.
        if (cmbMutiElementTitle.SelectedIndex != cmbMutiPerColTitle.SelectedIndex)
        {
          cmbMutiElementTitle.SelectedIndex = cmbMutiPerColTitle.SelectedIndex;
        }
      }
      else
      {
        this.pnlTitleBarstr.SetFontProperty(tempTitleBarStyle);
      }
      if (chkAutoRowColWidth.Checked)
      {
        SetReportColumnSize();
      }
      // Refreshing re-runs `TableTitleLst_CellFormatting`, which picks the title text for the
      // language now selected.
      TableTitleLst.Refresh();
    } 

    /// <summary>
    /// 是否显示列标题改变事件，如果自动列宽value：触发SetReportColumnSize方法设置宽度
    /// </summary>
    private void ChkViewPerColTitle_CheckedChanged(object sender, EventArgs e)
    {
      pnlTitleFontSet.Visible = chkViewPerColTitle.Checked;
      pnlTitleBarstr.Visible = chkViewPerColTitle.Checked;
      labPerColTitle.Visible = chkViewPerColTitle.Checked;
      cmbPerColTitle.Visible = chkViewPerColTitle.Checked;

      // Widths must be recalculated because `SetReportColumnSize` counts the header width only
      // when column titles are shown; otherwise the header counts as 1.
      if (chkAutoRowColWidth.Checked)
      {
        SetReportColumnSize();
      }
    }

    /// <summary>
    /// 自动设置列宽是否checked选项改变触发该事件,执行SetReportColumnSize方法设置宽度
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void chkAutoRowColWidt_Checked(object sender, EventArgs e)
    {
      var chk = sender as CheckBox;
      // Column 2 holds the column width, so it can't be edited while widths are automatic.
      // `SetReportColumnSize` then either measures new widths or checks the manual total.
      TableTitleLst.Columns[2].ReadOnly = chk.Checked;
      SetReportColumnSize();
    }

    /// <summary>
    /// 自动设置行列宽,isAutoRowColWidth为值，IsViewEachColTitle为真时，设置为标题长度，isViewSerialNo为真为设置值长度（取大者）
    /// </summary>
    private void SetReportColumnSize()
    {
      // While loading, each setting comes from the saved `reportUnit`, not from the controls, so
      // the widths follow the stored configuration.
      var isAutoRowColWidthVal = isLoading ? reportUnit.IsAutoRowColWidth : chkAutoRowColWidth.Checked;
      var isViewEachColTitle = isLoading ? reportUnit.IsViewEachColTitle : chkViewPerColTitle.Checked;
      var isViewMultiLan= isLoading ? reportUnit.IsUseMultiLan : chkUseMultiLan.Checked;
      var titleStyle = isLoading ? reportUnit.TitleBarStyle.DeepCopyByBinary() : pnlTitleBarstr.GetFontProperty();
      InitMuti(titleStyle);
      var chanelStyle = isLoading ? reportUnit.ListFontStyle.DeepCopyByBinary() : pnlstTableStr.GetFontProperty();
      // Automatic mode sets each column's `ColSpace` to the larger of its header width and the
      // width of a sample value. For example, a title 60 pixels wide over values 45 pixels wide
      // gives 60.
      if (isAutoRowColWidthVal)  ///自动设置列的间距，且设为只读
      {
        using (Graphics graphics = CreateGraphics())
        {
          foreach (var item in reportUnit.TableAttributes)
          {
            int textHeadWidth=0;
            // Starting values of 0 and 1 keep the result at least 1 when a case measures nothing.
            int textOtherWidth = 1;
            var title = item.TitleDescribe.DeepClone();
            if (!isViewMultiLan)
            {
              title.ResetDefultValue(); //取出默认值用于尺寸计算
            }
            // 获取头文本尺寸的宽度
            textHeadWidth = isViewEachColTitle ? PartHelper.GetTextSizeMuti(graphics, title, titleStyle, -1) .Width: 1;

            // 根据数据格式设置不同的尺寸计算方式
            switch (item.Project)
            {
              case "序号":
                // The sample is `numSerialNum` zeros. A value of 4 measures "0000"; a value of 0
                // or 1 measures "0", because `PadLeft` never shortens the string.
                textOtherWidth = PartHelper.GetTextSize(graphics, "0".PadLeft(int.Parse(numSerialNum.Value.ToString()), '0'),chanelStyle.Fonts.Name, chanelStyle.Fonts.Size).Width;
                
                break;
              case "日期":
                // The date and time columns measure the text of the chosen format entry itself.
                // While loading, the entry's index comes from the saved `DateFormat` or
                // `TimeFormat`.
                textOtherWidth = PartHelper.GetTextSize(graphics, cmbDateFormat.Items[isLoading ? reportUnit.DateFormat : cmbDateFormat.SelectedIndex].ToString(), chanelStyle.Fonts.Name, chanelStyle.Fonts.Size).Width;
                break;
              case "时间":
                textOtherWidth = PartHelper.GetTextSize(graphics, cmbTimeFormat.Items[isLoading ? reportUnit.TimeFormat : cmbTimeFormat.SelectedIndex].ToString(), chanelStyle.Fonts.Name, chanelStyle.Fonts.Size).Width;
                break;
              default:
                // Any other row is a data channel, matched by channel number. If no visible
                // channel matches, `continue` skips the row and leaves its `ColSpace` unchanged.
                var targetInfo = realViewChannel.ToList().Find(t => t.Channel == item.Channel);
                if (targetInfo == null)
                {
                  continue;
                }

                string text = null;
                // The sample uses the channel's digit counts. `IntegerNum` 3 with `DecimalNum` 2
                // gives "000.00"; `IntegerNum` 3 with `DecimalNum` 0 gives "000".
                if (targetInfo.DecimalNum == 0)
                {
                  text = "0".PadLeft(int.Parse(targetInfo.IntegerNum.ToString()), '0');
                }
                else
                {
                  text = "0".PadLeft(targetInfo.IntegerNum, '0') + "." + "0".PadLeft(targetInfo.DecimalNum, '0');
                }
                textOtherWidth = HmiRenderHelper.GetWidth(graphics, text, chanelStyle.Fonts.Name, chanelStyle.Fonts.Size);
                break;
            }
            // 考虑列标题和数据格式的宽度，选择最大的间距设置
            item.ColSpace = textHeadWidth > textOtherWidth ? textHeadWidth : textOtherWidth;
          }
        }
        // 刷新表格控件的显示
        TableTitleLst.Refresh();
      }
      else ///设置列的间距，且设为可读写
      {
        // Manual mode only checks that the selected columns fit between the panel's X position and
        // the canvas width. For example, with a canvas 800 wide, X at 100 and selected widths of
        // 300, 250 and 200, the total of 750 exceeds 700, so the widths are redistributed.
        List<int> rectWidthList = reportUnit.TableAttributes.FindAll(new Predicate<TableAttribute>(t => t.IsSelect)).Select(col => col.ColSpace).ToList();
        Rectangle rectangle = locationPanel1.GetRectangle();
        ///通道当前列宽之和大于画布宽度
        if (rectWidthList.Sum() > HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.Width - rectangle.X)
        {
          MessageBox.Show(LanguageHelper.Ins.GetValueFromText("控件列宽之和超过控件最大宽度，将重新分配"));
          // The redistribution is limited to the sample group and number chosen in the two combo
          // boxes, and it fits the columns into the panel rectangle's width.
          int selectGroup = PartHelper.GetIntInString(cmbSimpleGroup.Text);
          // An empty or non-numeric sample number box gives -1, as GetIntInString gives for the
          // group box.
          int selectSampleNo;
          if (!int.TryParse(cmbSimpleNo.Text, out selectSampleNo)) selectSampleNo = -1;
          ReportControl.ReSetColWidthByCtrlWidth(reportUnit, selectGroup, selectSampleNo, rectangle.Width);
          TableTitleLst.Refresh();
        }
      }
    }

    /// <summary>
    /// 时间文本框改变，给文本框注册事件
    /// </summary>
    private void RegisterTxtEvent()
    {
      // All six hour, minute and second boxes share one handler, which decides what to do from the
      // control's `Name`. The names must therefore match the cases in `txtFromPeriod_TextChanged`.
      txtFromHour.TextChanged += new EventHandler(txtFromPeriod_TextChanged);
      txtFromMin.TextChanged += new EventHandler(txtFromPeriod_TextChanged);
      txtFromSec.TextChanged += new EventHandler(txtFromPeriod_TextChanged);
      txtToHour.TextChanged += new EventHandler(txtFromPeriod_TextChanged);
      txtToMin.TextChanged += new EventHandler(txtFromPeriod_TextChanged);
      txtToSec.TextChanged += new EventHandler(txtFromPeriod_TextChanged);
    }

    /// <summary>
    /// 事件触发：时分秒文本改变的时候对控件进行校验
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void txtFromPeriod_TextChanged(object sender, EventArgs e)
    {
      var t = sender as TextBox;
      bool isTime;
      int testTime;
      // Text that doesn't parse as an integer, including an empty box, is replaced by the matching
      // part of the saved period. Boxes whose name contains "From" read the start period; the
      // others read the end period.
      isTime = int.TryParse((sender as TextBox).Text, out testTime);
      if (!isTime)
      {
        MessageBox.Show(LanguageHelper.Ins.GetValueFromText("只能输入正整数"));
        // The value is overwritten by `ConvertHelper.GetTime` on either branch; the default only
        // declares the variable.
        var time = new DateTime();
        if (t.Name.Contains("From"))
          time = ConvertHelper.GetTime(reportUnit.SearchFromTimePeriod);
        else
          time = ConvertHelper.GetTime(reportUnit.SearchToTimePeriod);
        switch (t.Name)
        {
          case "txtFromHour":
          case "txtToHour":
            t.Text = time.Hour.ToString();
            break;
          case "txtFromMin":
          case "txtToMin":
            t.Text = time.Minute.ToString();
            break;
          case "txtToSec":
          case "txtFromSec":
            t.Text = time.Second.ToString();
            break;
          default:
            break;
        }
      }
      else
      {
        // Parsed values are capped rather than rejected: typing 75 in a minute box sets "59", and
        // 30 in an hour box sets "23". That new text raises `TextChanged` again and now passes.
        switch (t.Name)
        {
          case "txtFromHour":
          case "txtToHour":
            TextBox textbox = t;
            textbox.Text = testTime <= 23 ? t.Text : "23";
            break;
          case "txtFromMin":
          case "txtToMin":
          case "txtToSec":
          case "txtFromSec":
            TextBox text = t;
            text.Text = testTime <= 59 ? t.Text : "59";
            break;
          default:
            break;
        }
      }
    }
    #endregion

    #region 数据查询

    /// <summary>
    /// 数据查询方式
    /// </summary>
    private void DateSearch_Check(object sender, EventArgs e)
    {
      // Each of the three search-mode handlers places its own group at (21, 80) and ties that
      // group's visibility to its radio button, so the groups share one area of the form.
      var dateBtn = sender as RadioButton;
      //显示相关面板
      grpDate.Visible = dateBtn.Checked;

      // 设置面板位置
      grpDate.Left = 21;
      grpDate.Top = 80;
    }

    private void PeriodSearch_Check(object sender, EventArgs e)
    {
      var periodBtn = sender as RadioButton;

      // 显示相关面板
      grpPeriod.Visible = periodBtn.Checked;

      // 设置面板位置
      grpPeriod.Left = 21;
      grpPeriod.Top = 80;
    }

    /// <summary>
    /// 查询方式改变事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void rdoRegCtrl_Checked(object sender, EventArgs e)
    {
      var regBtn = sender as RadioButton;

      // 显示相关面板
      lbSearchNotice.Visible = regBtn.Checked;
      // The notice label and the mode button belong to the register search and follow the same
      // radio button as its group.
      btnSearchModeReg.Visible = regBtn.Checked;
      grpSearchReg.Visible = regBtn.Checked;

      // 设置面板位置
      grpSearchReg.Left = 21;
      grpSearchReg.Top = 80;
    }
    #endregion

    #region 背景风格
    /// <summary>
    /// 弹出背景选择框供选择
    /// </summary>
    private void SelectBg(object sender, EventArgs e)
    {
      // The style picker starts from the current `config`. The chosen config replaces it only when
      // the dialog closes with OK, and the `using` block disposes the dialog either way.
      using (TableStyleForm selStyleForm = new TableStyleForm(config, "DataForm_??.svg", "Resource\\Pic\\DataForm"))
      {
        if (selStyleForm.ShowDialog() == DialogResult.OK)
        {
          config = selStyleForm.Config;
        }
      }
    }
    #endregion

    #region 事件：样本编辑窗口事件

    private void OpenSampleWin_Click(object sender, EventArgs e)
    {
      // Group and sample number stay -1 unless both combo boxes have text. That lets the sample
      // dialog open without a preselection.
      int val = -1;
      int sampleNo = -1;
      if (!string.IsNullOrEmpty(cmbSimpleGroup.Text) && !string.IsNullOrEmpty(cmbSimpleNo.Text))
      {
        val = PartHelper.GetIntInString(cmbSimpleGroup.Text);
        sampleNo = int.Parse(cmbSimpleNo.Text);
      }

      // 创建并显示数据样本编辑窗口
      using (DataSimpleFrm dataSimpleFrm = new DataSimpleFrm(ProjectControl.Instance.ProjectSimpleControl.GetSimpleConfig(), reportUnit.WinNo, reportUnit.CtrlName, val, sampleNo))
      {
        if (dataSimpleFrm.ShowDialog() == DialogResult.OK)
        {
          // 更新采集变量引用
          dataSimpleFrm.UpdateVarIdRefs();
          // The flag starts true and is cleared by any difference found below. It keeps its value
          // only for the call to `SimpleGroupInit`.
          isOpenSampleWithoutReset = true;

          // 获取选定的样本名称编号和样本组编号
          int selectSampleNameNo = dataSimpleFrm.GetSelectSampleNameNo();
          int selectSampleGroupNo = dataSimpleFrm.GetSelectSimpleGroupNo();

          // 获取当前面板矩形
          Rectangle rectangle = locationPanel1.GetRectangle();

          // 如果选择的下拉框和编号与当前下拉框显示一致，即未修改
          if (!string.IsNullOrEmpty(cmbSimpleGroup.Text) && cmbSimpleGroup.SelectedItem.ToString() == string.Format(CEGroup, selectSampleNameNo) 
             && !string.IsNullOrEmpty(cmbSimpleNo.Text) && cmbSimpleNo.SelectedItem.ToString() == Convert.ToString(selectSampleGroupNo))
          {
            var cycleSampleLst = GetAllSampleUnit();
            // If no sample unit has this group and number, the checks below are skipped and the
            // flag stays true.
            var sampleUnit = cycleSampleLst.Find(t => t.SimpleGroupName == PartHelper.GetIntInString(cmbSimpleGroup.Text) && t.SimpleGroupNo == int.Parse(cmbSimpleNo.Text));
            if (sampleUnit != null)
            {
              // 从样本单元中获取指定的IsContinue通道列表
              var sampleChannels = sampleUnit.ChannelSetLst.FindAll(t => t.IsContinue == sampleUnit.IsContinueAddr);
              var reportlst = RealViewChannel();

              // 检查通道列表数量是否相同
              if (reportlst.Count != sampleChannels.Count)
              {
                isOpenSampleWithoutReset = false;
              }
              else
              {
                // 循环检查通道列表中的每个通道是否与样本单元中的通道一致
                for (int i = 0; i < reportlst.Count; i++)
                {
                  if (reportlst[i].Channel != sampleChannels[i].Channel)
                  {
                    isOpenSampleWithoutReset = false;
                    break;
                  }
                  if (reportlst[i].ChannelName != sampleChannels[i].ChannelName)
                  {
                    isOpenSampleWithoutReset = false;
                    break;
                  }
                  var varinfo = ProjectControl.Instance.ProjectPortVarControl.GetDataVarInfoByID(sampleChannels[i].ChannelVarId);
                  if (reportlst[i].Addr != varinfo.GetVarInfoName())
                  {
                    isOpenSampleWithoutReset = false;
                    break;
                  }
                  if (reportlst[i].DataStyle != varinfo.DataType)
                  {
                    isOpenSampleWithoutReset = false;

                    break;
                  }
                  if (reportlst[i].DataFormat != varinfo.DataFmt)
                  {
                    isOpenSampleWithoutReset = false;
                    break;
                  }
                  if (reportlst[i].SimpleGroupName != sampleChannels[i].SimpleGroupName)
                  {
                    isOpenSampleWithoutReset = false;
                    break;
                  }
                  if (reportlst[i].SimpleGroupNo != sampleChannels[i].SimpleGroupNo)
                  {
                    isOpenSampleWithoutReset = false;
                    break;
                  }
                  // The expected word count is half the variable's `Count`, but at least 1
                  // (integer division). A `Count` of 4 gives 2, and a `Count` of 3, 1 or 0 gives
                  // 1.
                  if (reportlst[i].WordNum != ((varinfo.Count / 2) > 1 ? varinfo.Count / 2 : 1))
                  {
                    isOpenSampleWithoutReset = false;
                    break;
                  }
                }
              }
            }
          }
          else
          {
            isOpenSampleWithoutReset = false;
          }
          // Rebuilds the group and sample selection from the dialog's choice, using the panel
          // width. Afterwards the flag is cleared so that later calls start with it false.
          SimpleGroupInit(true, selectSampleNameNo, selectSampleGroupNo, rectangle.Width);
          isOpenSampleWithoutReset = false;
        }
      }
    }
    #endregion

    #region 事件：样本选择
    /// <summary>
    /// 设置现场默认序号排序(由于打印控件与显示控件序号排序不一致，现场默认显示与打印通道设置向同，但在打印控件中可再次设置
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void DefaultSort(object sender, EventArgs e)
    {
      // Rebuilds the serial-number ordering from the current state of the serial number, date and
      // time check boxes.
      ViewSerialNo(this.chkViewSerialNo.Checked, this.chkViewDate.Checked, this.chkViewTime.Checked);
    }
    #endregion

    #region 通道数据相关事件：NumVal值，选中通道，格式，样式等
    private void nudIntegerNum_Value(object sender, EventArgs e)
    {
      // Edits go to the channel at `ChannalLstdgvCurIndex`, which `ChannalLstdgv_SelectionChanged`
      // stores. Nothing happens without a current row or without visible channels.
      if (ChannalLstdgv.CurrentRow == null || realViewChannel == null || realViewChannel.Count == 0) return;

      var channel = realViewChannel[ChannalLstdgvCurIndex];
      if (channel != null)
      {
        //整数位数和小数位数相加必须小于数据类型的长度
        int max = ConvertHelper.NumericLen(Enum.GetName(typeof(DigitalFmts), channel.DataFormat), Enum.GetName(typeof(VarDataTypes), channel.DataStyle));
        // When the total reaches `max`, the integer digits become `max` minus the decimal digits.
        // For example, `max` 10 with 3 decimals turns an entry of 8 into 7.
        if (this.nudIntegerNum.Value + this.nudDecimalNum.Value >= max)
        {
          // Channels with `DataStyle` 32 keep whatever integer count was entered.
          if (channel.DataStyle != 32)
          {
            // If the new value is rejected by the up-down control, for example because it lies
            // outside its range, the channel's stored integer count is put back.
            try
            {
              this.nudIntegerNum.Value = max - this.nudDecimalNum.Value;
            }
            catch (Exception)
            {
              this.nudIntegerNum.Value = channel.IntegerNum;
            }
          }
        }
        channel.IntegerNum = Convert.ToInt32(this.nudIntegerNum.Value);
        realViewChannel[ChannalLstdgvCurIndex].IntegerNum = channel.IntegerNum;
      }
      this.ChannalLstdgv.Refresh();
    }

    private void nudDecimalNum_Value(object sender, EventArgs e)
    {
      if (ChannalLstdgv.CurrentRow == null || realViewChannel == null || realViewChannel.Count == 0) return;
      var channel = realViewChannel[ChannalLstdgvCurIndex];
      if (channel != null)
      {
        //整数位数和小数位数相加必须小于数据类型的长度
        int max = ConvertHelper.NumericLen(Enum.GetName(typeof(DigitalFmts), channel.DataFormat), Enum.GetName(typeof(VarDataTypes), channel.DataStyle));
        // The same limit is applied from the decimal side: the decimal digits become `max` minus
        // the integer digits, and a rejected value falls back to the stored `DecimalNum`.
        if (this.nudIntegerNum.Value + this.nudDecimalNum.Value >= max)
        {
          try
          {
            this.nudDecimalNum.Value = max - this.nudIntegerNum.Value;
          }
          catch (Exception)
          {
            this.nudDecimalNum.Value = channel.DecimalNum;
          }
        }
        // `PartHelper.NudDecChange` adjusts both up-down controls for the data type and format
        // before the decimal count is written to the channel.
        PartHelper.NudDecChange(Enum.GetName(typeof(VarDataTypes), channel.DataStyle), Enum.GetName(typeof(DigitalFmts), channel.DataFormat), this.nudIntegerNum, this.nudDecimalNum);
        channel.DecimalNum = Convert.ToInt32(this.nudDecimalNum.Value);
        realViewChannel[ChannalLstdgvCurIndex].DecimalNum = channel.DecimalNum;
      }
      this.ChannalLstdgv.Refresh();
    }

    private void nudWordNum_Value(object sender, EventArgs e)
    {
      if (ChannalLstdgv.CurrentRow == null || realViewChannel == null || realViewChannel.Count == 0) return;
      var channel =  realViewChannel[ChannalLstdgvCurIndex];
      if (channel != null)
      {
        // The word count is copied to the selected channel without any limit check.
        channel.WordNum = Convert.ToInt32(this.nudWordNum.Value);
        realViewChannel[ChannalLstdgvCurIndex].WordNum = channel.WordNum;
      }
      this.ChannalLstdgv.Refresh();
    }
    #endregion

    #region DataGridView事件

    private void ChannalLstdgv_CellValueChanged(object sender, DataGridViewCellEventArgs e)
    {
      var dgv = sender as DataGridView;
      // 通道编辑区，选中的通道值对应的ScaleVisible值改变

      if (e.RowIndex == -1) return;
      // Grid rows are matched to report channels by index within the group and sample number
      // currently selected. The grid must therefore list those channels in the same order as
      // `ReportChannelLst`.
      var channelLst = reportUnit.ReportChannelLst.FindAll(t => t.SimpleGroupName == PartHelper.GetIntInString(cmbSimpleGroup.Text) && t.SimpleGroupNo == int.Parse(cmbSimpleNo.Text));
      var reportUnitChannel = channelLst[e.RowIndex];
      if (reportUnitChannel != null)
      {
        // Column 0 is the selection check box. Its value sets the channel's `IsSelect` and also
        // shows or hides the scale panel.
        reportUnitChannel.IsSelect = pnlScaleTag.Visible = Convert.ToBoolean(dgv.Rows[e.RowIndex].Cells[0].Value);
        var chanel = Convert.ToInt32(dgv.Rows[e.RowIndex].Cells[1].Value);
        // Column 1 holds the channel number, which finds the same channel in `AllSimplechanel` so
        // both lists keep the same selection. The serial ordering is then rebuilt.
        var simpleTempChannle = reportUnit.AllSimplechanel.Find(t => t.SimpleGroupName == PartHelper.GetIntInString(cmbSimpleGroup.Text) && t.SimpleGroupNo == int.Parse(cmbSimpleNo.Text) && t.Channel == chanel);
        simpleTempChannle.IsSelect = reportUnitChannel.IsSelect;

        ViewSerialNo(chkViewSerialNo.Checked, chkViewDate.Checked, chkViewTime.Checked);
      }
    }

    /// <summary>
    /// 选中改变，复选框选项状态可编辑
    /// </summary>
    private void ChannalLstdgv_CurrentCellDirtyStateChanged(object sender, EventArgs e)
    {
      var dgv = sender as DataGridView;
      // Committing on every dirty change makes a check-box click raise `CellValueChanged` at once,
      // instead of only when the cell loses focus.
      if (dgv != null) dgv.CommitEdit(DataGridViewDataErrorContexts.Commit);
    }

    private void ChannalLstdgv_Format(object sender, DataGridViewCellFormattingEventArgs e)
    {
      // Formatting changes only the displayed text: each cell's `Value` keeps the number, which
      // `SelectCurRow` and `IsViewEncode` later parse.
      if (e.Value == null || realViewChannel == null || realViewChannel.Count == 0) return;

      // 获取当前行索引，不超过list的最大长度
      var index = e.RowIndex < realViewChannel.Count ? e.RowIndex : realViewChannel.Count - 1;
      // 如果是整数位和小数位列
      if (e.ColumnIndex == 5 || e.ColumnIndex == 6)
      {
        // 如果是字符串类型
        int typeLen = 32;
        // Columns 5 and 6 show digit counts and display "/" for channels with `DataStyle` 32 or
        // more.
        if (realViewChannel[index].DataStyle >= typeLen)
        {
          e.Value = "/"; // 设置为"/"
        }
      }
      else if (e.ColumnIndex == 7)
      {
        //如果通道是字符串类型，则编码设置为“/”
        int typeLen = 32;
        // The encoding column shows "/" for data types below 32. For the others it shows the
        // `EncodeCode` name when the value parses as one, and "/" when it doesn't.
        if (realViewChannel[index].DataStyle < typeLen)
          e.Value = "/";
        else
        {
          // 如果是编码列
          EncodeCode code;
          bool result = Enum.TryParse(e.Value.ToString(), out code);
          e.Value = result ? code.ToString() : "/"; // 设置为编码枚举值或"/"
        }
      }
      else if (e.ColumnIndex == 8)
      {
        //如果通道是数字类型，则插入0设置为“/”
        int typeLen = 32;
        if (realViewChannel[index].DataStyle < typeLen)
        {
          e.Value = "/"; // 设置为"/"
        }
      }
      else if (e.ColumnIndex == 3)
      {
        // 如果是数值类型
        short strsTyle = (realViewChannel[index].DataStyle);
        // Columns 3 and 4 show enum names in place of the stored numbers. A number with no enum
        // name shows as empty, because `Enum.GetName` returns null.
        e.Value = Enum.GetName(typeof(VarDataTypes), strsTyle); // 设置为数值类型枚举值
      }
      else if (e.ColumnIndex == 4)
      {
        // 如果是数值格式类型
        short strTyle = (realViewChannel[index].DataFormat);
        e.Value = Enum.GetName(typeof(DigitalFmts), strTyle); // 设置为数值格式类型枚举值
      }
    }
    
    private void ChannalLstdgv_SelectionChanged(object sender, EventArgs e)
    {
      if (ChannalLstdgv.CurrentRow == null) return;

      var selRowIndex = ChannalLstdgv.CurrentRow.Index;
      // The stored row index is what the digit and word-count handlers use to pick the channel
      // they edit.
      ChannalLstdgvCurIndex = selRowIndex;
      SelectCurRow(selRowIndex);
    }
    private void SelectCurRow(int selRowIndex)
    {
      // Out-of-range indexes are ignored, so the handler does nothing before rows exist.
      if (selRowIndex < 0 || selRowIndex >= ChannalLstdgv.Rows.Count)
        return;
      // The panels shown follow the row: column 0 decides the scale panel, and column 3's numeric
      // data type chooses between the encoding and digit settings.
      var visible = Convert.ToBoolean(ChannalLstdgv.Rows[selRowIndex].Cells[0].Value);
      var dataType = ChannalLstdgv.Rows[selRowIndex].Cells[3].Value.ToString();
      IsViewEncode(dataType);
      pnlScaleTag.Visible = visible;
      DisplayEachSelectedChannelCfg();
    }

    /// <summary>
    /// 当数据类型为字符串时，隐藏整数和小数的设置控件，显示编码类型设置控件
    /// </summary>
    private void IsViewEncode(string dataType)
    {
      int intDataType;
      // A type of 32 or more shows the encoding panel and hides the digit panel and `chkLead`.
      // Text that isn't a number counts as a lower type.
      if (int.TryParse(dataType, out intDataType) && intDataType >= 32)
      {
        pnlEncode.Show();
        pnlEncode.Location = new Point(5, 15);
        pnlInteger.Hide();
        chkLead.Hide();
      }
      else
      {
        pnlEncode.Hide();
        pnlEncode.Location = new Point(5, 15);
        pnlInteger.Show();
        chkLead.Show();
      }
    }
    #endregion

    #region TableTitleLst事件

    private void TableTitleLst_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
    {
      var dgv = sender as DataGridView;
      // The width column is checked before the edit commits. A value that
      // `StringHelper.IsPositive` rejects brings a warning, and `CancelEdit` puts the previous
      // value back.
      if (e.ColumnIndex == 2 && e.RowIndex >= 0)
      {
        if (!StringHelper.IsPositive(dgv.Rows[e.RowIndex].Cells[2].EditedFormattedValue.ToString()))
        {
          MessageBox.Show(LanguageHelper.Ins.GetValueFromText("列宽设置无效(格式不对或超出int类型范围)"), CEWarm, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
          dgv.CancelEdit();
        }
      }
    }
    private void TableTitleLst_CellValidated(object sender, DataGridViewCellEventArgs e)
    {
      // A committed title edit can change the header width, so automatic widths are measured
      // again.
      if (e.ColumnIndex == 1)
      {
        if (chkAutoRowColWidth.Checked)
        {
          SetReportColumnSize();
        }
      }
    }

    private void TableTitleLst_CellValueChanged(object sender, DataGridViewCellEventArgs e)
    {
      if (e.RowIndex == -1) return;
      var dgv = sender as DataGridView;
     
      // A committed width that `StringHelper.IsPositive` rejects becomes 10. Writing the cell
      // raises this handler again with the value 10.
      if (!StringHelper.IsPositive(dgv.Rows[e.RowIndex].Cells[2].Value.ToString()))
      {
        MessageBox.Show(LanguageHelper.Ins.GetValueFromText("列宽设置无效"), CEWarm, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        dgv.Rows[e.RowIndex].Cells[2].Value = 10;
        return;
      }

      ///手动设置列间距，列间距总和不变
      if (!chkAutoRowColWidth.Checked)
      {
        // In manual mode a width is cut to the space left on the canvas. `RectMaxW` is the canvas
        // width minus the panel's X position, and `sum` is that space minus the widths of all the
        // other columns.
        Rectangle rectangle = locationPanel1.GetRectangle();
        int newVal = (int)dgv.Rows[e.RowIndex].Cells[2].Value;
        int RectMaxW = HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.Width - rectangle.X;
        var val = newVal;
        if (newVal > RectMaxW)
        {
          val = RectMaxW;
        }
        List<int> rectWidthList = reportUnit.TableAttributes.Select(col => col.ColSpace).ToList();
        if (rectWidthList[e.RowIndex] != val)
        {
          rectWidthList[e.RowIndex] = val;
        }
        // Example: `RectMaxW` 800, other columns totalling 650, new width 200. The list totals
        // 850, so `sum` = 800 − 850 + 200 = 150. The cell is rewritten to 150, and that second
        // pass leaves it unchanged.
        int sum = RectMaxW - rectWidthList.Sum() + val;
        if (newVal > sum)
        {
          // When the other columns already fill the canvas, `sum` is negative and the width
          // becomes 0.
          val = sum >= 0 ? sum : 0;
        }
        if ((int)dgv.Rows[e.RowIndex].Cells[2].Value != val)
        {
          MessageBox.Show(LanguageHelper.Ins.GetValueFromText("列宽设置总和不能超过画布宽"), CEWarm, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
          dgv.Rows[e.RowIndex].Cells[2].Value = val;
        }

      }
        var targetUnit = reportUnit.TableAttributes[e.RowIndex];
        if (targetUnit != null)
        {
          // The attribute for the edited row takes its `ColSpace` from the width column (looked up
          // by name) in the row of the current cell.
          targetUnit.ColSpace = int.Parse(TableTitleLst.Rows[TableTitleLst.CurrentCell.RowIndex].Cells["列间距"].Value.ToString());
        }
    }

    private void TableTitleLst_DataError(object sender, System.Windows.Forms.DataGridViewDataErrorEventArgs e)
    {
      var dgv = sender as DataGridView;
      if (e.ColumnIndex == 1)
      {
        // Errors in the title column raise no message; errors in the width column warn and drop
        // the edit.
        e.Cancel = false;
      }
      if (e.ColumnIndex == 2)
      {
        MessageBox.Show(LanguageHelper.Ins.GetValueFromText("列宽设置无效(格式不对或超出int类型范围)"), CEWarm, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        dgv.CancelEdit();
      }
    }

    #region Multi页码添加
	
	
    /// <summary>
    /// 多语言单元格单击事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void TableTitleLst_CellClick(object sender, DataGridViewCellEventArgs e)
    {
    }
    
    

    // 表示在一个单元格中进入编辑模式时发生，或在用代码选择编辑模式下的单元格时发生。
    // 当焦点正在移动时，也将会发生该事件
    // 任何时间发生移动到另一个单元格时都将发生该事件
    private void TableTitleLst_CellEnter(object sender, DataGridViewCellEventArgs e)
    {
      //在进入新的列之前，清空多语言控件，防止出现最后一个单元格持有多语言按钮控件的现象
      TableTitleLst.Controls.Clear();
      // `btnInfo` is cleared together with the grid's controls, so it holds at most the one button
      // created below.
      btnInfo.Clear();
      // The "..." button is added only to title cells and only while multiple languages are on.
      if (e.ColumnIndex == 1 && this.chkUseMultiLan.Checked)
      {
        //获取单元格区域
        Rectangle rect = TableTitleLst.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
        //为单元格创建多语言按钮
        Button btn = new Button() { Text = "...", BackColor = System.Drawing.Color.White };
        btn.Name = "btn";
        btn.Font = new Font("Calibri", 9);
        btn.Visible = true;
        btn.Location = rect.Location;
        // The button is the row height plus 15 pixels wide, but no wider than the cell, and it
        // sits against the cell's right edge. For a cell 120 × 22, that is 37 × 21.
        btn.Width = rect.Height + 15 < rect.Width ? rect.Height + 15 : rect.Width;
        btn.Height = rect.Height - 1;
        btn.Location = new Point(rect.Right - btn.Width, rect.Y);
        // 为新创建的按钮 添加单击响应事件
        btn.Click += Btn_Click;
        //将按钮添加到dgv中
        TableTitleLst.Controls.Add(btn);
        // The button is mapped to its column and row so that later layout changes can find its
        // cell again.
        btnInfo.Add(btn, new int[] { e.ColumnIndex, e.RowIndex });
      }
    }
    #region 按钮事件响应
    /// <summary>
    /// 刷新按钮的值和位置
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void TableTitleLst_RowHeightChanged(object sender, DataGridViewRowEventArgs e)
    {
      // The button is found by the name "btn" given in `TableTitleLst_CellEnter` and is redrawn
      // only if `btnInfo` still tracks it.
      if (TableTitleLst.Controls.ContainsKey("btn"))
      {
        Button thebtn = TableTitleLst.Controls["btn"] as Button;
        if (btnInfo.ContainsKey(thebtn))
        {
          thebtn.Refresh();
        }
      }
    }
    /// <summary>
    /// 刷新按钮的值和位置
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void TableTitleLst_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
    {
      if (TableTitleLst.Controls.ContainsKey("btn"))
      {
        Button thebtn = TableTitleLst.Controls["btn"] as Button;
        if (btnInfo.ContainsKey(thebtn))
        {
          thebtn.Refresh();
        }
      }
    }
    /// <summary>
    /// 刷新按钮的值和位置
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void TableTitleLst_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
    {
      if (TableTitleLst.Controls.ContainsKey("btn"))
      {
        Button thebtn = TableTitleLst.Controls["btn"] as Button;
        if (btnInfo.ContainsKey(thebtn))
        {
          // After each row is painted, the button is sized and placed again on its recorded cell
          // with the same rule as in `TableTitleLst_CellEnter`, so it follows row and column
          // resizing.
          Rectangle rect = TableTitleLst.GetCellDisplayRectangle(btnInfo[thebtn][0], btnInfo[thebtn][1], true);
          thebtn.Width = rect.Height + 15 < rect.Width ? rect.Height + 15 : rect.Width;
          thebtn.Height = rect.Height - 1;
          thebtn.Location = new Point(rect.Right - thebtn.Width, rect.Y);
        }
      }
    }
    /// <summary>
    /// 跟随dgv的滚动条滚动
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void TableTitleLst_Scroll(object sender, ScrollEventArgs e)
    {
      foreach (Control ctr in TableTitleLst.Controls)
      {
        if (ctr is Button)
        {
          Button thebtn = ctr as Button;
          if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
          {
            // A horizontal scroll moves buttons by the pixel difference: scrolling from 0 to 30
            // moves them 30 pixels left.
            thebtn.Left = thebtn.Left + (e.OldValue - e.NewValue);
          }
          else if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
          {
            // Vertical scroll values are treated as rows. Each row scrolled moves buttons by one
            // template row height, for example 22 pixels per row.
            thebtn.Top = thebtn.Top + this.TableTitleLst.RowTemplate.Height * (e.OldValue - e.NewValue);
          }
        }
      }
    }
    #endregion
    /// <summary>
    /// 将一行第二列的字符转换成多语言类型
    /// </summary>
    private void TableTitleLst_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
    {
      if (e.Value == null) return;
      if (e.ColumnIndex == 1)
      {
        // An edited title goes back into a `StringRes`, so a cell holds a `StringRes` object
        // rather than plain text.
        StringRes strRes = TableTitleLst[e.ColumnIndex, e.RowIndex].Value as StringRes ?? new StringRes();
        // Typed text is stored as the default text of the cell's StringRes, or of a new one.
        strRes.DefaultText[0] = e.Value.ToString();
        TableTitleLst[e.ColumnIndex, e.RowIndex].Value = strRes;
      }
    }
    /// <summary>
    /// 将一行第二列的多语言类型转换成字符串
    /// </summary>
    private void TableTitleLst_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
    {
      if (e.Value == null) return;
      if (e.ColumnIndex == 1)
      {
        if (e.Value is StringRes strRes)
        {
          // The language shown comes from the column-title selector when multiple languages are
          // on, and index -1 is used otherwise. The first string found is displayed, or empty text
          // if none is found.
          var res = strRes.FindStringByIndex(chkUseMultiLan.Checked ? cmbMutiPerColTitle.SelectedIndex : -1);
          if (res == null || res.Length == 0)
            e.Value = string.Empty;
          else
            e.Value = res[0];
        }
      }
    }
    #endregion
    #endregion
  }
}
