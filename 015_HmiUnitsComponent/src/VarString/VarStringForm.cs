/*
 * Edits a VarStringUnit: its read address, the decimal places for float sources, a list of string
 * items (value, text, font style, border), permissions and position. A VarStringGridViewHandler
 * owns the working list of items. The status combo box is bound to that list and selects which
 * item the font, border and preview panels show and edit. Load copies the unit into the controls;
 * OnOk validates the grid, writes everything back, rebuilds Items from the grid list, refits fonts
 * or grows the unit per item, and updates string resources; OnApply wraps OnOk with canvas
 * invalidation and hands a clone to the update delegate.
 */
using Hmi.BaseTool;
using Hmi.BaseTool.EventArg;
using Hmi.Core.Tool;
using Hmi.Project.Enums;
using Hmi.Project.Res;
using Hmi.Project.Units;
using Hmi.Project.Units.Comm;
using Hmi.Project.Units.Style;
using Hmi.Project.Var;
using Hmi.UI;
using Hmi.UI.Forms;
using Hmi.Units.Component.BasePanelHandle;
using Hmi.OBVITEC.Core.Tool;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Hmi.Units.Component.VarString
{
    public partial class VarStringForm : HMIBaseForm
    {
        private VarStringUnit varStringUnit;
        public VarStringUnit VarStringObject { get => varStringUnit; set => varStringUnit = value; }
        /// <summary>
        /// Template for new items: BtnAdd_Click clones it, and BtnSync_MouseClick replaces it with
        /// the current panel style.
        /// </summary>
        private StringStyle defStringStyle = new StringStyle();//默认字体格式
        private BorderStyles defBorderStyle = new BorderStyles();//默认边框格式

        /// <summary>
        /// Last data type seen from the address panel; DvRead_DataTypeChanged compares against it,
        /// so a type equal to this starting value raises no change in the grid or the decimal
        /// controls.
        /// </summary>
        private DigitalTypes digitalType = DigitalTypes.Signed_32Bit;
        // 包含字符串元素的 Grid 视图处理类
        VarStringGridViewHandler _gridViewHandler;
        
        //构造函数
        public VarStringForm(VarStringUnit varStringUnit, UpdatePropertyDel updateHandler, bool isOnCreate): base(updateHandler, isOnCreate)
        {
            // Must run first: the language helper and the grid handler below reference the
            // designer-created controls.
            InitializeComponent();
            LanguageHelper.Ins.SetControlLaunguage(this);
            this.varStringUnit = varStringUnit;
            Load += VarStringForm_Load;
            dvRead.DataTypeChanged += DvRead_DataTypeChanged;
            btnSync.MouseClick += BtnSync_MouseClick;
            _gridViewHandler = new VarStringGridViewHandler(dgvText);
            // Both events are subscribed before InitGrid and SetStringItems, so any notification
            // those calls raise already reaches the combo box and the preview.
            _gridViewHandler.NumberSourcesChanged += _gridViewHandler_NumberSourcesChanged;
            _gridViewHandler.SelectedItemChanged += _gridViewHandler_SelectedItemChanged;
            _gridViewHandler.InitGrid();

            btnAdd.Click += BtnAdd_Click;
            btnDel.Click += BtnDel_Click;
            btnUp.Click += BtnUp_Click;
            btnDown.Click += BtnDown_Click;
            // Each of the four group boxes is redrawn through GrpHelper on every Paint.
            grpRead.Paint += (sender, e) => { GrpHelper.Paint(grpRead); };
            grpText.Paint += (sender, e) => { GrpHelper.Paint(grpText); };
            grpFont.Paint += (sender, e) => { GrpHelper.Paint(grpFont); };
            grpBorder.Paint += (sender, e) => { GrpHelper.Paint(grpBorder); };
            FormClosed += Frm_FormClosed;
        }

        void Frm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The grid handler lives as long as the form and is released when it closes.
            _gridViewHandler.Dispose();
        }

        // 选中项改变
        void _gridViewHandler_SelectedItemChanged(object sender, StringEventArgs e)
        {
            viewPanel.SetText(e.Value);
        }

        // 项目集合改变
        void _gridViewHandler_NumberSourcesChanged(object sender, EventArgs e)
        {
            // Clearing the source first forces a rebind; reassigning the same list reference alone
            // would not refresh the combo box items.
            cmbStatus.DataSource = null;
            cmbStatus.DataSource = _gridViewHandler.StringItems;
            cmbStatus.DisplayMember = "SrcVal";
        }

        // 初始化
        private void VarStringForm_Load(object sender, EventArgs e)
        {
            ctrlDescPanel.SetCtrlIdAndDesc(varStringUnit);
            // The stored address is loaded only if the address panel initialises successfully.
            if (dvRead.InitialAddrPanel())
                dvRead.SetAddr(varStringUnit.SrcIdRef, GeneralAddrPanelInitData.CreatNew(isOpenFirst, varStringUnit.GetType(), "SrcIdRef"));
            // Decimal places apply only to float-format sources. Value is clamped because
            // NumericUpDown rejects values outside Minimum..Maximum; for example a stored
            // DecimalNum of -1 with Minimum 0 shows 0.
            if (!varStringUnit.SrcIdRef.IsEmpty && varStringUnit.SrcIdRef.VarInfo.DataFmt == (int)DigitalFmts.Float)
            {
                if (varStringUnit.SrcIdRef.VarInfo.DataType == (int)VarDataTypes.DWord)
                    nudDecimal.Maximum = ConvertHelper.DecimalLen("Float", "DWord");
                else if (varStringUnit.SrcIdRef.VarInfo.DataType == (int)VarDataTypes.DDWord)
                    nudDecimal.Maximum = ConvertHelper.DecimalLen("Float", "DDWord");
                if (varStringUnit.DecimalNum < nudDecimal.Minimum)
                    nudDecimal.Value = nudDecimal.Minimum;
                else if (varStringUnit.DecimalNum > nudDecimal.Maximum)
                    nudDecimal.Value = nudDecimal.Maximum;
                else
                    nudDecimal.Value = varStringUnit.DecimalNum;
            }
            // The grid works on a new list built from Items; everything below reads items through
            // the handler, not the unit.
            _gridViewHandler.SetStringItems(varStringUnit.Items.ToList());

            cmbStatus.DataSource = _gridViewHandler.StringItems;
            cmbStatus.DisplayMember = "SrcVal";
            // Subscribed only after binding, so setting DataSource during load does not run the
            // handler.
            cmbStatus.SelectedIndexChanged += CmbStatus_SelectedIndexChanged;

            // The panels start on the first item, so Items must hold at least one element and its
            // text at least one DefaultText entry.
            stringPanel.SetFontProperty(varStringUnit.Items[0].Css);
            stringPanel.FontValueChanged += Font_ValueUpdated;
            borderPanel.SetBorderProperty(varStringUnit.Items[0].Border);
            borderPanel.BorderValueChanged += Border_ValueUpdated;
            viewPanel.SetViewPanel(varStringUnit.Items[0].Txt.DefaultText[0], varStringUnit.Items[0].Css, varStringUnit.Items[0].Border, true);

            securityPanel.SetSecureProperty(varStringUnit.Perm);
            localPanel.SetControlSize(varStringUnit);
            PartHelper.UpdateEvent(this);
        }

        // 确定
        protected override void OnOk()
        {
            // A failed grid validation returns before base.OnOk, leaving the unit untouched.
            if (!_gridViewHandler.ForceValidate()) return;
            base.OnOk();

            varStringUnit.CtrlDescription = ctrlDescPanel.CtrlDesc;
            localPanel.GetControlSize(varStringUnit);
            // The address is replaced only when the panel's own check succeeds; otherwise the
            // previous SrcIdRef stays.
            if (dvRead.OnOK(varStringUnit.CtrlName, -10))
                varStringUnit.SrcIdRef = dvRead.GetAddr();
            //只有浮点数可以设置小数位
            if (!varStringUnit.SrcIdRef.IsEmpty && varStringUnit.SrcIdRef.VarInfo.DataFmt == (int)DigitalFmts.Float)
                varStringUnit.DecimalNum = (int)nudDecimal.Value;
            else
                varStringUnit.DecimalNum = -1;
            // Count is set before Items is cleared, and the loop then fills Items by index from 0
            // to StringItems.Count - 1, so the two must agree.
            varStringUnit.Count = _gridViewHandler.StringItems.Count;
            varStringUnit.Items = null;

            // One Graphics is shared for all text measurement in the loop and disposed afterwards.
            using (Graphics g = CreateGraphics())
            {
                for (int i = 0; i < _gridViewHandler.StringItems.Count; i++)
                {
                    varStringUnit.Items[i] = _gridViewHandler.StringItems[i];
                    // Items whose text is in use get their per-language style list filled in
                    // before sizing.
                    if(varStringUnit.Items[i].Txt.IsStringUsed) InitMuti(varStringUnit.Items[i].Css);
                    //重置文字样式时，会丢失自适应标志，需要重新计算
                    if (varStringUnit.Items[i].Css.Fonts.AutoSize && varStringUnit.Width > varStringUnit.Items[i].Border.Size * 2 && varStringUnit.Height > varStringUnit.Items[i].Border.Size * 2)
                        varStringUnit.Items[i].Css = PartHelper.CalcEachFontSize(g, varStringUnit.Items[i].Txt, varStringUnit.Items[i].Css, varStringUnit.Width - varStringUnit.Items[i].Border.Size * 2, varStringUnit.Height - varStringUnit.Items[i].Border.Size * 2);
                    else //自动调整元件大小
                    {
                        // The unit only grows: text measuring 120x20 with border 2 on a 100x40
                        // unit gives Width max(100, 124) = 124 and Height max(40, 24) = 40.
                        Size size = PartHelper.GetTextSize(g, varStringUnit.Items[i].Txt.DefaultText, varStringUnit.Items[i].Css.Fonts.Name, varStringUnit.Items[i].Css.Fonts.Size);
                        varStringUnit.Width = Math.Max(varStringUnit.Width, size.Width + varStringUnit.Items[i].Border.Size * 2);
                        varStringUnit.Height = Math.Max(varStringUnit.Height, size.Height + varStringUnit.Items[i].Border.Size * 2);
                    }
                }
            }
            //更新文字资源
            List<StringRes> reses = _gridViewHandler.StringItems.Select(n => n.Txt).ToList();
            // Texts and styles are index-aligned lists taken from the same items, so each style is
            // checked against its own text before resources are updated under the control name and
            // window number.
            List<StringStyle> styles = _gridViewHandler.StringItems.Select(n => n.Css).ToList();
            FontHelper.VerifyFont(reses, styles);
            PartHelper.UpdateReses(reses, varStringUnit.CtrlName, varStringUnit.WinNo);
            securityPanel.GetSecureProperty(varStringUnit.Perm, varStringUnit.CtrlName);
        }

        // 执行
        protected override void OnApply()
        {
            base.OnApply();
            //drawRect更新原控件区域，然后Invalidate将原来控件区域重画，避免原控件残留痕迹
            Rectangle drawRect = new Rectangle(varStringUnit.X - 10, varStringUnit.Y - 10, varStringUnit.Width + 20, varStringUnit.Height + 20);
            // The 10-pixel margin on each side also covers anything drawn just outside the unit's
            // bounds.
            HMIApp.Ins.CurObvitec.ObvitecCore.InvalidateRectWithShapes(drawRect);
            OnOk();
            // A deep copy is handed over, because the grid keeps editing this unit's string items.
            updatePropertyDel?.Invoke(this.varStringUnit.DeepClone());
            //Invalidate刷新新控件区域
            drawRect = new Rectangle(varStringUnit.X, varStringUnit.Y, varStringUnit.Width, varStringUnit.Height);
            HMIApp.Ins.CurObvitec.ObvitecCore.InvalidateRectWithShapes(drawRect);
            // The apply button stays disabled until the base form enables it again.
            SetBtnApplyEnable(false);
        }

        // 数据类型化改变
        private void DvRead_DataTypeChanged(object sender, EventArgs e)
        {
            string dataType = dvRead.GetTypeAndFormat();
            // The type string must name a DigitalTypes member; unparseable or unchanged types stop
            // here.
            if (!Enum.TryParse(dataType, out DigitalTypes type)) return;
            if (digitalType == type) return;
            digitalType = type;
            _gridViewHandler.DataTypeChanged(type);
            if (digitalType == DigitalTypes.Float_32Bit || digitalType == DigitalTypes.Float_64Bit)
            {
                // The size suffix is taken after the underscore, e.g. "Float_32Bit" passes "32Bit"
                // as the second argument.
                nudDecimal.Maximum = ConvertHelper.DecimalLen("Float", dataType.Split('_')[1]);
                lblDecimal.Visible = true;
                nudDecimal.Visible = true;
            }
            else
            {
                lblDecimal.Visible = false;
                nudDecimal.Visible = false;
            }
        }

        // 选中项索引改变
        private void CmbStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Guards against -1 while the list is being rebound and against an index beyond the
            // items.
            if (cmbStatus.SelectedIndex < 0) return;
            if (cmbStatus.SelectedIndex >= cmbStatus.Items.Count) return;
            stringPanel.SetFontProperty(_gridViewHandler.StringItems[cmbStatus.SelectedIndex].Css);
            borderPanel.SetBorderProperty(_gridViewHandler.StringItems[cmbStatus.SelectedIndex].Border);
            viewPanel.SetViewPanel(_gridViewHandler.StringItems[cmbStatus.SelectedIndex].Txt.DefaultText[0], _gridViewHandler.StringItems[cmbStatus.SelectedIndex].Css, _gridViewHandler.StringItems[cmbStatus.SelectedIndex].Border,true);
        }

        // 同步字体和边框式样至每个元素字符串 
        private void BtnSync_MouseClick(object sender, MouseEventArgs e)
        {
            StringStyle css = stringPanel.GetFontProperty();//当前面板的字体配置
            BorderStyles border = borderPanel.GetBorderProperty();
            for (int i = 0; i < _gridViewHandler.StringItems.Count; i++)
            {
                // Each item gets its own clone so later edits to one item's style or border do not
                // change the others.
                _gridViewHandler.StringItems[i].Css = css.DeepClone();
                _gridViewHandler.StringItems[i].Border = border.DeepClone();
                // New items added after a sync start from the synced style.
                defStringStyle = css;
                defBorderStyle = border;
            }
        }

        // 增加
        private void BtnAdd_Click(object sender, EventArgs e)
        {
            _gridViewHandler.Add(defStringStyle.DeepClone(), defBorderStyle.DeepClone());
            // Selecting the new last item makes the font, border and preview panels show it.
            cmbStatus.SelectedIndex = _gridViewHandler.StringItems.Count - 1;
        }

        // 删除
        private void BtnDel_Click(object sender, EventArgs e)
        {
            _gridViewHandler.Del();
        }

        // 移动状态至上方
        private void BtnUp_Click(object sender, EventArgs e)
        {
            _gridViewHandler.MoveUp();
        }

        // 移动状态至下方
        private void BtnDown_Click(object sender, EventArgs e)
        {
            _gridViewHandler.MoveDown();
        }

        // 字体改变事件
        private void Font_ValueUpdated(object sender, EventArgs e)
        {
            // The panel's style is written to the item at the combo box's current index, then
            // shown in the preview.
            _gridViewHandler.StringItems[cmbStatus.SelectedIndex].Css = stringPanel.GetFontProperty();
            viewPanel.SetFontStyle(_gridViewHandler.StringItems[cmbStatus.SelectedIndex].Css);
        }

        // 边框改变事件
        private void Border_ValueUpdated(object sender, EventArgs e)
        {
            // Same flow as the font handler, for the border of the selected item.
            _gridViewHandler.StringItems[cmbStatus.SelectedIndex].Border = borderPanel.GetBorderProperty();
            viewPanel.SetBorderStyle(_gridViewHandler.StringItems[cmbStatus.SelectedIndex].Border);
        }

        // 多语言防止迁移数据停止的方法 将缺失的值菜单放置
        private void InitMuti(StringStyle css)
        {
            // Only a missing list is filled; an existing one, even if empty, is left as is.
            if (css.MutiStyles == null)
            {
                css.MutiStyles = new List<StringStyle>();
                for (int i = 0; i < 8; i++)
                {
                    // Each copy has MutiStyles cleared so copies do not nest, and auto size turned
                    // off.
                    StringStyle temp = css.DeepCopyByBinary<StringStyle>();
                    temp.MutiStyles = null;
                    temp.Fonts.AutoSize = false;
                    css.MutiStyles.Add(temp);
                }
            }
        }
    }
}
