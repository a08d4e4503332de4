/*
 * Edits the variable-string unit held by an alarm insert context: its name, its read address, and
 * a list of states, each pairing a numeric value with a text, a font style and a border style.
 * Load copies the unit's items into one BindingList that feeds both the grid and the status combo
 * box, so a combo index is always the same as a grid row index. The font, border and preview
 * panels show whichever state is selected in the combo. Grid edits, the add, delete and move
 * buttons, and changes to the address data type all work on that list, keeping each item's Id
 * equal to its row and trying to keep values unique. OnOk checks the name, then writes the
 * address, count, items and name back to the unit and the context.
 */
using Hmi.Core.Tool;
using Hmi.BaseTool;
using Hmi.Project;
using Hmi.Project.Control;
using Hmi.Project.DataTables;
using Hmi.Project.Enums;
using Hmi.Project.Modules.Units.Alarm;
using Hmi.Project.Res;
using Hmi.Project.Units;
using Hmi.Project.Units.Style;
using Hmi.UI;
using Hmi.UI.Forms;
using Hmi.UI.Forms.LabelStringForms;
using Hmi.OBVITEC.Core.Tool;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace Hmi.Units.Component.Alarm
{
    /// <summary>
    /// 可变字符串
    /// </summary>
    public partial class VarStringForm : Hmi.UI.Forms.HMIBaseForm
    {
        /// <summary>
        /// 可变字符串构件 对应的 页面组态 构件
        /// </summary>
        private VarStringUnit varStringUnit;
        /// <summary>
        /// 构件对象
        /// </summary>
        public VarStringUnit VarStringObject
        {
            get { return varStringUnit; }
            set { varStringUnit = value; }
        }
        /// <summary>
        /// 字符串集合
        /// </summary>
        private BindingList<StringItem> stringItems;
        /// <summary>
        /// 字符串样式(默认)
        /// </summary>
        private StringStyle defStringStyle = new StringStyle();
        /// <summary>
        /// 边框样式(默认)
        /// </summary>
        private BorderStyles defBorderStyle = new BorderStyles();
        /// <summary>
        /// 地址类型
        /// </summary>
        private DigitalTypes digitalType = DigitalTypes.UInt16;
        /// <summary>
        /// 连续增长的数值
        /// </summary>
        private int increaseValue = 1;
        /// <summary>
        /// 记录按钮
        /// </summary>
        private Dictionary<Button, int[]> btnInfo = new Dictionary<Button, int[]>();

        /// <summary>
        /// Gives the form the unit to edit and the starting variable name, and gets the edited name
        /// back in OnOk.
        /// </summary>
        private Project.Modules.Units.Alarm.AlarmInsertContext alarmInsertContext;
        /// <summary>
        /// 构造函数
        /// </summary>
        public VarStringForm(AlarmInsertContext alarmInsertContext)
        {
            // Must run before the subscriptions below, because every control they attach to is
            // created here.
            InitializeComponent();

            Hmi.BaseTool.LanguageHelper.Ins.SetControlLaunguage(this);

            // Load reads Items[0] of this unit for the first font, border and preview, so the unit
            // must have at least one item.
            varStringUnit = alarmInsertContext.Varstring;
            this.alarmInsertContext = alarmInsertContext;
            // 窗体持加载事件
            this.Load += new EventHandler(VarStringForm_Load);
            // 读取地址数据类型发生变化事件
            dvRead.DatatypeAndTypeFormatChange += new EventHandler<DataTypeAndFormatChangeEventArgs>(DvRead_DataTypeChanged);
            // 同步字体按钮鼠标单击事件
            btnSync.MouseClick += new MouseEventHandler(BtnSync_MouseClick);
            // dgvText 控件数据错误事件
            dgvText.DataError += new DataGridViewDataErrorEventHandler(DgvText_DataError);
            // dgvText 控件状态验证事件
            dgvText.CellValidating += new DataGridViewCellValidatingEventHandler(DgvText_CellValidating);
            // dgvText 控件鼠标离开事件
            dgvText.MouseLeave += new EventHandler(DgvText_MouseLeave);
            // dgvText 控件单元格格式化事件
            dgvText.CellFormatting += new DataGridViewCellFormattingEventHandler(DgvText_CellFormatting);
            // dgvText 控件单元格解析事件
            dgvText.CellParsing += new DataGridViewCellParsingEventHandler(DgvText_CellParsing);
            // Double-click unlocks a text cell that Btn_Click locked after a label-table entry was
            // picked.
            dgvText.CellDoubleClick += new DataGridViewCellEventHandler(DgvText_CellDoubleClick);
            // 单元格进入事件，创建文字设置按钮
            dgvText.CellEnter += new DataGridViewCellEventHandler(DgvText_CellEnter);
            // Width and height changes only refresh the "..." button; its size and position are
            // recomputed in RowPostPaint.
            dgvText.ColumnWidthChanged += new DataGridViewColumnEventHandler(DgvText_ColumnWidthChanged);
            //字符串状态定义控件高度变化事件
            dgvText.RowHeightChanged += new DataGridViewRowEventHandler(DgvText_RowHeightChanged);
            //字符串状态定义控件绘制行之后事件
            dgvText.RowPostPaint += new DataGridViewRowPostPaintEventHandler(DgvText_RowPostPaint);
            // 添加状态按钮被单击事件
            btnAdd.Click += new EventHandler(BtnAdd_Click);
            // 删除状态按钮被单击事件
            btnDel.Click += new EventHandler(BtnDel_Click);
            // 上移状态按钮被单击事件
            btnUp.Click += new EventHandler(BtnUp_Click);
            // 下移状态按钮被单击事件
            btnDown.Click += new EventHandler(BtnDown_Click);

            // “读取变量”分组框的 Paint 事件
            grpRead.Paint += (object sender, PaintEventArgs e) => { GrpHelper.Paint(grpRead, Core.Tool.GroupStyle.Common); };
            // “内容”分组框的 Paint 事件
            grpText.Paint += (object sender, PaintEventArgs e) => { GrpHelper.Paint(grpText, Core.Tool.GroupStyle.Common); };
            // “字体”分组框的 Paint 事件
            grpFont.Paint += (object sender, PaintEventArgs e) => { GrpHelper.Paint(grpFont, Core.Tool.GroupStyle.Common); };
            // “边框”分组框的 Paint 事件
            grpBorder.Paint += (object sender, PaintEventArgs e) => { GrpHelper.Paint(grpBorder, Core.Tool.GroupStyle.Common); };

            // dgvText 不自动增加列
            dgvText.AutoGenerateColumns = false;

        }
        /// <summary>
        /// 窗体加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void VarStringForm_Load(object sender, EventArgs e)
        {
            // The name starts from the context; OnOk checks it and writes it back.
            txtVariableName.Text = alarmInsertContext.Name;
            // 读取地址 和 写入地址
            if (dvRead.InitialAddrPanel())
                dvRead.SetAddr(varStringUnit.SrcIdRef, GeneralAddrPanelInitData.CreatNew(isOpenFirst, varStringUnit.GetType(), "SrcIdRef"), 0);

            // 绑定数据字符串集合
            stringItems = new BindingList<StringItem>(varStringUnit.Items.ToList());

            // The grid and the combo share one list, so an edit made through either is seen by the
            // other, and the combo's SelectedIndex can be used directly as a row index into
            // stringItems.
            dgvText.DataSource = stringItems;

            cmbStatus.DataSource = stringItems;
            // Shows the raw SrcId at first; after a type change or a value edit the combo is
            // rebound to show SrcVal, the typed text (hex for hex types).
            cmbStatus.DisplayMember = "SrcId";
            // 状态
            cmbStatus.SelectedIndexChanged += new EventHandler(CmbStatus_SelectedIndexChanged);
            // 初始字体显示设置
            stringPanel.SetFontProperty(varStringUnit.Items[0].Css);
            // Subscribed after the first SetFontProperty call, so that call is never routed into
            // Font_ValueUpdated; the border handler below is ordered the same way.
            stringPanel.FontValueChanged += new StringStylePanel.ValueChanged(Font_ValueUpdated);
            // 初始边框显示设置
            borderPanel.SetBorderProperty(varStringUnit.Items[0].Border);
            borderPanel.BorderValueChanged += new EventHandler(Border_ValueUpdated);
            // 设置预览样式
            viewPanel.SetViewPanel(varStringUnit.Items[0].Txt.DefaultText[0], varStringUnit.Items[0].Css, varStringUnit.Items[0].Border, true);
        }

        #region "override"

        /// <summary>
        /// 确定按钮应用数据
        /// </summary>
        protected override void OnOk()
        {
            // The base handling runs first; setting DialogResult to None below is what keeps the
            // dialog open after a failed check.
            base.OnOk();

            var name = txtVariableName.Text;
            // An empty name, or one for which IsSpecialChar returns true, is rejected before
            // anything is written to the unit.
            if (string.IsNullOrEmpty(name) || name.IsSpecialChar())
            {
                MessageBox.Show(Hmi.BaseTool.LanguageHelper.Ins.GetValueFromText("变量名称不合法"));
                // Clearing the result stops the dialog from closing, so the user can correct the
                // name.
                this.DialogResult = System.Windows.Forms.DialogResult.None;
                return;
            }

            varStringUnit.CtrlDescription = name;

            // 读取地址
            if (dvRead.OnOK(AlarmConfig.AlarmConfigCtrlName, 0))
            {
                // The address changes only when the address panel accepts its input; otherwise the
                // unit keeps its previous SrcIdRef.
                varStringUnit.SrcIdRef = dvRead.GetAddr();
            }
            // 状态
            varStringUnit.Count = stringItems.Count;
            // Count is set before the items are copied back by index, and the copy follows the
            // current row order, so Up and Down moves decide the stored order.
            varStringUnit.Items = null;
            for (int i = 0; i < stringItems.Count; i++)
            {
                varStringUnit.Items[i] = stringItems[i];
            }
            // The context gets the same name that was just written to CtrlDescription.
            alarmInsertContext.Name = txtVariableName.Text;
        }

        #endregion

        #region "Method"
        /// <summary>
        /// 读取地址数据类型发生变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DvRead_DataTypeChanged(object sender, DataTypeAndFormatChangeEventArgs e)
        {
            // Non-numeric type strings are ignored, and choosing the current type again does
            // nothing, so values are only rewritten on a real change of numeric type.
            string type = dvRead.GetTypeAndFormat();
            // 判断是否是数字类型
            if (!Enum.IsDefined(typeof(DigitalTypes), type))
                return;

            DigitalTypes dType = (DigitalTypes)Enum.Parse(typeof(DigitalTypes), type);
            if (digitalType == dType)
                return;
            // 进制类型
            digitalType = dType;
            // 修改“状态”及“数值”
            if (stringItems != null)
            {
                // Each value is clamped into the new type's range. When a value is clamped, the
                // step direction changes: +1 after raising it to the minimum, -1 after lowering it
                // to the maximum.
                for (int i = 0; i < stringItems.Count; i++)
                {
                    // 数值
                    double id = stringItems[i].SrcId;
                    int result = Converted(ref id, digitalType);
                    // 赋起始值
                    if (result != 0)
                        increaseValue = result;
                    // Steps away from values already held by other rows. Example: rows 70000 and
                    // 80000 switched to UInt16. Row 0 becomes 65535 and the step becomes -1. Row 1
                    // also becomes 65535, which row 0 (Id 0) already holds, so it steps to 65534,
                    // which is free.
                    while (true)
                    {
                        // The row's own SrcId is still its old value here; the Id == i test only
                        // matters when the value did not move.
                        List<StringItem> tempItems = stringItems.Where(n => n.SrcId == id).ToList();
                        // 若是没有值，或者有一个值并且是自己则停止递增操作
                        if (tempItems.Count == 0 || (tempItems.Count == 1 && tempItems[0].Id == i))
                            break;
                        id += increaseValue;
                    }
                    dgvText[1, i].ReadOnly = true;
                    stringItems[i].SrcId = id;
                    // Hex types store uppercase hex text (255 becomes "FF"); all other types store
                    // the decimal text.
                    stringItems[i].SrcVal = (digitalType == DigitalTypes.UInt16Hex ||
                        digitalType == DigitalTypes.UInt32Hex || digitalType == DigitalTypes.UInt64Hex)
                        ? ((int)id).ToString("X") : id.ToString();
                    dgvText[1, i].ReadOnly = false;
                }
                // Setting the source to null and back makes the combo and the grid re-read every
                // item and switch the combo to show SrcVal.
                cmbStatus.DataSource = null;
                cmbStatus.DataSource = stringItems;
                cmbStatus.DisplayMember = "SrcVal";
                dgvText.DataBindings.Clear();
                dgvText.DataSource = stringItems;
            }
        }
        /// <summary>
        /// 状态选中项发生变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CmbStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Guards against the -1 index the combo reports while it is being rebound.
            if (cmbStatus.SelectedIndex < 0 || cmbStatus.SelectedIndex >= cmbStatus.Items.Count)
                return;
            // Loads the selected state's font, border and first default text into the editing
            // panels and the preview.
            stringPanel.SetFontProperty(stringItems[cmbStatus.SelectedIndex].Css);
            borderPanel.SetBorderProperty(stringItems[cmbStatus.SelectedIndex].Border);
            viewPanel.SetText(stringItems[cmbStatus.SelectedIndex].Txt.DefaultText[0]);
        }
        /// <summary>
        /// 同步字体按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnSync_MouseClick(object sender, MouseEventArgs e)
        {
            // Each item gets its own deep clone of the panel styles, so later edits to one state
            // do not change the others. The defaults are also updated so that rows added
            // afterwards start with the same look.
            StringStyle stringStyle = stringPanel.GetFontProperty();
            BorderStyles bs = borderPanel.GetBorderProperty();
            for (int i = 0; i < stringItems.Count; i++)
            {
                stringItems[i].Css = stringStyle.DeepClone();
                stringItems[i].Border = bs.DeepClone();
                defStringStyle = stringStyle;
                defBorderStyle = bs;
            }
        }
        #region "字符串状态定义中DataGridView的操作"
        /// <summary>
        /// 值验证
        /// </summary>
        /// <param name="value">值</param>
        /// <param name="col">列</param>
        /// <param name="row">行</param>
        /// <returns></returns>
        private bool CellValueValidate(string value, int col, int row)
        {
            // First the text must parse for the current data type (Verified). Then no other row
            // may already show the same text in this column. Example: rows "1" and "2"; typing "1"
            // into row 1 matches row 0, shows a warning and fails.
            double id;
            if (!Verified(value, digitalType, out id))
                return false;
            for (int i = 0; i < dgvText.RowCount; i++)
            {
                if (value == dgvText[col, i].Value.ToString() && i != row)
                {
                    MessageBox.Show(value.ToString() + LanguageHelper.Ins.GetValueFromText(" 已存在"), LanguageHelper.Ins.GetValueFromText("警告"), System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// 验证值是否符合所有数字类型范围
        /// </summary>
        /// <param name="val">要被验证的值</param>
        /// <param name="type">所要验证的类型</param>
        /// <param name="result">输出验证值，如果出现异常，则返回-1</param>
        /// <returns>若符合相应类型，则返回true，否则返回false</returns>
        private bool Verified(string val, DigitalTypes type, out double result)
        {
            // Any parse or range failure throws and is caught below, giving false and -1. Hex
            // types go through GetHexValue and are then parsed as hex ("1A" becomes 26). A type
            // not listed falls to the default case and returns true with -1.
            try
            {
                // 转换后的值
                switch (type)
                {
                    // 转换成 UInt16 类型
                    case DigitalTypes.UInt16BCD:
                        val = VerifyHelper.GetBCDValue(val, 16, false, ulong.MaxValue);
                        result = Convert.ToSingle(val);
                        break;
                    // 转换成 UInt32 类型
                    case DigitalTypes.UInt32BCD:
                        // 转换成 UInt32 类型
                        val = VerifyHelper.GetBCDValue(val, 32, false, ulong.MaxValue);
                        result = Convert.ToSingle(val);
                        break;
                    // 转换成 UInt64 类型
                    case DigitalTypes.UInt64BCD:
                        // 转换成 UInt64 类型
                        val = VerifyHelper.GetBCDValue(val, 64, false, ulong.MaxValue);
                        result = Convert.ToSingle(val);
                        break;
                    // 转换成 UInt16Hex 类型
                    case DigitalTypes.UInt16Hex: 
                        val = VerifyHelper.GetHexValue(val, 16, false, ulong.MaxValue);
                        result = UInt16.Parse(val, NumberStyles.HexNumber);
                        break;
                    // 转换成 UInt32Hex 类型
                    case DigitalTypes.UInt32Hex: 
                        val = VerifyHelper.GetHexValue(val, 32, false, ulong.MaxValue);
                        result = UInt32.Parse(val, NumberStyles.HexNumber);
                        break;
                    // 转换成 UInt64Hex 类型
                    case DigitalTypes.UInt64Hex: 
                        val = VerifyHelper.GetHexValue(val, 64, false, ulong.MaxValue);
                        result = UInt64.Parse(val, NumberStyles.HexNumber);
                        break;
                    // 转换成 Int16 类型
                    case DigitalTypes.Int16: result = VerifyHelper.GetValue<Int16>(val);
                        break;
                    // 转换成 Int32 类型
                    case DigitalTypes.Int32: result = VerifyHelper.GetValue<Int32>(val);
                        break;
                    // 转换成 Int64 类型
                    case DigitalTypes.Int64: result = VerifyHelper.GetValue<Int64>(val);
                        break;
                    // 转换成 UInt16 类型
                    case DigitalTypes.UInt16: result = VerifyHelper.GetValue<UInt16>(val);
                        break;
                    // 转换成 UInt32 类型
                    case DigitalTypes.UInt32: result = VerifyHelper.GetValue<UInt32>(val);
                        break;
                    // 转换成 UInt64 类型
                    case DigitalTypes.UInt64: result = VerifyHelper.GetValue<UInt64>(val);
                        break;
                    // 转换成 Float 类型
                    case DigitalTypes.Float: result = VerifyHelper.GetValue<Single>(val);
                        break;
                    // 转换成 Double 类型
                    case DigitalTypes.Double: result = VerifyHelper.GetValue<Double>(val);
                        break;
                    // 默认
                    default: result = -1;
                        break;
                }
                return true;
            }
            catch (Exception)
            {
                result = -1;
                return false;
            }
        }
        /// <summary>
        /// 判断所输入的数据是否已经超出范围，若超出范围，则进行相应设置
        /// </summary>
        /// <param name="srcId"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        private int Converted(ref double srcId, DigitalTypes type)
        {
            // 是否自动加1
            int isAdd = 0;
            // 相应输出
            string val = string.Empty;
            // Clamps srcId into the range of the given type and returns the step direction: 1 if
            // it was raised to the minimum, -1 if it was lowered to the maximum, 0 if it was
            // already in range. In-range values of integer types are truncated by the cast, so 3.7
            // becomes 3 for UInt16.
            switch (type)
            {
                // 类型为 BCD 16位无符号数
                case DigitalTypes.UInt16BCD:
                    // BCD stores four bits per decimal digit, so 16 bits hold at most 9999, 32
                    // bits hold 99999999 and 64 bits hold sixteen nines.
                    if (srcId < 0)
                    {
                        srcId = 0;
                        isAdd = 1;
                    }
                    else if (srcId > 9999)
                    {
                        srcId = 9999;
                        isAdd = -1;
                    }
                    else
                    {
                        srcId = (UInt16)(srcId);
                    }
                    val = srcId.ToString();
                    break;
                // 类型为 BCD 32位无符号数
                case DigitalTypes.UInt32BCD:
                    if (srcId < 0)
                    {
                        srcId = 0;
                        isAdd = 1;
                    }
                    else if (srcId > 99999999)
                    {
                        srcId = 99999999;
                        isAdd = -1;
                    }
                    else
                    {
                        srcId = (UInt32)(srcId);
                    }
                    val = srcId.ToString();
                    break;
                // 类型为 BCD 64位无符号数
                case DigitalTypes.UInt64BCD:
                    if (srcId < 0)
                    {
                        srcId = 0;
                        isAdd = 1;
                    }
                    else if (srcId > 9999999999999999)
                    {
                        srcId = 9999999999999999;
                        isAdd = -1;
                    }
                    else
                    {
                        srcId = (UInt64)(srcId);
                    }
                    val = srcId.ToString();
                    break;
                // 类型为 16位无符号数(16进制)
                case DigitalTypes.UInt16Hex: 
                // 类型为 16位无符号数
                case DigitalTypes.UInt16:       
                    // The hex and plain variants share one range; they differ only in how the text
                    // is formatted.
                    if (srcId < 0)
                    {
                        srcId = 0;
                        isAdd = 1;
                    }
                    else if (srcId > ushort.MaxValue)
                    {
                        srcId = ushort.MaxValue;
                        isAdd = -1;
                    }
                    else
                    {
                        srcId = (UInt16)srcId;
                    }
                    val = type == DigitalTypes.UInt16Hex ? ((int)srcId).ToString("X") : srcId.ToString();
                    break;
                // 类型为 32位无符号数(16进制)
                case DigitalTypes.UInt32Hex: 
                // 类型为 32位无符号数
                case DigitalTypes.UInt32: 
                    if (srcId < 0)
                    {
                        srcId = 0;
                        isAdd = 1;
                    }
                    else if (srcId > uint.MaxValue)
                    {
                        srcId = uint.MaxValue;
                        isAdd = -1;
                    }
                    else
                    {
                        srcId = (UInt32)srcId;
                    }
                    val = type == DigitalTypes.UInt32Hex ? ((int)srcId).ToString("X") : srcId.ToString();
                    break;
                // 类型为 64位无符号数(16进制)
                case DigitalTypes.UInt64Hex: 
                // 类型为 64位无符号数
                case DigitalTypes.UInt64: 
                    if (srcId < 0)
                    {
                        srcId = 0;
                        isAdd = 1;
                    }
                    else if (srcId > ulong.MaxValue)
                    {
                        srcId = ulong.MaxValue;
                        isAdd = -1;
                    }
                    else
                    {
                        srcId = (UInt64)srcId;
                    }
                    val = type == DigitalTypes.UInt64Hex ? ((int)srcId).ToString("X") : srcId.ToString();
                    break;
                // 类型为 16位整数
                case DigitalTypes.Int16: 
                    if (srcId < short.MinValue)
                    {
                        srcId = short.MinValue;
                        isAdd = 1;
                    }
                    else if (srcId > short.MaxValue)
                    {
                        srcId = short.MaxValue;
                        isAdd = -1;
                    }
                    else
                    {
                        srcId = (Int16)srcId;
                    }
                    val = srcId.ToString();
                    break;
                // 类型为 32位整数
                case DigitalTypes.Int32: 
                    if (srcId < int.MinValue)
                    {
                        srcId = int.MinValue;
                        isAdd = 1;
                    }
                    else if (srcId > int.MaxValue)
                    {
                        srcId = int.MaxValue;
                        isAdd = -1;
                    }
                    else
                    {
                        srcId = (Int32)srcId;
                    }
                    val = srcId.ToString();
                    break;
                // 类型为 64位整数
                case DigitalTypes.Int64: 
                    if (srcId < long.MinValue)
                    {
                        srcId = long.MinValue;
                        isAdd = 1;
                    }
                    else if (srcId > long.MaxValue)
                    {
                        srcId = long.MaxValue;
                        isAdd = -1;
                    }
                    else
                    {
                        srcId = (Int64)srcId;
                    }
                    val = srcId.ToString();
                    break;
                // 类型为 浮点数
                case DigitalTypes.Float: 
                    // Float and Double are only clamped, never truncated, so fractional values
                    // pass through unchanged.
                    if (srcId < float.MinValue)
                    {
                        srcId = float.MinValue;
                        isAdd = 1;
                    }
                    else if (srcId > float.MaxValue)
                    {
                        srcId = float.MaxValue;
                        isAdd = -1;
                    }
                    val = srcId.ToString();
                    break;
                // 类型为 双精度浮点数
                case DigitalTypes.Double:
                    if (srcId < double.MinValue)
                    {
                        srcId = double.MinValue;
                        isAdd = 1;
                    }
                    else if (srcId > double.MaxValue)
                    {
                        srcId = double.MaxValue;
                        isAdd = -1;
                    }
                    val = srcId.ToString();
                    break;
            }
            return isAdd;
        }
        /// <summary>
        /// 状态配置控件数据绑定错误
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DgvText_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Because a DataError handler is attached, the grid does not show its default error
            // dialog for bad cell values.
            if (e.ColumnIndex == 1 || e.ColumnIndex == 2)
            {
                e.Cancel = false;
            }
        }
        /// <summary>
        /// 状态配置控件单元格已经由用户特地设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DgvText_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // e是负的 就退出
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
                return;
            // 当前DataGridView控件
            DataGridView dgvstateconfig = sender as DataGridView;
            // srcid列索引为1
            if (dgvstateconfig.Columns[e.ColumnIndex].Name == "srcId")
            {
                // 如果值相同直接返回
                if (dgvstateconfig[e.ColumnIndex, e.RowIndex].FormattedValue.Equals(e.FormattedValue))
                {
                    // An unchanged value is not re-checked, so leaving a cell without editing it
                    // never triggers the duplicate warning.
                    return;
                }
                // 值验证
                if (!CellValueValidate(e.FormattedValue.ToString(), e.ColumnIndex, e.RowIndex))
                {
                    // Restores the previous cell value, and Cancel keeps the focus in the cell.
                    dgvText.CancelEdit();
                    e.Cancel = true;
                }
            }
        }
        /// <summary>
        /// 状态配置控件的鼠标离开事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DgvText_MouseLeave(object sender, EventArgs e)
        {
            // Applies an unfinished edit when the pointer leaves the grid, doing the same work
            // that CellParsing does on commit.
            if (dgvText.SelectedCells.Count == 0)
                return;
            // The grid has MultiSelect off, so this is the only selected cell.
            DataGridViewCell temp = dgvText.SelectedCells[0];
            // 判断单选的单元格是否还有编辑的
            if (temp.EditedFormattedValue.Equals(temp.Value))
                return;
            // 数值
            if (temp.ColumnIndex == 1)
            {
                if (!CellValueValidate(temp.EditedFormattedValue.ToString(), temp.ColumnIndex, temp.RowIndex))
                {
                    dgvText.CancelEdit();
                }
                // The edited text is stored in the cell, then parsed for the current type into
                // SrcId, the numeric value the state is matched on.
                temp.Value = temp.EditedFormattedValue;
                // 为什么加?为了后面的判断等于与ValueChanged 事件不冲突
                double res = 0;
                switch (digitalType)
                {
                    // 类型为 16位无符号数(16进制)
                    case DigitalTypes.UInt16Hex: 
                        res = UInt16.Parse(temp.Value.ToString(), NumberStyles.HexNumber);
                        break;
                    // 类型为 32位无符号数(16进制)
                    case DigitalTypes.UInt32Hex: 
                        res = UInt32.Parse(temp.Value.ToString(), NumberStyles.HexNumber);
                        break;
                    // 类型为 64位无符号数(16进制)
                    case DigitalTypes.UInt64Hex: 
                        res = UInt64.Parse(temp.Value.ToString(), NumberStyles.HexNumber);
                        break;
                    // 其他类型
                    default:
                        res = Convert.ToDouble(temp.Value.ToString());
                        break;
                }
                stringItems[temp.RowIndex].SrcId = res;

                // The combo is rebound so that it shows the new value text.
                cmbStatus.DataSource = null;
                cmbStatus.DataSource = stringItems;
                cmbStatus.DisplayMember = "SrcVal";
            }
            // 文字描述
            else if (temp.ColumnIndex == 2)
            {
                // A locked cell is linked to a label-table entry by Btn_Click; in that case typed
                // text is not applied.
                if (!temp.ReadOnly)
                {
                    StringRes sr = temp.Value as StringRes;
                    sr.DefaultText[0] = temp.EditedFormattedValue.ToString();
                    // Typing free text cuts the link to the label table; TableNo and RowNo of -1
                    // are then passed to StringStatusForm as "no entry chosen".
                    sr.LabelName = string.Empty;
                    sr.TableNo = -1;
                    sr.RowNo = -1;
                    viewPanel.SetText(sr.DefaultText[0]);
                }
            }
        }
        /// <summary>
        /// 状态配置控件的单元格格式化事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DgvText_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // The text column is bound to a StringRes object; the grid shows its first default
            // text.
            if (e.Value == null)
                return;
            // 文字描述
            if (e.ColumnIndex == 2)
            {
                if (e.Value is StringRes)
                {
                    e.Value = (e.Value as StringRes).DefaultText[0];
                }
            }
        }
        /// <summary>
        /// 状态配置控件的单元格解析事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DgvText_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            // Converts grid text back into item data: column 1 becomes the numeric SrcId, and
            // column 2 becomes a new StringRes.
            if (e.Value == null)
                return;
            // 数值
            if (e.ColumnIndex == 1)
            {
                dgvText[e.ColumnIndex, e.RowIndex].Value = e.Value.ToString();
                // 为什么加?为了后面的判断等于与ValueChanged 事件不冲突
                double res = 0;
                // Example: under UInt16Hex the text "1A" gives SrcId 26; under the other types the
                // text is read as a decimal double.
                switch (digitalType)
                {
                    // 类型为 16位无符号数(16进制)
                    case DigitalTypes.UInt16Hex: 
                        res = UInt16.Parse(e.Value.ToString(), NumberStyles.HexNumber);
                        break;
                    // 类型为 32位无符号数(16进制)
                    case DigitalTypes.UInt32Hex: 
                        res = UInt32.Parse(e.Value.ToString(), NumberStyles.HexNumber);
                        break;
                    // 类型为 64位无符号数(16进制)
                    case DigitalTypes.UInt64Hex: 
                        res = UInt64.Parse(e.Value.ToString(), NumberStyles.HexNumber);
                        break;
                    // 其他类型
                    default:
                        res = Convert.ToDouble(e.Value.ToString());
                        break;
                }
                stringItems[e.RowIndex].SrcId = res;
                cmbStatus.DataSource = null;
                cmbStatus.DataSource = stringItems;
                cmbStatus.DisplayMember = "SrcVal";
            }
            // 文字描述
            else if (e.ColumnIndex == 2)
            {
                // A fresh StringRes keeps only the typed text, so any earlier label-table link is
                // dropped.
                StringRes sr = new StringRes();
                sr.DefaultText[0] = e.Value.ToString();
                dgvText[e.ColumnIndex, e.RowIndex].Value = sr;
                viewPanel.SetText(sr.DefaultText[0]);
            }
        }
        private void DgvText_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks report -1 and are ignored.
            if (e.RowIndex == -1 || e.ColumnIndex == -1)
                return;
            if (dgvText[e.ColumnIndex, e.RowIndex].ReadOnly)
            {
                // Unlocks the cell for typing and removes the "..." button.
                dgvText[e.ColumnIndex, e.RowIndex].ReadOnly = false;
                dgvText.Controls.Clear();
            }
        }
        /// <summary>
        /// 单元格进入事件，创建文字设置按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DgvText_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // 清除掉相应的控件
            dgvText.Controls.Clear();
            // 清除掉缓存的按钮
            btnInfo.Clear();
            // 操作列
            if (e.ColumnIndex == 2)
            {
                // 获取坐标
                Rectangle cellRect = dgvText.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                // 创建按钮
                Button b = new Button();
                // The name "btn" is the key that the resize and paint handlers use to find this
                // button.
                b.Text = "...";
                b.Name = "btn";
                b.Font = new Font("微软雅黑", 9);
                b.Visible = true;
                // Width is the cell height plus 15, capped at the cell width. Example: a cell 23
                // high and 150 wide gives a 38-wide, 22-high button at the cell's right edge.
                b.Width = cellRect.Height + 15 < cellRect.Width ? cellRect.Height + 15 : cellRect.Width;
                b.Height = cellRect.Height - 1;
                b.Click += new EventHandler(Btn_Click);
                // 添加到 DataGridView 控件
                dgvText.Controls.Add(b);
                // 缓存按钮所在的列和行
                btnInfo.Add(b, new int[] { e.ColumnIndex, e.RowIndex });
                // 设置坐标
                b.Location = new System.Drawing.Point(cellRect.Right - b.Width, cellRect.Y);

            }
        }
        /// <summary>
        /// 按钮单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_Click(object sender, EventArgs e)
        {
            // Edits the selected cell's StringRes in place, so the change reaches the item through
            // the shared list.
            if (dgvText.SelectedCells.Count == 0)
                return;
            // 所选单元格所在的行
            int rowIndex = dgvText.SelectedCells[0].RowIndex;
            // 文字描述
            StringRes sr = dgvText.SelectedCells[0].Value as StringRes;
            StringLabelDT sdt = ProjectControl.Instance.ProjectDataTableControl.StringLabelTableControl.GetDT();
            // 显示文字设置窗体
            StringStatusForm form = new StringStatusForm(sr.TableNo, sr.RowNo);
            if (form.ShowDialog() == DialogResult.OK)
            {
                // Only a real table and row selection is applied; cancelling or choosing nothing
                // leaves the text as it was.
                if (form.CurrentTable != -1 && form.CurrentRow != -1)
                {
                    // Copies the first language's text and stores the table and row numbers,
                    // shortened to short.
                    sr.DefaultText[0] = sdt.Get(form.CurrentTable, form.CurrentRow).Langs[0];
                    sr.TableNo = (short)form.CurrentTable;
                    sr.RowNo = (short)form.CurrentRow;
                    // The cell is locked so that typing cannot override the linked text until a
                    // double-click unlocks it.
                    dgvText.SelectedCells[0].ReadOnly = true;
                    viewPanel.SetText(sr.DefaultText[0]);
                }

            }
            dgvText.Refresh();
        }
        /// <summary>
        /// 状态配置控件行高发生改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DgvText_RowHeightChanged(object sender, DataGridViewRowEventArgs e)
        {
            // 判断是否有按钮
            if (dgvText.Controls.ContainsKey("btn"))
            {
                Button temp = dgvText.Controls["btn"] as Button;
                // Only a button that CellEnter created and recorded is refreshed.
                if (btnInfo.ContainsKey(temp))
                {
                    temp.Refresh();
                }
            }
        }
        /// <summary>
        /// 状态配置控件列宽发生改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DgvText_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // 判断是否有按钮
            if (dgvText.Controls.ContainsKey("btn"))
            {
                Button temp = dgvText.Controls["btn"] as Button;
                if (btnInfo.ContainsKey(temp))
                {
                    temp.Refresh();
                }
            }
        }
        /// <summary>
        /// 状态配置控件绘制行之后事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DgvText_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // 判断是否有按钮
            if (dgvText.Controls.ContainsKey("btn"))
            {
                Button temp = dgvText.Controls["btn"] as Button;
                if (btnInfo.ContainsKey(temp))
                {
                    // Runs on every row paint, so the button follows its cell after scrolling or
                    // resizing, using the same size rule as CellEnter.
                    Rectangle cellRect = dgvText.GetCellDisplayRectangle(btnInfo[temp][0], btnInfo[temp][1], true);
                    temp.Width = cellRect.Height + 15 < cellRect.Width ? cellRect.Height + 15 : cellRect.Width;
                    temp.Height = cellRect.Height - 1;
                    temp.Location = new System.Drawing.Point(cellRect.Right - temp.Width, cellRect.Y);
                }
            }
        }
        /// <summary>
        /// 添加状态按钮被单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnAdd_Click(object sender, EventArgs e)
        {
            // 清除 dataGridView 中的相关控件
            dgvText.Controls.Clear();
            // 添加地址并赋起始值
            double idx = 0;
            StringItem sItem;
            // 判断不是默认的状态
            if (stringItems.Count != 0)
            {
                // The new value is the last row's value plus the current step, clamped to the
                // type, then moved on past any value already in use. Example: values 1, 2, 3 with
                // step 1 give 4. For UInt16 with a last value of 65535, the new value clamps back
                // to 65535, the step becomes -1, and the value moves down to the first free one.
                // The step stays -1 for later adds.
                idx = stringItems[stringItems.Count - 1].SrcId + increaseValue;
                int result = Converted(ref idx, digitalType);
                // 赋起始值
                if (result != 0)
                    increaseValue = result;
                while (true)
                {
                    List<StringItem> tempItems = stringItems.Where(n => n.SrcId == idx).ToList();
                    // 若是没有值则停止递增操作
                    if (tempItems.ToList().Count == 0)
                        break;
                    idx += increaseValue;
                }
            }
            sItem = new StringItem(idx);
            // The Id equals the new row's index, which the delete and move handlers keep true.
            sItem.Id = stringItems.Count;
            sItem.SrcVal = (digitalType == DigitalTypes.UInt16Hex ||
                digitalType == DigitalTypes.UInt32Hex || digitalType == DigitalTypes.UInt64Hex)
                ? ((int)idx).ToString("X") : idx.ToString();
            // The default text is the localized prefix followed by the integer part of the value.
            sItem.Txt.DefaultText[0] = LanguageHelper.Ins.GetValueFromText("可变字符串") + ((int)sItem.SrcId).ToString();

            sItem.Css = defStringStyle;
            sItem.Border = defBorderStyle;
            stringItems.Add(sItem);
            // Selecting the new entry raises CmbStatus_SelectedIndexChanged, which loads its
            // styles into the panels.
            cmbStatus.SelectedIndex = stringItems.Count - 1;  // 更新状态增加数量
        }
        /// <summary>
        /// 状态删除按钮被单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnDel_Click(object sender, EventArgs e)
        {
            if (dgvText.SelectedCells.Count == 0)
                return;
            dgvText.Controls.Clear();
            // 小于一个值就退出
            if (dgvText.RowCount == 1)
            {
                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("动态文字内容不能为空"), LanguageHelper.Ins.GetValueFromText("警告"), System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            int rowIndex = dgvText.SelectedCells[0].RowIndex;
            stringItems.RemoveAt(rowIndex);
            // When the last row was removed, selection moves to the new last row.
            if (rowIndex == dgvText.RowCount)
                dgvText.Rows[rowIndex - 1].Selected = true;
            // Ids after the removed row shift down by one. Example: Ids 0, 1, 2 with row 1 deleted
            // leave 0 and 2, which become 0 and 1.
            for (int i = rowIndex; i < stringItems.Count; i++)
            {
                // 刷新id
                stringItems[i].Id--;
            }
        }
        /// <summary>
        /// 状态上移按钮被单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnUp_Click(object sender, EventArgs e)
        {
            if (dgvText.SelectedCells.Count == 0)
                return;
            // The top row cannot move up.
            if (dgvText.SelectedCells[0].RowIndex == 0)
                return;
            // 清除 dataGridView 中的相关控件
            dgvText.Controls.Clear();
            int rowIndex = dgvText.SelectedCells[0].RowIndex;
            // Swaps the row with the one above it. Example: selected row 2 takes index 1, the old
            // row 1 moves to 2, and both Ids are reset to their new indexes.
            StringItem item = stringItems[rowIndex - 1];
            stringItems.RemoveAt(rowIndex - 1);
            stringItems.Insert(rowIndex, item);
            for (int i = rowIndex - 1; i <= rowIndex; i++)
            {
                // 刷新id
                stringItems[i].Id = i;
            }
        }
        /// <summary>
        /// 状态下移按钮被单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnDown_Click(object sender, EventArgs e)
        {
            if (dgvText.SelectedCells.Count == 0)
                return;
            // The bottom row cannot move down.
            if (dgvText.SelectedCells[0].RowIndex == dgvText.RowCount - 1)
                return;
            // 清除 dataGridView 中的相关控件
            dgvText.Controls.Clear();
            int rowIndex = dgvText.SelectedCells[0].RowIndex;
            // Swaps the row with the one below it, then resets both Ids to their new indexes.
            StringItem item = stringItems[rowIndex + 1];
            stringItems.RemoveAt(rowIndex + 1);
            stringItems.Insert(rowIndex, item);
            for (int i = rowIndex; i <= rowIndex + 1; i++)
            {
                // 刷新id
                stringItems[i].Id = i;
            }
        }
        #endregion
        #region "字体设置中的方法"
        /// <summary>
        /// 字体属性发生改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Font_ValueUpdated(object sender, EventArgs e)
        {
            // The combo index is used as the row index, which holds because the combo and the grid
            // share stringItems.
            stringItems[cmbStatus.SelectedIndex].Css = stringPanel.GetFontProperty();
            viewPanel.SetFontStyle(stringItems[cmbStatus.SelectedIndex].Css);
        }
        #endregion
        #region "边框设置中的方法"
        /// <summary>
        /// 边框属性发生改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Border_ValueUpdated(object sender, EventArgs e)
        {
            // Stores the border panel's current border on the selected state and updates the
            // preview to match.
            stringItems[cmbStatus.SelectedIndex].Border = borderPanel.GetBorderProperty();
            viewPanel.SetBorderStyle(stringItems[cmbStatus.SelectedIndex].Border);
        }
        #endregion
        #endregion
        private void label1_Click(object sender, EventArgs e)
        {

        }
    }
}
