/*
 * Settings dialog for one scrolling-text data-display item. It edits the read address through the
 * address panel dvIndirect, plus the integer-digit count, the decimal-digit count and the
 * leading-zero flag, and writes them back to the item on OK. The constructor stores the variable
 * and either takes the passed item or creates one. The Load handler fills the address panel, takes
 * the panel's current type once, and clamps the item's stored accuracy into the up-down controls'
 * ranges. DvRead_DataTypeChanged recomputes those ranges when the panel's type or format changes.
 * NudNumeric_ValueChanged keeps the integer maximum at the total digit length minus the decimal
 * digits.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Hmi.Project.Var;
using Hmi.Project.Control;
using Hmi.Project.Enums;
using Hmi.UI.Forms;
using Hmi.Units.Component.ScrollingText;
using Hmi.BaseTool;
using System.Drawing;
using Hmi.Core.Tool;
using Hmi.UI;

namespace Hmi.Units.Component.BaseCtrl.ScrollingText
{
    /// <summary>
    /// 滚动数据显示设置窗口
    /// </summary>
    public class DataDisPlayFrm : HMIBaseForm
    {
        /// <summary>
        /// 间接读偏移
        /// </summary>
        private DataVarInfo offsetVarInfo;

        [Browsable(false)]
        public bool IsIndirect { get; set; }
        /// <summary>
        /// Register name of the current variable followed by its address, so varInfo must be
        /// non-null when this is read.
        /// </summary>
        [Browsable(false)]
        public string BtnName { get { return ProjectControl.Instance.ProjectDeviceControl.GetRegName(varInfo) + varInfo.Addr.ToString(); } }
        /// <summary>
        /// Recomputed on every read from varInfo's format and data type.
        /// </summary>
        [Browsable(false)]
        public DigitalTypes DigitalType { get { return GetDigitalType(); } }
        [Browsable(false)]
        public DataVarInfo OffsetVarInfo { get { return offsetVarInfo; } }
        
        [Browsable(false)]
        public DataVarInfo IndirectVarInfo { get { return this.varInfo; } }

        private int logic = 0;
        [Browsable(false)]
        public int Logic { get { return logic; } set { logic = value; } }

        /// <summary>
        /// Indexed by the constructor's type argument: 0, 1 and 2 choose which data types the
        /// address panel offers, and 3 or more keeps the designer's list.
        /// </summary>
        private string[] dataTypeAttrs=new string[]{"Byte, Word, DWord, DDWord","Bit","String, Word, DWord, DDWord"};

        private DataVarInfo varInfo;
        private DataVarIdRef varIdRef;
        private ScrollingTextUnit.DataDisPlayItem baseTextItem;
        public ScrollingTextUnit.DataDisPlayItem BaseTextItem { get { return baseTextItem; } set { baseTextItem = value; } }

        /// <summary>
        /// Compared in DvRead_DataTypeChanged so that a repeated report of the same type changes
        /// nothing.
        /// </summary>
        private DigitalTypes selectedType = DigitalTypes.Unsigned_64Bit;
        private ScrollingTextUnit.AccuracyParam accuracy;
        public ScrollingTextUnit.AccuracyParam Accuracy
        {
            get
            {
                // Created on first read, so callers never get null.
                if (accuracy == null)
                    accuracy = new ScrollingTextUnit.AccuracyParam();
                return accuracy;
            }
            set { accuracy = value; }
        }

        /// <summary>
        /// 可用数字长度
        /// </summary>
        private int numericLen = 0;

        /// <summary>
        /// 是否填充前导0
        /// </summary>
        private bool isFillZero = false;

        public bool IsFillZero { get { return isFillZero; } set { isFillZero = value; } }

        public DataDisPlayFrm(DataVarInfo varInfo, int type, int index, ScrollingTextUnit.BaseTextItem baseTextItem)
        {
            InitializeComponent();

            LanguageHelper.Ins.SetControlLaunguage(this);

            BindingControlEvent();

            this.varInfo = BaseVar.Clone(varInfo) as DataVarInfo;
            if (type < 3)
            {
                //变量支持的数据类型
                dvIndirect.DataTypeAttributes = dataTypeAttrs[type];
            }

            if (baseTextItem == null)
            {
                // With no item passed in, a new item is built from index and 2 and is the one OnOk
                // later writes into.
                BaseTextItem = new ScrollingTextUnit.DataDisPlayItem(index, 2);
            }
            else
            {
                BaseTextItem = baseTextItem as ScrollingTextUnit.DataDisPlayItem;
            }

            //绘制分组背景
            grpRead.Paint += (sender, e) => { GrpHelper.Paint(this.grpRead, GroupStyle.Border); };
            // Both groups redraw their border style on every Paint.
            grpBitNum.Paint += (sender, e) => { GrpHelper.Paint(this.grpBitNum, GroupStyle.Border); };
        }

        private void Frm_Load(object sender, EventArgs e)
        {
            // IsIndirect is read here, so it must be set before the form is shown.
            dvIndirect.IsAllowIndirect = !this.IsIndirect;//不允许间接寻址

            //初始化地址控件
            if (dvIndirect.InitialAddrPanel())
            {
                // An id reference, when present, takes precedence over varInfo and offsetVarInfo.
                if (varIdRef != null)
                    dvIndirect.SetAddr(varIdRef);
                else if (this.varInfo != null)
                {
                    dvIndirect.SetAddrPanel(this.varInfo, null, offsetVarInfo);
                }
            }

            dvIndirect.DataTypeChanged += new EventHandler(DvRead_DataTypeChanged);

            // Called once to pick up the panel's type. selectedType starts as Unsigned_64Bit, so if the
            // panel also reports that, the call returns early and nothing is adjusted.
            DvRead_DataTypeChanged(null, null);

            //设置整数小数位数
            Accuracy = BaseTextItem.Accuracy;
            this.IsFillZero = BaseTextItem.IsFillZero;

            //设置整数小数最大值
            string[] ss = selectedType.ToString().Split('_');
            // The type name splits on its underscore, e.g. Unsigned_64Bit gives "Unsigned" and
            // "64Bit", passed as format and width.
            numericLen = ConvertHelper.NumericLen(ss[0], ss[1]);
            int maxAct = numericLen - Accuracy.Bct;
            // If NumericLen gives 5 and Bct is 2, the integer maximum is 3, and it never drops
            // below 1.
            if (maxAct < 1)
                maxAct = 1;
            // Maximum is set before Value so the clamping below compares against the new limit.
            nudInteger.Maximum = maxAct;

            //防止Value大于Maximum导致赋值异常而类型
            if (Accuracy.Act < nudInteger.Minimum)
            {
                nudInteger.Value = nudInteger.Minimum;
            }
            else if (Accuracy.Act > nudInteger.Maximum)
            {
                nudInteger.Value = nudInteger.Maximum;
            }
            else
            {
                nudInteger.Value = Accuracy.Act;//精度
            }

            // Assigning nudDecimal.Value here raises NudNumeric_ValueChanged, which can lower
            // nudInteger.Maximum again from the decimal count.
            nudDecimal.Maximum = ConvertHelper.DecimalLen(ss[0], ss[1], true);
            //防止Value大于Maximum导致赋值异常而类型
            if (Accuracy.Bct < nudDecimal.Minimum)
            {
                nudDecimal.Value = nudDecimal.Minimum;
            }
            else if (Accuracy.Bct > nudDecimal.Maximum)
            {
                nudDecimal.Value = nudDecimal.Maximum;
            }
            else
            {
                nudDecimal.Value = Accuracy.Bct;//精度
            }

            chkFillZero.Checked = IsFillZero;
        }

        /// <summary>
        /// Only a change in nudDecimal does anything; changes in nudInteger pass through.
        /// </summary>
        private void NudNumeric_ValueChanged(object sender, EventArgs e)
        {
            var control = sender as NumericUpDown;
            //小数点位数改变，整数数字改变
            if (control != null && control.Name == "nudDecimal")
            {
                // With numericLen 10 and 3 decimals, integers may use at most 7 digits.
                var val = numericLen - (int)control.Value;//整数总位数-小数点位数
                if (val < 1)
                    val = 1;
                nudInteger.Maximum = val;//整数点位数应该小于或等于整数总位数-小数点位数
            }
        }

        private void NudNumeric_LostFocus(object sender, EventArgs e)
        {
            var control = sender as NumericUpDown;
            // When the up-down's inner edit box is left blank on losing focus, its text is
            // restored from the current Value.
            if (control.ActiveControl != null && control.ActiveControl.Text == "")
                control.ActiveControl.Text = control.Value.ToString();
        }

        /// <summary>
        /// 绑定控件事件
        /// </summary>
        private void BindingControlEvent()
        {
            // Frm_Load runs on Load, after the constructor has set varInfo and BaseTextItem.
            this.Load += new EventHandler(Frm_Load);

            nudInteger.ValueChanged += new EventHandler(NudNumeric_ValueChanged);
            nudInteger.LostFocus += new EventHandler(NudNumeric_LostFocus);

            nudDecimal.ValueChanged += new EventHandler(NudNumeric_ValueChanged);
            nudDecimal.LostFocus += new EventHandler(NudNumeric_LostFocus);
        }

        /// <summary>
        /// 组合获取数据地址显示格式
        /// </summary>
        /// <returns></returns>
        private DigitalTypes GetDigitalType()
        {
            // Word, DWord and DDWord become width suffixes such as "_16Bit". Other types keep
            // their enum name, and any format and type pair that is not a DigitalTypes name falls
            // back to Unsigned_64Bit.
            var dataType = System.Enum.GetName(typeof(VarDataTypes), varInfo.DataType);
            // A format named Hex with type DWord is tried as "Hex_32Bit"; a Bit type keeps its
            // name and is tried as is.
            if (dataType == VarDataTypes.Word.ToString())
                dataType = "_16Bit";
            else if (dataType == VarDataTypes.DWord.ToString())
                dataType = "_32Bit";
            else if (dataType == VarDataTypes.DDWord.ToString())
                dataType = "_64Bit";

            var dataFmt = System.Enum.GetName(typeof(DigitalFmts), varInfo.DataFmt);

            DigitalTypes result;
            if (Enum.TryParse<DigitalTypes>(dataFmt + dataType, out result))
                return result;
            else
                return DigitalTypes.Unsigned_64Bit;
        }

        private void DvRead_DataTypeChanged(object sender, EventArgs e)
        {
            // A string that is not a DigitalTypes name, or the type already selected, returns
            // early.
            string type = dvIndirect.GetTypeAndFormat();
            DigitalTypes result;

            if (!Enum.TryParse<DigitalTypes>(type, out result) || this.selectedType == result)
                return;

            selectedType = result;
            string[] ss = selectedType.ToString().Split('_');
            // Hex hides the decimal controls, and BCD keeps them visible but disabled; both force
            // the decimal count to 0.
            bool isHex = ss[0] == "Hex";
            bool isBcd = ss[0] == "BCD";

            numericLen = ConvertHelper.NumericLen(ss[0], ss[1]);

            //记录之前位置
            int act = Convert.ToInt32(nudInteger.Value);
            int bct = Convert.ToInt32(nudDecimal.Value);
            if (isHex || isBcd)
                bct = 0;

            var maxAct = numericLen - bct;
            if (maxAct < 1)
                maxAct = 1;

            // act is first capped at the full length and then, when assigned, at maxAct.
            if (act > numericLen)
            {
                act = numericLen;
            }

            int max = ConvertHelper.DecimalLen(ss[0], ss[1], true);
            if (bct > max)
            {
                bct = max;
            }

            lblDecimal.Visible = !isHex;
            nudDecimal.Visible = !isHex;
            lblDecimal.Enabled = !isBcd;
            nudDecimal.Enabled = !isBcd;

            //整数小数最大值变更，同步数值
            this.nudInteger.ValueChanged -= new EventHandler(NudNumeric_ValueChanged);
            this.nudDecimal.ValueChanged -= new EventHandler(NudNumeric_ValueChanged);

            // Maximum goes in before Value so the assigned value is always within range.
            this.nudInteger.Maximum = maxAct;
            this.nudInteger.Value = act > this.nudInteger.Maximum ? this.nudInteger.Maximum : act;

            this.nudDecimal.Maximum = max;
            this.nudDecimal.Value = bct > this.nudDecimal.Maximum ? this.nudDecimal.Maximum : bct;

            this.nudInteger.ValueChanged += new EventHandler(NudNumeric_ValueChanged);
            this.nudDecimal.ValueChanged += new EventHandler(NudNumeric_ValueChanged);
        }

        protected override void OnOk()
        {
            // The base handler runs first, and then the panel's address and offset replace the
            // ones passed in.
            base.OnOk();

            varInfo = dvIndirect.GetAddrInfo(false);

            offsetVarInfo = dvIndirect.OffsetVarInfo;

            // The variable is tagged with the current window id, narrowed to ushort.
            varInfo.WinNo = (ushort)UI.HMIApp.Ins.CurObvitec.ObvitecId;

            //设置整数小数位数
            IsFillZero = chkFillZero.Checked;

            // The item's own Accuracy object has its two counts overwritten rather than being
            // replaced.
            Accuracy.Act = Convert.ToInt32(this.nudInteger.Value);
            Accuracy.Bct = Convert.ToInt32(this.nudDecimal.Value);

            BaseTextItem.IsFillZero = IsFillZero;
            BaseTextItem.Accuracy.Act = Accuracy.Act;
            BaseTextItem.Accuracy.Bct = Accuracy.Bct;
        }

        #region windows自动生成

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The designer range for nudInteger is 1 to 11 with value 4, and for nudDecimal 0 to 11;
        /// Frm_Load replaces both.
        /// </summary>
        private void InitializeComponent()
        {
            this.tlpBase = new System.Windows.Forms.TableLayoutPanel();
            this.tlpObject = new System.Windows.Forms.TableLayoutPanel();
            this.grpBitNum = new System.Windows.Forms.GroupBox();
            this.tlpNumBit = new System.Windows.Forms.TableLayoutPanel();
            this.lblInteger = new System.Windows.Forms.Label();
            this.lblDecimal = new System.Windows.Forms.Label();
            this.nudInteger = new System.Windows.Forms.NumericUpDown();
            this.nudDecimal = new System.Windows.Forms.NumericUpDown();
            this.chkFillZero = new System.Windows.Forms.CheckBox();
            this.grpRead = new System.Windows.Forms.GroupBox();
            this.dvIndirect = new Hmi.UI.GeneralAddrPanel();
            this.tlpBase.SuspendLayout();
            this.tlpObject.SuspendLayout();
            this.grpBitNum.SuspendLayout();
            this.tlpNumBit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudInteger)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDecimal)).BeginInit();
            this.grpRead.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpBase
            // 
            this.tlpBase.ColumnCount = 3;
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tlpBase.Controls.Add(this.tlpObject, 1, 1);
            this.tlpBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpBase.Location = new System.Drawing.Point(0, 0);
            this.tlpBase.Name = "tlpBase";
            this.tlpBase.RowCount = 2;
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBase.Size = new System.Drawing.Size(488, 178);
            this.tlpBase.TabIndex = 5;
            // 
            // tlpObject
            // 
            this.tlpObject.ColumnCount = 1;
            this.tlpObject.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpObject.Controls.Add(this.grpBitNum, 0, 1);
            this.tlpObject.Controls.Add(this.grpRead, 0, 0);
            this.tlpObject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpObject.Location = new System.Drawing.Point(8, 8);
            this.tlpObject.Name = "tlpObject";
            this.tlpObject.RowCount = 2;
            this.tlpObject.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 108F));
            this.tlpObject.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 387F));
            this.tlpObject.Size = new System.Drawing.Size(472, 167);
            this.tlpObject.TabIndex = 1;
            // 
            // grpBitNum
            // 
            this.grpBitNum.BackColor = System.Drawing.SystemColors.Window;
            this.grpBitNum.Controls.Add(this.tlpNumBit);
            this.grpBitNum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpBitNum.Location = new System.Drawing.Point(6, 111);
            this.grpBitNum.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.grpBitNum.Name = "grpBitNum";
            this.grpBitNum.Size = new System.Drawing.Size(460, 381);
            this.grpBitNum.TabIndex = 6;
            this.grpBitNum.TabStop = false;
            this.grpBitNum.Text = "数字位数";
            // 
            // tlpNumBit
            // 
            this.tlpNumBit.ColumnCount = 5;
            this.tlpNumBit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 76F));
            this.tlpNumBit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 96F));
            this.tlpNumBit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 76F));
            this.tlpNumBit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 96F));
            this.tlpNumBit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 77F));
            this.tlpNumBit.Controls.Add(this.lblInteger, 0, 0);
            this.tlpNumBit.Controls.Add(this.lblDecimal, 2, 0);
            this.tlpNumBit.Controls.Add(this.nudInteger, 1, 0);
            this.tlpNumBit.Controls.Add(this.nudDecimal, 3, 0);
            this.tlpNumBit.Controls.Add(this.chkFillZero, 4, 0);
            this.tlpNumBit.Location = new System.Drawing.Point(3, 17);
            this.tlpNumBit.Name = "tlpNumBit";
            this.tlpNumBit.RowCount = 1;
            this.tlpNumBit.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpNumBit.Size = new System.Drawing.Size(448, 39);
            this.tlpNumBit.TabIndex = 0;
            // 
            // lblInteger
            // 
            this.lblInteger.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInteger.AutoSize = true;
            this.lblInteger.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInteger.Location = new System.Drawing.Point(17, 6);
            this.lblInteger.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.lblInteger.Name = "lblInteger";
            this.lblInteger.Size = new System.Drawing.Size(56, 17);
            this.lblInteger.TabIndex = 0;
            this.lblInteger.Text = "整数位数";
            // 
            // lblDecimal
            // 
            this.lblDecimal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDecimal.AutoSize = true;
            this.lblDecimal.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDecimal.Location = new System.Drawing.Point(189, 6);
            this.lblDecimal.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.lblDecimal.Name = "lblDecimal";
            this.lblDecimal.Size = new System.Drawing.Size(56, 17);
            this.lblDecimal.TabIndex = 1;
            this.lblDecimal.Text = "小数位数";
            // 
            // nudInteger
            // 
            this.nudInteger.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nudInteger.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nudInteger.Location = new System.Drawing.Point(79, 3);
            this.nudInteger.Maximum = new decimal(new int[] {
            11,
            0,
            0,
            0});
            this.nudInteger.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudInteger.Name = "nudInteger";
            this.nudInteger.Size = new System.Drawing.Size(90, 23);
            this.nudInteger.TabIndex = 2;
            this.nudInteger.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            // 
            // nudDecimal
            // 
            this.nudDecimal.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nudDecimal.Location = new System.Drawing.Point(251, 3);
            this.nudDecimal.Maximum = new decimal(new int[] {
            11,
            0,
            0,
            0});
            this.nudDecimal.Name = "nudDecimal";
            this.nudDecimal.Size = new System.Drawing.Size(90, 23);
            this.nudDecimal.TabIndex = 3;
            // 
            // chkFillZero
            // 
            this.chkFillZero.AutoSize = true;
            this.chkFillZero.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.chkFillZero.Location = new System.Drawing.Point(374, 3);
            this.chkFillZero.Name = "chkFillZero";
            this.chkFillZero.Size = new System.Drawing.Size(58, 21);
            this.chkFillZero.TabIndex = 4;
            this.chkFillZero.Text = "前导0";
            this.chkFillZero.UseVisualStyleBackColor = true;
            // 
            // grpRead
            // 
            this.grpRead.BackColor = System.Drawing.Color.White;
            this.grpRead.Controls.Add(this.dvIndirect);
            this.grpRead.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpRead.Location = new System.Drawing.Point(6, 3);
            this.grpRead.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.grpRead.Name = "grpRead";
            this.grpRead.Padding = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.grpRead.Size = new System.Drawing.Size(460, 100);
            this.grpRead.TabIndex = 1;
            this.grpRead.TabStop = false;
            this.grpRead.Text = "读取地址";
            // 
            // dvIndirect
            // 
            this.dvIndirect.AllowBit = true;
            this.dvIndirect.DataTypeAttributes = "Byte,Word,DWord,DDWord";
            this.dvIndirect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dvIndirect.IsAllowIndirect = true;
            this.dvIndirect.IsAllowUseLabel = true;
            this.dvIndirect.LabelUsed = Hmi.Project.Var.LabelUsedType.None;
            this.dvIndirect.Location = new System.Drawing.Point(10, 17);
            this.dvIndirect.Name = "dvIndirect";
            this.dvIndirect.OffsetVarInfo = null;
            this.dvIndirect.PlcDevice = "";
            this.dvIndirect.Size = new System.Drawing.Size(447, 80);
            this.dvIndirect.TabIndex = 0;
            // 
            // DataDisPlayFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(488, 218);
            this.Controls.Add(this.tlpBase);
            this.Name = "DataDisPlayFrm";
            this.Text = "数据显示";
            this.Controls.SetChildIndex(this.tlpBase, 0);
            this.tlpBase.ResumeLayout(false);
            this.tlpObject.ResumeLayout(false);
            this.grpBitNum.ResumeLayout(false);
            this.tlpNumBit.ResumeLayout(false);
            this.tlpNumBit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudInteger)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDecimal)).EndInit();
            this.grpRead.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private TableLayoutPanel tlpBase;
        private TableLayoutPanel tlpObject;
        private GroupBox grpRead;
        /// <summary>
        /// Supplies the address, the offset variable and the type-and-format string that the digit
        /// limits depend on.
        /// </summary>
        private GeneralAddrPanel dvIndirect;
        private GroupBox grpBitNum;
        private TableLayoutPanel tlpNumBit;
        private Label lblInteger;
        private Label lblDecimal;
        private NumericUpDown nudInteger;
        private NumericUpDown nudDecimal;
        private CheckBox chkFillZero;
        #endregion
    }
}
