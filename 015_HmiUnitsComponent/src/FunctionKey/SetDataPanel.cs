/*
 * Edits a SetDataFunc. It loads the function into five operation radio buttons, four value inputs,
 * a loop checkbox, a rate box and a write-address picker, and writes them back on OK. InitPanel
 * must run first: it fills the inputs, hooks the address and limit handlers, and ends with SetOpt,
 * whose radio change drives UpdateForm to reorder, show or hide the value rows and resize the
 * control. Sizes are scaled by scaleW and scaleH, which the constructor takes once from tlpOpt.
 * Each height change is reported through ResizePanel so a host can follow. OnOk saves the value
 * holders the chosen operation shows and resets the others.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Hmi.UI;
using Hmi.Project.Enums;
using Hmi.Project.Var;
using Hmi.BaseTool;
using Hmi.Units.Component.FunctionDomain;
using Hmi.Core.Tool;

namespace Hmi.Units.Component.FunctionKey
{
    public partial class SetDataPanel : UserControl
    {
        /// <summary>
        /// Stored by InitPanel from its action argument; 0 and 1 are the values that hide the
        /// increase and decrease options.
        /// </summary>
        private int action;
        private const int allHeight = 294;
        private const int oneHeight = 35;
        /// <summary>
        /// Ratio of the actual tlpOpt width to referenceW, set once in the constructor; multiplies
        /// every design width in GetWInt.
        /// </summary>
        private double scaleW = 1;
        /// <summary>
        /// Ratio of the actual tlpOpt height to referenceH; multiplies design heights in GetHInt
        /// and the fixed panel heights in UpdateForm and ChkPeriod_CheckedChanged.
        /// </summary>
        private double scaleH = 1;
        /// <summary>
        /// Design-time size of tlpOpt (463 by 30), so both scales are 1 when the table keeps its
        /// designer size.
        /// </summary>
        private const int referenceW = 463;
        private const int referenceH = 30;
        /// <summary>
        /// Raised after UpdateForm or ChkPeriod_CheckedChanged sets a new Height, with that height
        /// and scaleH; null is allowed because both call sites use ?.Invoke.
        /// </summary>
        public ResizeHandler ResizePanel;
        public delegate void ResizeHandler(int h, double p);
        public SetDataPanel()
        {
            InitializeComponent();
            // The scales are computed right after InitializeComponent and before
            // ResetUIByLanguager, which sizes controls through GetWInt and GetHInt. For example, a
            // tlpOpt 45 pixels tall gives scaleH 45/30 = 1.5.
            this.scaleH = this.tlpOpt.Height * 1d / referenceH;
            this.scaleW = this.tlpOpt.Width * 1d / referenceW;
            this.ResetUIByLanguager();
            LanguageHelper.Ins.SetControlLaunguage(this);
            // Radio handlers are attached after the language layout, so the first UpdateForm run
            // comes from SetOpt at the end of InitPanel.
            rdoConst.CheckedChanged += UpdateForm;
            rdoPlus.CheckedChanged += UpdateForm;
            rdoMinus.CheckedChanged += UpdateForm;
            rdoIncrease.CheckedChanged += UpdateForm;
            rdoDecrease.CheckedChanged += UpdateForm;
            chkPeriod.CheckedChanged += ChkPeriod_CheckedChanged;
            // Both group boxes call GrpHelper.Paint on every Paint event.
            this.grpOpt.Paint += (sender, e) =>
            {
                GrpHelper.Paint(this.grpOpt);
            };
            this.grpWrite.Paint += (sender, e) =>
            {
                GrpHelper.Paint(this.grpWrite);
            };
        }

        /// <summary>
        /// Picks the value-area layout from the current language string. en-US and ru-RU share a
        /// wider layout: a 330 column, 75-wide labels, and inputs starting at 80. Any other
        /// language gets a 300 column, 44-wide labels, and inputs at 50. Widths and heights go
        /// through GetWInt and GetHInt, while left margins and the 0/33/66/99 row offsets stay
        /// unscaled.
        /// </summary>
        private void ResetUIByLanguager()
        {
            string curLanguage = LanguageHelper.Ins.GetLanguage();

            switch (curLanguage)
            {
                case "en-US":
                    // With scaleW 1.5 this column becomes GetWInt(330) = 495 pixels, and PnlConst
                    // below becomes ceil(287 * 1.5) = 431 wide.
                    this.tlpValue.ColumnStyles[0] = new ColumnStyle(SizeType.Absolute, GetWInt(330));
                    this.tlpValue.ColumnStyles[1] = new ColumnStyle(SizeType.Percent, 100);
                    this.PnlConst.Location = new Point(10, 0);
                    this.PnlConst.Margin = new Padding(10, 0, 3, 0);
                    this.PnlConst.Size = new Size(GetWInt(287), GetHInt(oneHeight));

                    this.pnlIncrease.Location = new Point(10, 33);
                    this.pnlIncrease.Margin = new Padding(10, 0, 3, 0);
                    this.pnlIncrease.Size = new Size(GetWInt(330), GetHInt(oneHeight));

                    this.pnlUpperLmt.Location = new Point(10, 66);
                    this.pnlUpperLmt.Margin = new Padding(10, 0, 3, 0);
                    this.pnlUpperLmt.Size = new Size(GetWInt(330), GetHInt(oneHeight));

                    this.pnlLowerLmt.Location = new Point(10, 99);
                    this.pnlLowerLmt.Margin = new Padding(10, 0, 3, 0);
                    this.pnlLowerLmt.Size = new Size(GetWInt(330), oneHeight);

                    this.lblConst.Location = new Point(3, 9);
                    this.lblConst.Size = new Size(GetWInt(75), GetHInt(17));
                    this.lblIncrease.Location = new Point(3, 9);
                    this.lblIncrease.Size = new Size(GetWInt(75), GetHInt(17));
                    this.lblUpper.Location = new Point(3, 9);
                    this.lblUpper.Size = new Size(GetWInt(75), GetHInt(17));
                    this.lblLower.Location = new Point(3, 9);
                    this.lblLower.Size = new Size(GetWInt(75), GetHInt(17));

                    this.movPanelConstVal.Location = new Point(GetWInt(80), 4);
                    this.movPanelConstVal.Margin = new Padding(0);
                    this.movPanelConstVal.Size = new Size(GetWInt(240), GetHInt(oneHeight));

                    this.movPanelIncrease.Location = new Point(GetWInt(80), 4);
                    this.movPanelIncrease.Margin = new Padding(0);
                    this.movPanelIncrease.Size = new Size(GetWInt(240), GetHInt(oneHeight));

                    this.movPanelUpperLmt.Location = new Point(GetWInt(80), 4);
                    this.movPanelUpperLmt.Margin = new Padding(0);
                    this.movPanelUpperLmt.Size = new Size(GetWInt(240), GetHInt(oneHeight));

                    this.movPanelLowerLmt.Location = new Point(GetWInt(80), 4);
                    this.movPanelLowerLmt.Margin = new Padding(0);
                    this.movPanelLowerLmt.Size = new Size(GetWInt(240), GetHInt(oneHeight));

                    break;
                case "ru-RU":
                    this.tlpValue.ColumnStyles[0] = new ColumnStyle(SizeType.Absolute, GetWInt(330));
                    this.tlpValue.ColumnStyles[1] = new ColumnStyle(SizeType.Percent, 100);
                    this.PnlConst.Location = new Point(10, 0);
                    this.PnlConst.Margin = new Padding(10, 0, 3, 0);
                    this.PnlConst.Size = new Size(GetWInt(287), GetHInt(oneHeight));

                    this.pnlIncrease.Location = new Point(10, 33);
                    this.pnlIncrease.Margin = new Padding(10, 0, 3, 0);
                    this.pnlIncrease.Size = new Size(GetWInt(330), GetHInt(oneHeight));

                    this.pnlUpperLmt.Location = new Point(10, 66);
                    this.pnlUpperLmt.Margin = new Padding(10, 0, 3, 0);
                    this.pnlUpperLmt.Size = new Size(GetWInt(330), GetHInt(oneHeight));

                    this.pnlLowerLmt.Location = new Point(10, 99);
                    this.pnlLowerLmt.Margin = new Padding(10, 0, 3, 0);
                    this.pnlLowerLmt.Size = new Size(GetWInt(330), oneHeight);

                    this.lblConst.Location = new Point(3, 9);
                    this.lblConst.Size = new Size(GetWInt(75), GetHInt(17));
                    this.lblIncrease.Location = new Point(3, 9);
                    this.lblIncrease.Size = new Size(GetWInt(75), GetHInt(17));
                    this.lblUpper.Location = new Point(3, 9);
                    this.lblUpper.Size = new Size(GetWInt(75), GetHInt(17));
                    this.lblLower.Location = new Point(3, 9);
                    this.lblLower.Size = new Size(GetWInt(75), GetHInt(17));

                    this.movPanelConstVal.Location = new Point(GetWInt(80), 4);
                    this.movPanelConstVal.Margin = new Padding(0);
                    this.movPanelConstVal.Size = new Size(GetWInt(240), GetHInt(oneHeight));

                    this.movPanelIncrease.Location = new Point(GetWInt(80), 4);
                    this.movPanelIncrease.Margin = new Padding(0);
                    this.movPanelIncrease.Size = new Size(GetWInt(240), GetHInt(oneHeight));

                    this.movPanelUpperLmt.Location = new Point(GetWInt(80), 4);
                    this.movPanelUpperLmt.Margin = new Padding(0);
                    this.movPanelUpperLmt.Size = new Size(GetWInt(240), GetHInt(oneHeight));

                    this.movPanelLowerLmt.Location = new Point(GetWInt(80), 4);
                    this.movPanelLowerLmt.Margin = new Padding(0);
                    this.movPanelLowerLmt.Size = new Size(GetWInt(240), GetHInt(oneHeight));
                    break;
                default:
                    // Default branch: the design proportions of the value rows, with the first
                    // column widened from the designer's 240 to 300 before scaling.
                    this.tlpValue.ColumnStyles[0] = new ColumnStyle(SizeType.Absolute, GetWInt(300));
                    this.tlpValue.ColumnStyles[1] = new ColumnStyle(SizeType.Percent, 100);
                    this.PnlConst.Location = new Point(22, 0);
                    this.PnlConst.Margin = new Padding(22, 0, 3, 0);
                    this.PnlConst.Size = new Size(GetWInt(250), GetHInt(oneHeight));

                    this.pnlIncrease.Location = new Point(22, 33);
                    this.pnlIncrease.Margin = new Padding(22, 0, 3, 0);
                    this.pnlIncrease.Size = new Size(GetWInt(250), GetHInt(oneHeight));

                    this.pnlUpperLmt.Location = new Point(22, 66);
                    this.pnlUpperLmt.Margin = new Padding(22, 0, 3, 0);
                    this.pnlUpperLmt.Size = new Size(GetWInt(250), GetHInt(oneHeight));

                    this.pnlLowerLmt.Location = new Point(22, 99);
                    this.pnlLowerLmt.Margin = new Padding(22, 0, 3, 0);
                    this.pnlLowerLmt.Size = new Size(GetWInt(250), GetHInt(oneHeight));

                    this.lblConst.Location = new Point(3, 9);
                    this.lblConst.Size = new Size(GetWInt(44), GetHInt(17));
                    this.lblIncrease.Location = new Point(3, 9);
                    this.lblIncrease.Size = new Size(GetWInt(44), GetHInt(17));
                    this.lblUpper.Location = new Point(3, 9);
                    this.lblUpper.Size = new Size(GetWInt(44), GetHInt(17));
                    this.lblLower.Location = new Point(3, 9);
                    this.lblLower.Size = new Size(GetWInt(44), GetHInt(17));

                    this.movPanelConstVal.Location = new Point(GetWInt(50), 4);
                    this.movPanelConstVal.Margin = new Padding(0);
                    this.movPanelConstVal.Size = new Size(GetWInt(195), GetHInt(oneHeight));

                    this.movPanelIncrease.Location = new Point(GetWInt(50), 4);
                    this.movPanelIncrease.Margin = new Padding(0);
                    this.movPanelIncrease.Size = new Size(GetWInt(195), GetHInt(oneHeight));

                    this.movPanelUpperLmt.Location = new Point(GetWInt(50), 4);
                    this.movPanelUpperLmt.Margin = new Padding(0);
                    this.movPanelUpperLmt.Size = new Size(GetWInt(195), GetHInt(oneHeight));

                    this.movPanelLowerLmt.Location = new Point(GetWInt(50), 4);
                    this.movPanelLowerLmt.Margin = new Padding(0);
                    this.movPanelLowerLmt.Size = new Size(GetWInt(195), GetHInt(oneHeight));
                    break;
            }
        }
        /// <summary>
        /// Rounds up so a scaled size never falls short of the design size. For example, with
        /// scaleH 1.5, GetHInt(35) = ceil(52.5) = 53.
        /// </summary>
        private int GetHInt(double h)
        {
            return (int)Math.Ceiling(h * this.scaleH);
        }
        /// <summary>
        /// Same rounding as GetHInt but with scaleW. For example, GetWInt(44) at scale 1.5 is 66.
        /// </summary>
        private int GetWInt(double w)
        {
            return (int)Math.Ceiling(w * this.scaleW);
        }
        /// <summary>
        /// Read by WinForms when the window handle is created; the base parameters are kept and one
        /// extra extended-style bit is ORed in.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }
        /// <summary>
        /// 初始化面板
        /// </summary>
        /// <param name="dataFunc"></param>
        public void InitPanel(SetDataFunc dataFunc, int action)
        {
            // For action 0 or 1, the increase and decrease buttons are hidden and their two
            // columns switch to AutoSize so they collapse. The passed dataFunc is also changed:
            // Opt 3 or 4 becomes 2, so the minus button is selected instead of a hidden one.
            this.action = action;
            if (action == 0 || action == 1)
            {
                this.rdoIncrease.Visible = false;
                this.rdoDecrease.Visible = false;
                this.tlpOpt.ColumnStyles[3].SizeType = SizeType.AutoSize;
                this.tlpOpt.ColumnStyles[4].SizeType = SizeType.AutoSize;
                if (dataFunc.Opt > 2)
                {
                    dataFunc.Opt = 2;
                }
            }
            // The stored write address is applied only when InitialAddrPanel returns true.
            if (this.dvWrite.InitialAddrPanel())
            {
                this.dvWrite.SetAddr(dataFunc.WriteVarIdRef, null);
            }
            // Both the selected-type and data-type events go to one handler, so either change
            // retypes all four value inputs.
            this.dvWrite.SelectedTypeChanged += DvWrite_DataTypeChanged;
            this.dvWrite.DataTypeChanged += DvWrite_DataTypeChanged;
            // Enum.Parse throws if GetTypeAndFormat returns a name that is not a DigitalTypes
            // member. The resulting numeric type is passed to every value input.
            int dataType = (int)Enum.Parse(typeof(DigitalTypes), this.dvWrite.GetTypeAndFormat());
            this.movPanelConstVal.InitPanel(dataFunc.Value, false, dataType);
            this.movPanelIncrease.InitPanel(dataFunc.Increase, false, dataType);
            this.movPanelUpperLmt.InitPanel(dataFunc.UpperLmt, false, dataType);
            this.movPanelLowerLmt.InitPanel(dataFunc.LowerLmt, false, dataType);
            // Limit handlers are attached only after the initial values are loaded, so any
            // ValueChanged raised while loading does not reach the limit check.
            this.movPanelUpperLmt.ValueChanged += MovPanel_ValueChanged;
            this.movPanelLowerLmt.ValueChanged += MovPanel_ValueChanged;

            // Setting Checked here can fire ChkPeriod_CheckedChanged before any radio is checked.
            // Its limit adjustment then does nothing, and the height it sets is replaced when
            // SetOpt triggers UpdateForm.
            this.chkPeriod.Checked = dataFunc.Loop;
            this.cmbSpeed.Init();
            // A Rate of -1 leaves whatever value cmbSpeed.Init chose.
            if (dataFunc.Rate != -1)
            {
                this.cmbSpeed.Value = dataFunc.Rate;
            }

            // Called last so UpdateForm sees the final loop state and input values when it lays
            // out the rows.
            this.SetOpt(dataFunc.Opt);
        }
        /// <summary>
        /// 确定保存
        /// </summary>
        /// <param name="dataFunc"></param>
        public void OnOk(SetDataFunc dataFunc)
        {
            // Maps the checked radio to Opt 0 to 4 in the same order SetOpt reads it; if none of
            // the first four is checked, the result is 4.
            dataFunc.Opt = this.rdoConst.Checked ? 0 : (this.rdoPlus.Checked ? 1 : (this.rdoMinus.Checked ? 2 : (this.rdoIncrease.Checked ? 3 : 4)));//指定当前选中的类型
            // In constant mode only Value is saved, and Increase and both limits are reset.
            if (this.rdoConst.Checked)
            {
                this.movPanelConstVal.SaveObject(dataFunc.Value);
                dataFunc.Increase.Reset();
                dataFunc.UpperLmt.Reset();
                dataFunc.LowerLmt.Reset();
            }
            else
            {
                this.movPanelIncrease.SaveObject(dataFunc.Increase);
                // Uses the same condition as pnlUpperLmt's visibility in UpdateForm: plus or
                // increase always keeps an upper limit, while minus or decrease keeps one only in
                // loop mode. For example, minus with loop off resets UpperLmt and saves LowerLmt.
                if ((this.rdoPlus.Checked || this.rdoIncrease.Checked) || ((this.rdoMinus.Checked || this.rdoDecrease.Checked) && this.chkPeriod.Checked))
                {
                    this.movPanelUpperLmt.SaveObject(dataFunc.UpperLmt);
                }
                else
                {
                    dataFunc.UpperLmt.Reset();
                }
                // Mirror of the upper-limit rule; plus without loop resets LowerLmt.
                if ((this.rdoMinus.Checked || this.rdoDecrease.Checked) || ((this.rdoPlus.Checked || this.rdoIncrease.Checked) && this.chkPeriod.Checked))
                {
                    this.movPanelLowerLmt.SaveObject(dataFunc.LowerLmt);
                }
                else
                {
                    dataFunc.LowerLmt.Reset();
                }
                dataFunc.Value.Reset();
            }
            dataFunc.Loop = this.chkPeriod.Checked;
            // Loop and Rate are saved in every mode, even when their controls are hidden.
            dataFunc.Rate = this.cmbSpeed.Value;
            dataFunc.WriteVarIdRef.VarInfo = this.dvWrite.GetAddrInfo(false);

            // Runs after all fields are written, so the title is built from the saved values.
            dataFunc.SetTitle();//保存数据后更新标题

        }
        /// <summary>
        /// 设置操作
        /// </summary>
        /// <param name="opt"></param>
        private void SetOpt(int opt)
        {
            // Opt values outside 0 to 4, such as -1, fall back to the constant operation.
            switch (opt)
            {
                case 0:
                    this.rdoConst.Checked = true;
                    break;
                case 1:
                    this.rdoPlus.Checked = true;
                    break;
                case 2:
                    this.rdoMinus.Checked = true;
                    break;
                case 3:
                    this.rdoIncrease.Checked = true;
                    break;
                case 4:
                    this.rdoDecrease.Checked = true;
                    break;
                default:
                    this.rdoConst.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// 根据操作更新面板控件
        /// </summary>
        private void UpdateForm(object sender, EventArgs e)
        {
            // CheckedChanged fires on both the button being cleared and the one being set;
            // returning on the cleared one lets the layout run once per switch.
            RadioButton radio = sender as RadioButton;
            if (!radio.Checked)
                return;
            // Moves the rows shown for the chosen operation to the top of tlpValue. Minus and
            // decrease put the lower limit above the upper one, the reverse of plus and increase.
            // The increment label text changes between the two captions, translated through
            // LanguageHelper.
            switch (radio.Name)
            {
                case "rdoConst":
                    this.tlpValue.SetCellPosition(PnlConst, new TableLayoutPanelCellPosition(0, 0));
                    this.tlpValue.SetCellPosition(pnlIncrease, new TableLayoutPanelCellPosition(0, 1));
                    this.tlpValue.SetCellPosition(pnlUpperLmt, new TableLayoutPanelCellPosition(0, 2));
                    this.tlpValue.SetCellPosition(pnlLowerLmt, new TableLayoutPanelCellPosition(0, 3));
                    break;
                case "rdoPlus":
                case "rdoIncrease":
                    this.tlpValue.SetCellPosition(pnlIncrease, new TableLayoutPanelCellPosition(0, 0));
                    this.tlpValue.SetCellPosition(pnlUpperLmt, new TableLayoutPanelCellPosition(0, 1));
                    this.tlpValue.SetCellPosition(pnlLowerLmt, new TableLayoutPanelCellPosition(0, 2));
                    this.tlpValue.SetCellPosition(PnlConst, new TableLayoutPanelCellPosition(0, 3));
                    this.lblIncrease.Text = LanguageHelper.Ins.GetValueFromText("递增值");
                    break;
                case "rdoMinus":
                case "rdoDecrease":
                    this.tlpValue.SetCellPosition(pnlIncrease, new TableLayoutPanelCellPosition(0, 0));
                    this.tlpValue.SetCellPosition(pnlLowerLmt, new TableLayoutPanelCellPosition(0, 1));
                    this.tlpValue.SetCellPosition(pnlUpperLmt, new TableLayoutPanelCellPosition(0, 2));
                    this.tlpValue.SetCellPosition(PnlConst, new TableLayoutPanelCellPosition(0, 3));
                    this.lblIncrease.Text = LanguageHelper.Ins.GetValueFromText("递减值");
                    break;
                default:
                    break;
            }
            // Visibility follows the operation. Constant shows only its value row. The other
            // operations show the increment and their own limit, plus the opposite limit when loop
            // is on. The rate panel appears only for increase and decrease.
            this.PnlConst.Visible = this.rdoConst.Checked;
            this.pnlIncrease.Visible = !this.rdoConst.Checked;
            this.pnlUpperLmt.Visible = ((this.rdoPlus.Checked || this.rdoIncrease.Checked) || (this.chkPeriod.Checked && (this.rdoMinus.Checked || this.rdoDecrease.Checked)));
            this.pnlLowerLmt.Visible = ((this.rdoMinus.Checked || this.rdoDecrease.Checked) || (this.chkPeriod.Checked && (this.rdoPlus.Checked || this.rdoIncrease.Checked)));
            this.chkPeriod.Visible = !this.rdoConst.Checked;
            this.pnlSpeed.Visible = this.rdoIncrease.Checked || this.rdoDecrease.Checked;

            // Heights step by 35 units scaled by scaleH: 189 for constant, 224 without loop, 259
            // with loop. For example, loop on at scaleH 1.5 gives ceil(388.5) = 389.
            if (this.rdoConst.Checked)
            {
                this.Height = (int)Math.Ceiling(189 * scaleH);
            }
            else if (this.rdoPlus.Checked || this.rdoMinus.Checked || this.rdoIncrease.Checked || this.rdoDecrease.Checked)
            {
                this.Height = this.chkPeriod.Checked ? (int)Math.Ceiling(259 * scaleH) : (int)Math.Ceiling(224 * scaleH);
            }
            this.ResizePanel?.Invoke(this.Height, scaleH);
        }
        private void ChkPeriod_CheckedChanged(object sender, EventArgs e)
        {
            // Turning loop on with the upper limit below the lower one moves one limit to meet the
            // other. For example, with plus, upper 10 and lower 20, lower becomes 10; with minus,
            // upper becomes 20. Increase and decrease are not adjusted here.
            if (this.chkPeriod.Checked && this.movPanelUpperLmt.NumVal < this.movPanelLowerLmt.NumVal)
            {
                if (this.rdoPlus.Checked)
                {
                    this.movPanelLowerLmt.NumVal = this.movPanelUpperLmt.NumVal;
                }
                else if (this.rdoMinus.Checked)
                {
                    this.movPanelUpperLmt.NumVal = this.movPanelLowerLmt.NumVal;
                }
            }
            // Repeats UpdateForm's limit visibility without reordering rows, since only the loop
            // state changed.
            if (this.rdoPlus.Checked || this.rdoMinus.Checked)
            {
                this.pnlUpperLmt.Visible = this.rdoPlus.Checked || (this.rdoMinus.Checked && this.chkPeriod.Checked);
                this.pnlLowerLmt.Visible = this.rdoMinus.Checked || (this.rdoPlus.Checked && this.chkPeriod.Checked);
            }
            else if (this.rdoIncrease.Checked || this.rdoDecrease.Checked)
            {
                this.pnlUpperLmt.Visible = this.rdoIncrease.Checked || (this.rdoDecrease.Checked && this.chkPeriod.Checked);
                this.pnlLowerLmt.Visible = this.rdoDecrease.Checked || (this.rdoIncrease.Checked && this.chkPeriod.Checked);
            }
            // The height uses the non-constant formula regardless of the operation; in constant
            // mode the checkbox is hidden, and UpdateForm sets the final height.
            this.Height = this.chkPeriod.Checked ? (int)Math.Ceiling(259 * scaleH) : (int)Math.Ceiling(224 * scaleH);
            this.ResizePanel?.Invoke(this.Height, scaleH);

        }

        private void MovPanel_ValueChanged(object sender, EventArgs e)
        {
            ManualOrVarPanel panel = sender as ManualOrVarPanel;
            switch (panel.Name)
            {
                case "movPanelUpperLmt":
                    // Enforced only in loop mode and only when the upper limit is strictly lower,
                    // so equal limits pass. The && short-circuit shows the warning, with the lower
                    // value appended, only on a violation, and then BackToPrev is called on the
                    // edited panel.
                    if (this.chkPeriod.Checked && panel.NumVal < movPanelLowerLmt.NumVal
                        && MessageBox.Show(LanguageHelper.Ins.GetValueFromText("输入上限值不能低于下限值") + this.movPanelLowerLmt.TxtVal, LanguageHelper.Ins.GetValueFromText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Warning) == DialogResult.OK)
                    {
                        panel.BackToPrev();
                    }
                    break;
                case "movPanelLowerLmt":
                    // Symmetric check for the lower limit; the message appends the current upper
                    // value.
                    if (this.chkPeriod.Checked && panel.NumVal > movPanelUpperLmt.NumVal
                        && MessageBox.Show(LanguageHelper.Ins.GetValueFromText("输入下限值不能高于上限值") + this.movPanelUpperLmt.TxtVal, LanguageHelper.Ins.GetValueFromText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Warning) == DialogResult.OK)
                    {
                        panel.BackToPrev();
                    }
                    break;
                default:
                    break;
            }
        }

        private void DvWrite_DataTypeChanged(object sender, EventArgs e)
        {
            string type = this.dvWrite.GetTypeAndFormat();
            DigitalTypes dataType;
            // Unlike InitPanel, an unrecognised type name is ignored here, leaving the input types
            // as they were. All four inputs are retyped, including hidden ones, so they already
            // match if the operation changes later.
            if (Enum.TryParse(type, out dataType))
            {
                this.movPanelConstVal.SetInputType((int)dataType);
                this.movPanelIncrease.SetInputType((int)dataType);
                this.movPanelUpperLmt.SetInputType((int)dataType);
                this.movPanelLowerLmt.SetInputType((int)dataType);
            }
        }
    }
}
