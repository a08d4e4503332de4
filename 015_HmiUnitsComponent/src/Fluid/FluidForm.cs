/*
 * Property dialog for a fluid graphic (FluidData). Form_load and GetBaseProperty copy the
 * element's fields into the controls; SetBaseProperty copies them back, and OK or Apply call it
 * after the rename check and alias regeneration. While the user edits, most control changes only
 * invalidate a preview. A location panel change instead builds a throwaway FluidData from the
 * current control values, renders it into picboxPreview and reports a layout rectangle back to the
 * panel. APPosDir is a three-entry array of relative anchor points; InitAPPosDir creates it
 * whenever it is null before code indexes it. ChangePositionAndSize and its helpers work out where
 * the extended frame area goes and adjust the edited element's position, size or EXBackForeStage.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Hmi.UI;
using Hmi.Project.Units;
using Hmi.UI.Design;
using System.Drawing.Drawing2D;
using Hmi.UI.Helper;
using Hmi.Project;
using Newtonsoft.Json;
using Hmi.UI.Helper.Addrs.Controls;
using Hmi.UI.Forms;
using HMIModule.Form.Tools.ExpressionSet;

namespace Hmi.Units.Component.Fluid
{
    public partial class FluidForm : HMIBaseForm
    {
        #region 属性变量

        /// <summary>
        /// The element being edited. Most handlers touch only controls, but
        /// cmbStatus_SelectedIndexChanged, InitAPPosDir and ChangePositionAndSize write to it
        /// before OK or Apply.
        /// </summary>
        private FluidData fluid;
        /// <summary>
        /// Callback that receives the element after Apply; it is also passed to
        /// CommentProperty.CheckRename.
        /// </summary>
        private UpdatePropertyDel updatePropertyDel;

        ///获取或设置当前窗体要设置的点对象
        public FluidData FluidValue
        {
            get
            {
                return fluid;
            }
            set
            {
                fluid = value;
            }
        }

        #endregion

        #region 自定义函数

        #region 加载

        /// <summary>
        /// 窗口加载函数
        /// </summary>
        public FluidForm(FluidData data, UpdatePropertyDel del, bool isoncreat)
        {
            // InitializeComponent runs first so that the controls exist when Form_load fills them.
            InitializeComponent();
            FluidValue = data;
            updatePropertyDel = del;
        }

        /// <summary>
        /// 窗体装载函数
        /// </summary>
        public void Form_load(object sender, EventArgs e)
        {
            CommentProperty.ConfigCommentProperty(fluid, fluid.OldComment);
            locationPanel1.SetPositionInfo(new Point((int)(fluid.Left), (int)(fluid.Top)));
            locationPanel1.SetSizeInfo(new Size((int)(fluid.Width), (int)(fluid.Height)));
            locationPanel1.AngleValue = (int)(fluid.Angle);
            // Restricts the panel's angle entry; GetBaseProperty sets the same flag again.
            locationPanel1.Limit_0_30_45_90 = true;
            SetTab(fluid, this.tabControl_main);
            //基本属性
            GetBaseProperty();
        }

        #endregion


        #region 基本属性相关

        /// <summary>
        /// 获取基本属性
        /// </summary>
        private void GetBaseProperty()
        {
            // ExtendToAtrr is an array of enabled extensions: "BoardEx" turns the frame on and
            // "BackEx" the background, found by search so their order does not matter.
            ckbxUseCatherFrame.Checked = Array.IndexOf(this.fluid.ExtendToAtrr, "BoardEx") >= 0;
            ckbxUseCatherBack.Checked = Array.IndexOf(this.fluid.ExtendToAtrr, "BackEx") >= 0;
            //数据绑定
            cmbxColorBack.SelectedColor = this.fluid.EXBackColor;
            cmbxColorCatherFrameColor.SelectedColor = this.fluid.EXBoardColor;
            // The frame colour and width controls are enabled only while the frame extension is
            // on, the same rule ckbxUseCatherFrame_CheckedChanged applies later.
            if (Array.IndexOf(this.fluid.ExtendToAtrr, "BoardEx") >= 0)
            {
                cmbxColorCatherFrameColor.Enabled = true;
                numicCatherFrameWidgetPecent.Enabled = true;
            }
            else
            {
                cmbxColorCatherFrameColor.Enabled = false;
                numicCatherFrameWidgetPecent.Enabled = false;
            }
            if (Array.IndexOf(this.fluid.ExtendToAtrr, "BackEx") >= 0)
            {
                cmbxColorBack.Enabled = true;
            }
            else
            {
                cmbxColorBack.Enabled = false;
            }
            //孔径
            numicCatherFrameWidgetPecent.Value = this.fluid.EXBoardPer;
            cbxContinuousPlus.Checked = this.fluid.ContinuousPlus;
            cbxAnimation.Checked = this.fluid.Animation;
            numicAnimationSpeed.Value = this.fluid.AnimationSpeed;
            nudOpacityBackColor.Value = FormatTool.HandleDecimalPlaces(this.fluid.ObAlpha, 2);

            locationPanel1.Limit_0_30_45_90 = true;
            SlidePanel.SelectedValue = fluid.SlidePanel;
            // TestStatus is cast straight to an index, so the combo's item order must match
            // TankLevelMode.
            cmbxStatus.SelectedIndex = (int)(fluid.TestStatus);

            // DisplayInfoAddrs is read back only when it holds exactly two entries: the first
            // belongs to btnContControl and the second to btnDynamicSpeedAddr. Each tag keeps the
            // raw expression, and the button text shows its display form.
            string[] ss = this.fluid.DisplayInfoAddrs;
            if (ss != null)
            {
                if (ss.Length == 2)
                {
                    btnContControl.Tag = ss[0];
                    btnContControl.Text = UAManager.GetExpressionDisplay(ss[0]);

                    btnDynamicSpeedAddr.Tag = ss[1];
                    btnDynamicSpeedAddr.Text = UAManager.GetExpressionDisplay(ss[1]);
                }
            }
            // LocationType 0 selects the static radio button; any other value selects the dynamic
            // one.
            if (this.fluid.LocationType == 0)
            {
                radBtnStatic.Checked = true;
            }
            else
            {
                radBtnDynamicPosition.Checked = true;
            }

            #region 新增
            cmbxSliderColor.SelectedColor = this.fluid.ColorAddrColor;
            // The slider type is shown by enum index, so the combo must list LevelSliderType in
            // order.
            cmbxSliderType.SelectedIndex = (int)(this.fluid.ColorAddrType);
            numicSliderLength.Value = this.fluid.ColorAddrLength;
            numicSliderWidget.Value = this.fluid.ColorAddrWidget;
            ckbxUseAddrColor.Checked = this.fluid.UseAddrColor;
            cmbxSliderColorOff.SelectedColor = this.fluid.ColorAddrOffColor;
            numicSliderInterWidget.Value = this.fluid.ColorAddrInterWidget;

            // The preview background is transparent when BackAlpha is set; otherwise it is the
            // colour CatherToByteBack returns for BackColor.
            picboxPreview.BackColor = this.fluid.BackAlpha ? Color.Transparent : this.fluid.CatherToByteBack(fluid, this.fluid.BackColor);
            cmbxDirect.SelectedIndex = (int)fluid.Direct;
            numicSliderDotWidget.Value = this.fluid.ColorAddrDotWidget;
            numicHistoryLength.Value = this.fluid.ColorAddrHistoryLength;

            // InitAPPosDir has to run before the three anchor entries below are indexed.
            if (this.fluid.APPosDir == null)
            {
                InitAPPosDir();
            }
            ckbxUseRelationAPPosDir.Checked = fluid.UseRelationAPPosDir;
            udApDX.Value = (decimal)fluid.APPosDir[0].X;
            udApDY.Value = (decimal)fluid.APPosDir[0].Y;
            udAP1X.Value = (decimal)fluid.APPosDir[1].X;
            udAP1Y.Value = (decimal)fluid.APPosDir[1].Y;
            udAP2X.Value = (decimal)fluid.APPosDir[2].X;
            udAP2Y.Value = (decimal)fluid.APPosDir[2].Y;
            cmbxWaterStyle.SelectedIndex = (int)fluid.WaterStyle;
            #endregion
        }
        /// <summary>
        /// 设置基本属性
        /// </summary>
        private void SetBaseProperty()
        {
            #region 基本信息
            //扩展属性
            List<string> rs = new List<string>();
            // ExtendToAtrr is rebuilt from scratch: frame only gives ["BoardEx"], both give
            // ["BoardEx", "BackEx"], and neither gives an empty array.
            if (this.ckbxUseCatherFrame.Checked)
            {
                rs.Add("BoardEx");
            }
            if (this.ckbxUseCatherBack.Checked)
            {
                rs.Add("BackEx");
            }
            this.fluid.ExtendToAtrr = rs.ToArray();
            //边框
            this.fluid.EXBoardColor = this.cmbxColorCatherFrameColor.SelectedColor;
            // The frame width is stored with two decimal places.
            this.fluid.EXBoardPer = FormatTool.HandleDecimalPlaces(this.numicCatherFrameWidgetPecent.Value, 2);
            //背景
            this.fluid.EXBackColor = this.cmbxColorBack.SelectedColor;
            this.fluid.SlidePanel = SlidePanel.SelectedValue;
            // Status is derived from the selected test level by TankStatusFromTestStatus, while
            // TestStatus keeps the raw index as a TankLevelMode.
            this.fluid.Status = FluidData.TankStatusFromTestStatus(cmbxStatus.SelectedIndex);
            this.fluid.TestStatus = (TankLevelMode)(this.cmbxStatus.SelectedIndex);

            // There are always two entries, in the order GetBaseProperty reads them back; a button
            // with no tag contributes an empty string.
            this.fluid.DisplayInfoAddrs = new string[] { btnContControl.Tag == null ? String.Empty : (String)btnContControl.Tag, btnDynamicSpeedAddr.Tag == null ? String.Empty : (String)btnDynamicSpeedAddr.Tag };

            // 0 means static and 1 dynamic, matching the read in GetBaseProperty.
            this.fluid.LocationType = this.radBtnStatic.Checked == true ? 0 : 1;

            #region 新增
            fluid.OldComment = CommentProperty.GetOldComment();
            fluid.ColorAddrColor = cmbxSliderColor.SelectedColor;
            fluid.ColorAddrType = (HMIConstant.LevelSliderType)cmbxSliderType.SelectedIndex;
            fluid.ColorAddrLength = (int)numicSliderLength.Value;
            fluid.ColorAddrWidget = (int)numicSliderWidget.Value;
            fluid.UseAddrColor = ckbxUseAddrColor.Checked;
            fluid.ColorAddrOffColor = cmbxSliderColorOff.SelectedColor;
            fluid.ColorAddrInterWidget = (int)numicSliderInterWidget.Value;

            fluid.ContinuousPlus = cbxContinuousPlus.Checked;
            fluid.Animation = cbxAnimation.Checked;
            fluid.AnimationSpeed = (int)numicAnimationSpeed.Value;
            // The cast drops any decimals from the opacity box, so 37.5 is stored as 37.
            fluid.ObAlpha = (int)nudOpacityBackColor.Value;
            // With no direction chosen (index -1) the flow defaults to Right; otherwise the index
            // is cast to DirectFlow.
            fluid.Direct = cmbxDirect.SelectedIndex == -1 ? FluidData.DirectFlow.Right : (FluidData.DirectFlow)(cmbxDirect.SelectedIndex);
            fluid.ColorAddrDotWidget = (int)numicSliderDotWidget.Value;
            fluid.ColorAddrHistoryLength = (int)(numicHistoryLength.Value);

            // Creates the array if it is null so that the three assignments below have slots to
            // write to.
            if (fluid.APPosDir == null)
            {
                InitAPPosDir();
            }
            fluid.UseRelationAPPosDir = ckbxUseRelationAPPosDir.Checked;
            fluid.APPosDir[0] = new SinglePointD((float)udApDX.Value, (float)udApDY.Value);
            fluid.APPosDir[1] = new SinglePointD((float)udAP1X.Value, (float)udAP1Y.Value);
            fluid.APPosDir[2] = new SinglePointD((float)udAP2X.Value, (float)udAP2Y.Value);
            // When no style is selected, the element falls back to WaterStyle.Real.
            fluid.WaterStyle = cmbxWaterStyle.SelectedIndex == -1 ? WaterStyle.Real : (WaterStyle)cmbxWaterStyle.SelectedIndex;
            #endregion
            #endregion

            #region 坐标大小角度
            // Geometry is taken from the location panel as the last step.
            this.fluid.Left = this.locationPanel1.X;
            this.fluid.Top = this.locationPanel1.Y;
            this.fluid.Width = this.locationPanel1.Width;
            this.fluid.Height = this.locationPanel1.Height;
            this.fluid.Angle = this.locationPanel1.AngleValue;
            #endregion
        }

        /// <summary>
        /// 确定按钮单击事件
        /// </summary>
        protected override void OnOk()
        {
            //是否有重名，重名返回
            if (CommentProperty.CheckRename(updatePropertyDel))
            {
                return;
            }
            if (this.AliasAddrsControlList != null)
            {
                // Alias and address data are regenerated against OldAlias before SetBaseProperty
                // writes everything else.
                AliasAddrsControlList.GenerateAliasAndAddr(fluid, fluid.OldAlias);
            }
            SetBaseProperty();
            // Setting DialogResult closes the dialog with OK; no update callback is made on this
            // path.
            this.DialogResult = DialogResult.OK;

        }
        /// <summary>
        /// 应用按钮单击事件
        /// </summary>
        protected override void OnApply()
        {
            //是否有重名，重名返回
            if (CommentProperty.CheckRename(updatePropertyDel))
            {
                return;
            }
            if (this.AliasAddrsControlList != null)
            {
                AliasAddrsControlList.GenerateAliasAndAddr(fluid, fluid.OldAlias);
            }
            SetBaseProperty();//发送消息
            // The element is marked as changed before the tabs are refreshed from it.
            fluid.IsModified();
            SetTab(fluid, this.tabControl_main);
            // BeginInvoke queues the callback to run asynchronously, so Apply returns without
            // waiting for it and the dialog stays open.
            updatePropertyDel.BeginInvoke(fluid, null, null);
        }

        /// <summary>
        /// 左框回填选择改变
        /// </summary>
        private void ckbxUseCatherFrame_CheckedChanged(object sender, EventArgs e)
        {
            // The frame colour and width controls stay usable only while the frame extension is
            // checked, then the preview redraws.
            if (ckbxUseCatherFrame.Checked)
            {
                cmbxColorCatherFrameColor.Enabled = true;
                numicCatherFrameWidgetPecent.Enabled = true;
            }
            else
            {
                cmbxColorCatherFrameColor.Enabled = false;
                numicCatherFrameWidgetPecent.Enabled = false;
            }
            picboxPreview.Invalidate();
        }
        /// <summary>
        /// 回血背选择改变
        /// </summary>
        private void ckbxUseCatherBack_CheckedChanged(object sender, EventArgs e)
        {
            // The background colour is editable only while the background extension is checked.
            if (ckbxUseCatherBack.Checked)
            {
                cmbxColorBack.Enabled = true;
            }
            else
            {
                cmbxColorBack.Enabled = false;
            }
            picboxPreview.Invalidate();
        }
        /// <summary>
        /// 绑定进度条改变地址
        /// </summary>
        private void btnDynamicColorAddr_Click(object sender, EventArgs e)
        {
            // The picker offers only Word, Bool, Float, Double and Int addresses. On OK the sender
            // button shows the description, and its tag keeps the first address's IOTag, or an
            // empty string if none came back.
            using (AddrGetterByFilter dlg = new AddrGetterByFilter((Button)sender, this.fluid.Project,
                MeasurementType.Word, MeasurementType.Bool, MeasurementType.Float, MeasurementType.Double, MeasurementType.Int))
            {
                if (DialogResult.OK == dlg.ShowDialog())
                {
                    Button btn = (Button)sender;
                    btn.Text = dlg.Desc;
                    if (dlg.Addrs.Length > 0)
                    {
                        btn.Tag = dlg.Addrs[0].IOTag;
                    }
                    else
                    {
                        btn.Tag = String.Empty;
                    }
                }
            }
        }
        /// <summary>
        /// 绑定动态速度地址
        /// </summary>
        private void btnDynamicSpeedAddr_Click(object sender, EventArgs e)
        {
            // Same flow as btnDynamicColorAddr_Click; this button's tag becomes the second entry
            // of DisplayInfoAddrs.
            using (AddrGetterByFilter dlg = new AddrGetterByFilter((Button)sender, this.fluid.Project,
                 MeasurementType.Word, MeasurementType.Bool, MeasurementType.Float, MeasurementType.Double, MeasurementType.Int))
            {
                if (DialogResult.OK == dlg.ShowDialog())
                {
                    Button btn = (Button)sender;
                    btn.Text = dlg.Desc;
                    if (dlg.Addrs.Length > 0)
                    {
                        btn.Tag = dlg.Addrs[0].IOTag;
                    }
                    else
                    {
                        btn.Tag = String.Empty;
                    }
                }
            }
        }
        /// <summary>
        ///  刷新
        /// </summary>
        private void btnFlushPreview_Click(object sender, EventArgs e)
        {
            picboxPreview.Invalidate();
        }

        /// <summary>
        /// Paints the frame and background sketch and the skin image, with every size scaled from
        /// the picture box. It reads the control values directly, so a plain Invalidate is enough
        /// to show changes.
        /// </summary>
        private void picboxPreview_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.InterpolationMode = InterpolationMode.HighQualityBilinear;
            e.Graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            string imagePath = HMIResourceHelper.GetResourcePath("Fluidskin.gif", FolderType.FluidSVG);
            Image image = Image.FromFile(imagePath);
            // kk is the shorter side of the picture box; the skin image is drawn as a square 90
            // percent of that size.
            int kk = 0;
            if (picboxPreview.Size.Width < picboxPreview.Size.Height)
            {
                kk = picboxPreview.Size.Width;
            }
            else
            {
                kk = picboxPreview.Size.Height;
            }
            // Example for a 200×100 box with a 10 percent frame: scaleSize is 148×45 and cw is 14,
            // so r is 120×17 at (40, 41).
            Size scaleSize = new Size((int)(picboxPreview.Size.Width * 3.7 / 5), (int)(picboxPreview.Size.Height * (3.5 - 1.7) / 4));
            // cw is the frame width as a percentage of the scaled width, and it is taken off both
            // sides of the rectangle.
            int cw = (int)(scaleSize.Width * numicCatherFrameWidgetPecent.Value / 100);
            int w = scaleSize.Width - 2 * cw;
            int h = scaleSize.Height - 2 * cw;
            Rectangle r = new Rectangle((picboxPreview.Size.Width - w) / 2, (picboxPreview.Size.Height - h) / 2, w, h);
            if (this.ckbxUseCatherFrame.Checked)
            {
                // The pen width uses the raw percentage value, not cw.
                e.Graphics.DrawRectangle(new Pen(new SolidBrush(cmbxColorCatherFrameColor.SelectedColor), (float)numicCatherFrameWidgetPecent.Value), r);
            }
            if (this.ckbxUseCatherBack.Checked)
            {
                e.Graphics.FillRectangle(new SolidBrush(cmbxColorBack.SelectedColor), r);
            }
            // The image starts at the offset that would centre a kk square but is only 0.9·kk on
            // each side; for a 200×100 box it is drawn at (50, 0) with size 90×90.
            e.Graphics.DrawImage(image, (picboxPreview.Size.Width - kk) / 2, (picboxPreview.Size.Height - kk) / 2, (int)(kk * 0.9), (int)(kk * 0.9));
        }
        /// <summary>
        /// 回填边框宽度改变
        /// </summary>
        private void numicCatherWidget_ValueChanged(object sender, EventArgs e)
        {
            picboxPreview.Invalidate();
        }
        /// <summary>
        /// 初始化关联控件位置方向
        /// </summary>
        public void InitAPPosDir()
        {
            // Builds the three default anchor points as fractions of the element size, using 7/8
            // of the width and a fixed 10×10 marker. For an 80×120 element the width becomes 70.
            // Entry 0 is then (0, 25/120 ≈ 0.208), entry 1 is (70/75 ≈ 0.933, 20/120 ≈ 0.167) and
            // entry 2 is (0.933, 0.208).
            Size szArc = fluid.Size;
            szArc.Width = szArc.Width * 7 / 8;
            Size szp = new Size(10, 10);
            fluid.APPosDir = new SinglePointD[3];

            fluid.APPosDir[0] = new SinglePointD(0, (float)((szArc.Height - szArc.Width) / 2.0 / szArc.Height));

            fluid.APPosDir[1] = new SinglePointD((float)(szArc.Width / (szArc.Width + szp.Width / 2.0)), (float)(1.0 * ((szArc.Height - szArc.Width) / 2 - szp.Height / 2) / szArc.Height));

            fluid.APPosDir[2] = new SinglePointD((float)(szArc.Width / (szArc.Width + szp.Width / 2.0)), (float)(1.0 * (szArc.Height - szArc.Width) / 2 / szArc.Height));

        }
        /// <summary>
        /// 标签矩形
        /// </summary>
        public Rectangle CacuExpand(Rectangle initR)
        {
            // For Right, the rectangle's origin is the first anchor scaled by the element size:
            // Width 80, Height 120 and anchor (0, 0.2083) give X 0 and Y 25. For Left, X is
            // measured back from the width using initR.X and the anchor's unscaled X. Any other
            // direction keeps initR's own offset.
            switch (this.fluid.Direct)
            {
                case (FluidData.DirectFlow.Left):
                    initR.X = (int)(this.fluid.Width - initR.X - this.fluid.APPosDir[0].X);
                    initR.Y = (int)(this.fluid.Height * this.fluid.APPosDir[0].Y);
                    break;
                case (FluidData.DirectFlow.Right):
                    initR.X = (int)(this.fluid.Width * this.fluid.APPosDir[0].X);
                    initR.Y = (int)(this.fluid.Height * this.fluid.APPosDir[0].Y);
                    break;
                default:
                    break;
            }
            // initR's width and height pass through unchanged; only its origin is shifted by the
            // element's Left and Top.
            return new Rectangle(this.fluid.Left + initR.X, this.fluid.Top + initR.Y, initR.Width, initR.Height);
        }

        public void ChangePositionAndSize(Rectangle ex)
        {
            // cw is EXBoardPer truncated to whole pixels. p sits below the component rectangle by
            // that frame width plus EXToVSpace.
            int cw = (int)this.fluid.EXBoardPer;
            Point p = new Point(this.fluid.Left, this.fluid.Top + this.fluid.ComRectangle.Height + cw + fluid.EXToVSpace); //直接面积添加 
            int h = this.fluid.ComRectangle.Height;
            int y = this.fluid.ComRectangle.Y;
            int w = this.fluid.ComRectangle.Width;
            int x = this.fluid.ComRectangle.X;
            // Modes 0/1 size horizontally, 4/5 vertically, 6/7 both, and 2/3 neither. The helpers
            // check the mode again themselves before changing their ref values.
            switch (this.fluid.TextLocationMode)
            {
                case 0:
                case 1:
                    CacuLeftRight(cw, ref w, ref x, p);
                    break;
                case 2:
                case 3:
                    break;
                case 6:
                case 7:
                    CacuLeftRight(cw, ref w, ref x, p);
                    CacuTopBottom(cw, ref h, ref y, p);
                    break;
                case 4:
                case 5:
                    CacuTopBottom(cw, ref h, ref y, p);
                    break;
                default:
                    break;
            }
            // spR is the layout rectangle SetLocationPanel gives for the preview size; how far it
            // overflows the preview decides the adjustments below.
            Rectangle spR = this.fluid.SetLocationPanel(Color.Blue, Color.Empty, Color.Empty, Color.Empty, picboxPreview.Size);
            //如果是静态的调节位置,随动否则改变大小
            if (radBtnDynamicPosition.Checked)
            {
                // In dynamic mode a negative origin is folded into EXBackForeStage together with
                // cw, and the origin is clamped to 0. For example, X = -6 with cw 4 adds -2.
                if (spR.Location.X < 0)
                {
                    this.fluid.EXBackForeStage += cw + spR.Location.X; spR.X = 0;
                }
                if (spR.Location.Y < 0)
                {
                    this.fluid.EXBackForeStage += cw + spR.Location.Y; spR.Y = 0;
                }
                // Right overflow grows EXBackForeStage by ex.Width times the overflow ratio,
                // capped at 1.3 times the element width. With a preview 200 wide and spR at X 50
                // with width 200, f1 is 2.25. With ex.Width 10 that adds 12, so a stage of 20
                // becomes 32, below 1.3 × 80 = 104.
                if (spR.Width + spR.Location.X > picboxPreview.Width)
                {
                    float f1 = 1 + (spR.Width + spR.Location.X) * 1.0f / picboxPreview.Width;
                    int dis = cw + (int)(ex.Width * (f1 - 1));
                    int eachW = this.fluid.EXBackForeStage - cw + dis;
                    this.fluid.EXBackForeStage = (int)Math.Min(1.3 * this.fluid.Width, eachW);
                }
                // Same rule applied to height, capped at 1.3 times the element height.
                if (spR.Height + spR.Location.Y > picboxPreview.Height)
                {
                    float f1 = 1 + (spR.Height + spR.Location.Y) * 1.0f / picboxPreview.Height;
                    int dis = cw + (int)(ex.Height * (f1 - 1));
                    int eachH = this.fluid.EXBackForeStage - cw + dis;
                    this.fluid.EXBackForeStage = (int)Math.Min(1.3 * this.fluid.Height, eachH);
                }
            }
            else
            {
                // Static mode moves the element instead of clamping. A negative X of -6 moves Left
                // 6 to the left, widens the element by 6 and lowers EXBackForeStage by 6, so the
                // right edge stays where it was.
                if (spR.Location.X < 0)
                {
                    this.fluid.Left += spR.Location.X;
                    this.fluid.Width -= spR.Location.X;
                    this.fluid.EXBackForeStage += spR.Location.X;
                }
                if (spR.Location.Y < 0)
                {
                    this.fluid.Top += spR.Location.Y;
                    this.fluid.Height -= spR.Location.Y;
                    this.fluid.EXBackForeStage += spR.Location.Y;
                }
            }
            // The location panel receives spR after any clamping above.
            locationPanel1.DesignInfo = spR;
            picboxPreview.Invalidate();
        }

        private void CacuTopBottom(int cw, ref int h, ref int y, Point p)
        {
            // Only modes 4 to 7 change h and y. The height is what remains after two frame widths,
            // the component height and EXToVSpace. y starts at p plus the scaled first anchor and
            // is pulled up so that y + h never passes Height − cw.
            if (this.fluid.TextLocationMode == 4 || this.fluid.TextLocationMode == 5 || this.fluid.TextLocationMode == 6 || this.fluid.TextLocationMode == 7)
            {
                h = this.fluid.Height - 2 * cw - this.fluid.ComRectangle.Height - this.fluid.EXToVSpace;
                y = p.Y - this.fluid.Top + (int)(this.fluid.APPosDir[0].Y * (this.fluid.Height - cw));
                if (y + h > this.fluid.Height - cw)
                {
                    y = this.fluid.Height - cw - h;
                }
            }
        }

        private void CacuLeftRight(int cw, ref int w, ref int x, Point p)
        {
            // Only modes 0, 1, 6 and 7 change w and x. The width is the element width minus two
            // frame widths. x starts at p plus the scaled first anchor and is pulled back so that
            // x + w never passes Width − cw.
            if (this.fluid.TextLocationMode == 0 || this.fluid.TextLocationMode == 1 || this.fluid.TextLocationMode == 6 || this.fluid.TextLocationMode == 7)
            {
                w = this.fluid.Width - 2 * cw;
                x = p.X - this.fluid.Left + (int)(this.fluid.APPosDir[0].X * (this.fluid.Width - cw));
                if (x + w > this.fluid.Width - cw)
                {
                    x = this.fluid.Width - cw - w;
                }
            }
        }

        private void numicCatherFrameWidgetPecent_ValueChanged(object sender, EventArgs e)
        {
            picboxPreview.Invalidate();
        }
        //区域
        private Rectangle InitRect()
        {
            // Fixed 10×10 rectangle at the origin, used as the starting label area for CacuExpand.
            return new Rectangle(0, 0, 10, 10);
        }

        private void cmbxColorCatherFrameColor_SelectedColorChanged(object sender, EventArgs e)
        {
            picboxPreview.Invalidate();
        }

        private void cmbxColorBack_SelectedColorChanged(object sender, EventArgs e)
        {
            picboxPreview.Invalidate();
        }

        private void cmbxSliderType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The slider settings below only repaint picPreview1; nothing is written to the
            // element until OK or Apply.
            picPreview1.Invalidate();
        }

        private void numicSliderLength_ValueChanged(object sender, EventArgs e)
        {
            picPreview1.Invalidate();
        }

        private void numicSliderWidget_ValueChanged(object sender, EventArgs e)
        {
            picPreview1.Invalidate();
        }

        private void cmbxSliderColor_SelectedColorChanged(object sender, EventArgs e)
        {
            picPreview1.Invalidate();
        }

        private void ckbxUseAddrColor_CheckedChanged(object sender, EventArgs e)
        {
            // The off colour can be edited only while address colouring is on, and the slider
            // preview redraws either way.
            if (ckbxUseAddrColor.Checked)
            {
                cmbxSliderColorOff.Enabled = true;
            }
            else
            {
                cmbxSliderColorOff.Enabled = false;
            }
            picPreview1.Invalidate();
        }

        private void cmbxSliderColorOff_SelectedColorChanged(object sender, EventArgs e)
        {
            picPreview1.Invalidate();
        }

        private void numicSliderInterWidget_ValueChanged(object sender, EventArgs e)
        {
            picPreview1.Invalidate();
        }
        /// <summary>
        /// 状态选择改变
        /// </summary>
        private void cmbStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Applied to the element at once, before OK or Apply. Empty and Middle both map to
            // Normal, Low to Low and High to High; any other index leaves Status unchanged.
            switch (this.cmbxStatus.SelectedIndex)
            {
                case (int)(TankLevelMode.Empty):
                    this.fluid.Status = FluidData.TankStatus.Normal;
                    break;
                case (int)(TankLevelMode.Low):
                    this.fluid.Status = FluidData.TankStatus.Low;
                    break;

                case (int)(TankLevelMode.Middle):
                    this.fluid.Status = FluidData.TankStatus.Normal;
                    break;
                case (int)(TankLevelMode.High):
                    this.fluid.Status = FluidData.TankStatus.High;
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region 预览
        private void locationPanel1_PositionChangedEvent(object sender, EventArgs e)
        {
            // A temporary FluidData is filled from the current control values so the preview can
            // be drawn without copying those values onto the edited element.
            FluidData fluidTemp = new FluidData(fluid.UVisiualBase, null, null);
            fluidTemp.Project = this.fluid.Project;
            fluidTemp.Left = (int)(locationPanel1.X);
            fluidTemp.Top = (int)(locationPanel1.Y);
            fluidTemp.Width = (int)(locationPanel1.Width);
            fluidTemp.Height = (int)(locationPanel1.Height);
            fluidTemp.Angle = (int)(locationPanel1.AngleValue);

            fluidTemp.DisplayInfoAddrs = new string[] { btnContControl.Tag == null ? String.Empty : (String)btnContControl.Tag, btnDynamicSpeedAddr.Tag == null ? String.Empty : (String)btnDynamicSpeedAddr.Tag };

            fluidTemp.EXBoardColor = this.cmbxColorCatherFrameColor.SelectedColor;
            fluidTemp.EXBoardPer = FormatTool.HandleDecimalPlaces(this.numicCatherFrameWidgetPecent.Value, 2);
            fluidTemp.EXBackColor = this.cmbxColorBack.SelectedColor;
            fluidTemp.ContinuousPlus = this.cbxContinuousPlus.Checked;
            fluidTemp.Animation = this.cbxAnimation.Checked;
            fluidTemp.AnimationSpeed = (int)this.numicAnimationSpeed.Value;

            fluidTemp.ColorAddrColor = cmbxSliderColor.SelectedColor;
            fluidTemp.ColorAddrType = (HMIConstant.LevelSliderType)cmbxSliderType.SelectedIndex;
            fluidTemp.ColorAddrLength = (int)numicSliderLength.Value;
            fluidTemp.ColorAddrWidget = (int)numicSliderWidget.Value;
            fluidTemp.UseAddrColor = ckbxUseAddrColor.Checked;
            fluidTemp.ColorAddrOffColor = cmbxSliderColorOff.SelectedColor;
            fluidTemp.ColorAddrInterWidget = (int)numicSliderInterWidget.Value;
            fluidTemp.ColorAddrDotWidget = (int)numicSliderDotWidget.Value;
            fluidTemp.ColorAddrHistoryLength = (int)(numicHistoryLength.Value);
            fluidTemp.ClearBitmap();
            #region 扩展属性
            List<string> rs = new List<string>();
            if (this.ckbxUseCatherFrame.Checked)
            {
                rs.Add("BoardEx");
            }
            if (this.ckbxUseCatherBack.Checked)
            {
                rs.Add("BackEx");
            }
            fluidTemp.ExtendToAtrr = rs.ToArray();
            #endregion

            fluidTemp.LocationType = this.radBtnStatic.Checked == true ? 0 : 1;//0:静态位置1:动态位置
            fluidTemp.SlidePanel = SlidePanel.SelectedValue;
            fluidTemp.Status = FluidData.TankStatusFromTestStatus(cmbxStatus.SelectedIndex);
            fluidTemp.TestStatus = (TankLevelMode)(this.cmbxStatus.SelectedIndex);

            fluidTemp.Direct = cmbxDirect.SelectedIndex == -1 ? FluidData.DirectFlow.Right : (FluidData.DirectFlow)(cmbxDirect.SelectedIndex);

            if (fluid.APPosDir == null)
            {
                InitAPPosDir();
            }
            fluidTemp.UseRelationAPPosDir = ckbxUseRelationAPPosDir.Checked;
            fluidTemp.APPosDir[0] = new SinglePointD((float)udApDX.Value, (float)udApDY.Value);
            fluidTemp.APPosDir[1] = new SinglePointD((float)udAP1X.Value, (float)udAP1Y.Value);
            fluidTemp.APPosDir[2] = new SinglePointD((float)udAP2X.Value, (float)udAP2Y.Value);
            fluidTemp.WaterStyle = cmbxWaterStyle.SelectedIndex == -1 ? WaterStyle.Real : (WaterStyle)cmbxWaterStyle.SelectedIndex;

            //应用设置
            Rectangle ex = CacuExpand(InitRect());
            // ChangePositionAndSize works on fluid, not fluidTemp, so the edited element's
            // position, size and EXBackForeStage are put back after it runs.
            var keepLeft = this.fluid.Left;
            var keepTop = this.fluid.Top;
            var keepWidth = this.fluid.Width;
            var keepHeight = this.fluid.Height;
            var keepStage = this.fluid.EXBackForeStage;
            ChangePositionAndSize(ex);
            this.fluid.Left = keepLeft;
            this.fluid.Top = keepTop;
            this.fluid.Width = keepWidth;
            this.fluid.Height = keepHeight;
            this.fluid.EXBackForeStage = keepStage;
            // The bitmap is the element size plus the label rectangle's size.
            Image image = new Bitmap(fluidTemp.Width + ex.Width, fluidTemp.Height + ex.Height);
            using (Graphics et = Graphics.FromImage(image))
            {
                D2DGraphics g = new D2DGraphics(et);
                g.SmoothingMode = SmoothingMode.AntiAlias;
                fluidTemp.UpdateRectangle();
                Rectangle gr = DrawHelper.CalcuSquare(fluidTemp.ComRectangle);
                float di = 0.0f;
                // A zero-width square cannot be scaled, so the panel is reset to the whole picture
                // box and the method returns without replacing the preview image.
                if (gr.Width != 0) di = fluidTemp.ComRectangle.Width * 1.0f / gr.Width;
                else
                {
                    locationPanel1.DesignInfo = new Rectangle(0, 0, locationPanel1.PicboxWidth, locationPanel1.PicboxHeight);
                    picboxPreview.Invalidate();
                    return;
                }

                // startP is the top-left corner of the union of the square and the component
                // rectangle; it is the source offset used when the bitmap is bound.
                Point startP = new Point((int)(Math.Min(gr.Left, fluidTemp.ComRectangle.Left)), (int)(Math.Min(gr.Top, fluidTemp.ComRectangle.Top)));
                Rectangle tr = new Rectangle(fluidTemp.Left, fluidTemp.Top, fluidTemp.Width + ex.Width, fluidTemp.Height + ex.Height);
                g.DrawRectangle(new Pen(Brushes.White), tr);
                g.FillRectangle(new SolidBrush(Color.White), tr);
                // The matrix maps the unit square onto the element size at tr's origin, so
                // DrawImage with a 1×1 destination stretches sig over Width×Height pixels starting
                // at (Left, Top).
                g.SetTransform(new Matrix(fluidTemp.Width, 0, 0, fluidTemp.Height, tr.X, tr.Y));
                using (Image sig = new Bitmap(fluidTemp.Width, fluidTemp.Height))
                {
                    Graphics gSrc = Graphics.FromImage(sig);
                    gSrc.SmoothingMode = SmoothingMode.AntiAlias;
                    DrawHelper.BindBitmap(fluidTemp.BitmapSource, sig, gr, startP);
                    g.DrawImage(sig, 0, 0, 1, 1);
                }
                g.ResetTransform();

                // The finished image replaces the preview, and the label rectangle is reported to
                // the location panel.
                picboxPreview.Image = image;
                locationPanel1.DesignInfo = ex;
                picboxPreview.Invalidate();
            }
        }
        /// <summary>
        /// 设置相应的数值框的值
        /// </summary>
        private void SetNudValue(NumericUpDown nud)
        {
            // Resets one numeric box to the element's stored value; any box not listed is left
            // alone.
            if (nud == numicSliderLength)
            {
                numicSliderLength.Value = fluid.ColorAddrLength;
            }
            else if (nud == numicSliderWidget)
            {
                numicSliderWidget.Value = fluid.ColorAddrWidget;
            }
            else if (nud == numicSliderInterWidget)
            {
                numicSliderInterWidget.Value = fluid.ColorAddrInterWidget;
            }
            else if (nud == nudOpacityBackColor)
            {
                nudOpacityBackColor.Value = fluid.ObAlpha;
            }
        }
        #endregion

        #region 控件控制

        /// <summary>
        /// 设置控件的指针
        /// </summary>
        public void SetCtrl(FluidControl ctrl)
        {
            // The control is handed this form's element through PointValue.
            ctrl.PointValue = this.fluid;
        }
        private void btnSpeedReg_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            // The expression editor starts from the button's current tag, or an empty string, with
            // the set-value action; only OK passes the result on to setBtnInfo.
            using (ExpressinoSetForm form = new ExpressinoSetForm(fluid.Project))
            {
                string text = btn.Tag == null ? "" : btn.Tag.ToString();
                string action = NumberVariateDefine.ActionSetValue;
                if (DialogResult.OK == form.ShowDialog(text, action))
                {
                    setBtnInfo(btn, form);
                }
            }
        }
        #endregion

        #endregion
    }
}
