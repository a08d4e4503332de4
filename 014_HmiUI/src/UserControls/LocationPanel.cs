/*
 * Keeps four numeric fields (X, Y, width and height), a lock box and two movement-offset editors
 * in step with a display unit on the editing canvas. SetControlSize reads a unit into the fields,
 * and GetControlSize writes them back. X and Y are shown relative to the canvas context location,
 * and CtxLocation is added back when writing. Each field's ValueChanged handler recomputes the
 * maximum of its partner field, so position and size limit each other. The events SizeChangedEvent
 * and PositionChangedEvent are raised only after the first SetControlSize has finished.
 * SetRectangle is the programmatic entry point: it clamps a rectangle to the canvas and writes it
 * with the handlers detached.
 */
using Hmi.BaseTool;
using Hmi.Core.Tool;
using Hmi.Project.Units.Comm;
using Hmi.OBVITEC.Core.Shape;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Hmi.UI.UserControls
{
    /// <summary>
    /// 座标面板
    /// </summary>
    public partial class LocationPanel : UserControl
    {
        /// <summary>
        /// 宽、高大小改变事件
        /// </summary>
        public event EventHandler SizeChangedEvent;
        /// <summary>
        /// X、Y坐标改变事件
        /// </summary>
        public event EventHandler PositionChangedEvent;

        /// <summary>
        /// 是否可以缩放
        /// </summary>
        private bool canScale = true;

        /// <summary>
        /// 是否可以缩放宽
        /// </summary>
        private bool canScaleW = true;

        /// <summary>
        /// 是否可以缩放高
        /// </summary>
        private bool canScaleH = true;

        /// <summary>
        /// Only toggles the animation group's visibility here; the enabled state of the size fields
        /// is recomputed from this flag in CanScaleW, CanScaleH and on Load, so set this before
        /// those two.
        /// </summary>
        public bool CanScale
        {
            get { return canScale; }
            set
            {
                canScale = value;
                grpPic.Visible = canScale;
            }
        }

        /// <summary>
        /// Width stays editable only while both this flag and CanScale are true, judged at the
        /// moment of assignment.
        /// </summary>
        public bool CanScaleW
        {
            get { return canScaleW; }
            set
            {
                canScaleW = value;
                lblWidth.Enabled = (canScale && canScaleW);
                nudWidth.Enabled = (canScale && canScaleW);
            }
        }

        public bool CanScaleH
        {
            get { return canScaleH; }
            set
            {
                canScaleH = value;
                lblHeight.Enabled = (canScale && canScaleH);
                nudHeight.Enabled = (canScale && canScaleH);
            }
        }

        /// <summary>
        /// Raising the minimum above the current value makes NumericUpDown pull Value up to it,
        /// which runs NudWidth_ValueChanged.
        /// </summary>
        public int MinWidth
        {
            get { return (int)nudWidth.Minimum; }
            set
            {
                nudWidth.Minimum = value;
            }
        }

        /// <summary>
        /// Read-only view of whatever limit SetLimit or NudXpos_ValueChanged last computed.
        /// </summary>
        public int MaxWidth
        {
            get { return (int)nudWidth.Maximum; }
        }

        public int MinHeight
        {
            get { return (int)nudHeight.Minimum; }
            set
            {
                nudHeight.Minimum = value;
            }
        }

        public int MaxHeight
        {
            get { return (int)nudHeight.Maximum; }
        }

        /// <summary>
        /// 是否允许设置动画
        /// </summary>
        private bool allowPicMove = true;

        /// <summary>
        /// Sets visibility directly, but on Load visibility becomes CanScale &amp;&amp;
        /// AllowPicMove, so either flag can hide the group.
        /// </summary>
        public bool AllowPicMove
        {
            get { return allowPicMove; }
            set
            {
                this.allowPicMove = value;
                grpPic.Visible = value;
            }
        }

        /// <summary>
        /// Stays false until the first SetControlSize(BaseDisplayUnit) finishes, so the value
        /// writes made while loading a unit do not raise the public events; it is never reset
        /// afterwards.
        /// </summary>
        private bool isInitialize = false;

        /// <summary>
        /// Per-unit size cap taken from config.MaxSize; a non-positive component means that axis
        /// has no cap.
        /// </summary>
        private Size maxSize = Size.Empty;

        /// <summary>
        /// 是否支持奇数类型，是则边长可以为奇数，否则偶数
        /// </summary>
        public bool SupportOddNumber
        {
            // Width and height increments are set together, so reading only the width increment is
            // enough.
            get { return this.nudWidth.Increment == 1; }
            set
            {
                // Even mode uses a width step of 8 and a height step of 2, and SetLimit and the
                // size handlers round down to these steps.
                this.nudWidth.Increment = value ? 1 : 8;
                this.nudHeight.Increment = value ? 1 : 2;
            }
        }

        /// <summary>
        /// Handlers are attached only after InitializeComponent, so the designer's initial values
        /// never reach them.
        /// </summary>
        public LocationPanel()
        {
            InitializeComponent();
            ResetUIByLanguager();
            LanguageHelper.Ins.SetControlLaunguage(this);
            InitRegisterEvent();
        }

        #region 调整外观
        /// <summary>
        /// 根据语言切换调整布局
        /// </summary>
        private void ResetUIByLanguager()
        {
            // en-US and ru-RU widen the two movement editors (300 and 336 px); any other language
            // keeps the designer width of 256 px.
            string languager = LanguageHelper.Ins.GetLanguage();
            switch (languager)
            {
                case "en-US":
                    this.pnlLevelMove.Size = new System.Drawing.Size(300, 29);
                    this.pnlVerticalMove.Size = new System.Drawing.Size(336, 28);
                    break;
                case "ru-RU":
                    this.pnlLevelMove.Size = new System.Drawing.Size(300, 29);
                    this.pnlVerticalMove.Size = new System.Drawing.Size(336, 28);
                    break;
                default:
                    this.pnlLevelMove.Size = new System.Drawing.Size(256, 29);
                    this.pnlVerticalMove.Size = new System.Drawing.Size(256, 28);
                    break;
            }

        }
        #endregion

        /// <summary>
        /// Re-applies the enabled and visible rules here because properties set before the handle
        /// existed may have been assigned in any order.
        /// </summary>
        private void LocationPanel_Load(object sender, EventArgs e)
        {
            lblWidth.Enabled = (canScale && canScaleW);
            nudWidth.Enabled = (canScale && canScaleW);
            lblHeight.Enabled = (canScale && canScaleH);
            nudHeight.Enabled = (canScale && canScaleH);
            grpPic.Visible = (canScale && this.allowPicMove);
        }

        #region 控件设置与获取
        /// <summary>
        /// Each LostFocus handler restores an emptied edit box; the ValueChanged handlers are the
        /// same ones that BindNudValueChangeEvent and UnBindNudValueChangeEvent add and remove.
        /// </summary>
        private void InitRegisterEvent()
        {
            this.nudXpos.ValueChanged += new EventHandler(NudXpos_ValueChanged);
            this.nudXpos.LostFocus += (sender, e) =>
            {
                SetNumericUpDown(this.nudXpos);
            };
            this.nudYpos.ValueChanged += new EventHandler(NudYpos_ValueChanged);
            this.nudYpos.LostFocus += (sender, e) =>
            {
                SetNumericUpDown(this.nudYpos);
            };
            this.nudWidth.ValueChanged += new EventHandler(NudWidth_ValueChanged);
            this.nudWidth.LostFocus += (sender, e) =>
            {
                SetNumericUpDown(this.nudWidth);
            };
            this.nudHeight.ValueChanged += new EventHandler(NudHeight_ValueChanged);
            this.nudHeight.LostFocus += (sender, e) =>
            {
                SetNumericUpDown(this.nudHeight);
            };

            this.chkLocked.CheckedChanged += (sender, e) =>
            {
                // Locking disables the position, size and animation groups together;
                // GetControlSize(MoveableDisplayUnit) also drops the offsets while locked.
                grpsize.Enabled = grpPic.Enabled = this.grpPos.Enabled = !this.chkLocked.Checked;
            };

            // Each group box is redrawn through GrpHelper with the Solid style on every paint.
            this.grpPos.Paint += (sender, e) => { GrpHelper.Paint(this.grpPos, GroupStyle.Solid); };
            this.grpsize.Paint += (sender, e) => { GrpHelper.Paint(this.grpsize, GroupStyle.Solid); };
            this.grpPic.Paint += (sender, e) => { GrpHelper.Paint(this.grpPic, GroupStyle.Solid); };
        }

        /// <summary>
        /// If the user clears the text and leaves, the active inner control's text is empty while
        /// Value still holds the last number, so that number is written back.
        /// </summary>
        private void SetNumericUpDown(NumericUpDown nud)
        {
            if (nud == null) return;

            if (nud.ActiveControl != null && nud.ActiveControl.Text == "")
                nud.ActiveControl.Text = nud.Value.ToString();
        }

        /// <summary>
        /// 设置控件坐标和大小
        /// </summary>
        /// <param name="config"></param>
        public void SetControlSize(MoveableDisplayUnit config)
        {
            // Position and size go first, then each movement editor is marked used exactly when
            // its offset reference is not empty and is then filled from that reference.
            SetControlSize(config, true);

            this.pnlLevelMove.Used = !config.OffX.IsEmpty;
            this.pnlLevelMove.InitVarByRef(config.OffX);

            this.pnlVerticalMove.Used = !config.OffY.IsEmpty;
            this.pnlVerticalMove.InitVarByRef(config.OffY);
        }

        /// <summary>
        /// 设置控件坐标和大小
        /// </summary>
        /// <param name="config"></param>
        public void SetControlSize(BaseDisplayUnit config, bool  isSub = false)
        {
            // Must be stored before SetLimit, which reads maxSize to cap the size maxima.
            maxSize = config.MaxSize;
            SetLimit(
                config.X,
                config.Y,
                config.Width,
                config.Height);

            // Fields hold canvas-relative coordinates: with CtxLocation (100, 50) and config.X
            // 120, nudXpos shows 20.
            Point ctx = HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.CtxLocation;
            var x = config.X - ctx.X;
            var y = config.Y - ctx.Y;
            // Clamping is needed because assigning a Value outside Minimum..Maximum throws
            // ArgumentOutOfRangeException.
            if (x < nudXpos.Minimum)
                nudXpos.Value = nudXpos.Minimum;
            else if (x > nudXpos.Maximum)
                nudXpos.Value = nudXpos.Maximum;
            else
                nudXpos.Value = x;

            if (y < nudYpos.Minimum)
                nudYpos.Value = nudYpos.Minimum;
            else if (y > nudYpos.Maximum)
                nudYpos.Value = nudYpos.Maximum;
            else
                nudYpos.Value = y;

            // Width is written after X, so NudXpos_ValueChanged has already replaced the width
            // maximum that SetLimit computed.
            if (config.Width < nudWidth.Minimum)
                nudWidth.Value = nudWidth.Minimum;
            else if (config.Width > nudWidth.Maximum)
                nudWidth.Value = nudWidth.Maximum;
            else
                nudWidth.Value = config.Width;

            if (config.Height < nudHeight.Minimum)
                nudHeight.Value = nudHeight.Minimum;
            else if (config.Height > nudHeight.Maximum)
                nudHeight.Value = nudHeight.Maximum;
            else
                nudHeight.Value = config.Height;

            // Changing the check state here raises CheckedChanged, which enables or disables the
            // groups for this unit.
            this.chkLocked.Checked = config.IsFix;
            // From here on, every field change raises SizeChangedEvent or PositionChangedEvent.
            isInitialize = true;
        }

        /// <summary>
        /// 获取控件坐标和大小
        /// </summary>
        /// <param name="config"></param>
        public void GetControlSize(MoveableDisplayUnit config)
        {
            // An offset is committed through OnOk with the unit's CtrlName only when animation is
            // allowed, the editor is used and the unit is not locked; otherwise the offset is
            // cleared.
            GetControlSize(config, true);

            if (this.allowPicMove && pnlLevelMove.Used && !this.chkLocked.Checked)
            {
                pnlLevelMove.OnOk(config.CtrlName);
            }
            else
            {
                config.OffX.Clear();
            }
            if (this.allowPicMove && pnlVerticalMove.Used && !this.chkLocked.Checked)
            {
                pnlVerticalMove.OnOk(config.CtrlName);
            }
            else
            {
                config.OffY.Clear();
            }
        }

        /// <summary>
        /// 获取控件坐标和大小
        /// </summary>
        /// <param name="config"></param>
        public void GetControlSize(BaseDisplayUnit config, bool isSub=false)
        {
            // Inverse of the read path: nudXpos 20 with CtxLocation.X 100 stores config.X as 120.
            Point ctx = HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.CtxLocation;
            config.X = Convert.ToInt32(nudXpos.Value) + ctx.X;
            config.Y = Convert.ToInt32(nudYpos.Value) + ctx.Y;
            config.Width = Convert.ToInt32(nudWidth.Value);
            config.Height = Convert.ToInt32(nudHeight.Value);
            config.IsFix = this.chkLocked.Checked;
        }

        /// <summary>
        /// 设置编辑控件坐标的极限值
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="w"></param>
        /// <param name="h"></param>
        private void SetLimit(int x, int y, int w, int h)
        {
            // Convenience overload that only packs the four values into a Rectangle.
            SetLimit(new Rectangle(x, y, w, h));
        }

        /// <summary>
        /// 设置编辑控件坐标的极限值
        /// </summary>
        /// <param name="rect"></param>
        private void SetLimit(Rectangle rect)
        {
            // The rectangle is in absolute canvas coordinates, but the X and Y limits are in field
            // coordinates, hence the offset by -ctx.
            Point ctx = HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.CtxLocation;
            nudXpos.Minimum = -ctx.X;
            // Example: ctx.X 100, canvas width 800, rect width 200 gives a range of -100..500,
            // i.e. absolute X 0..600, so the unit stays inside the canvas.
            if (HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.Width > rect.Width)
                nudXpos.Maximum = HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.Width - rect.Width + nudXpos.Minimum;
            else
                nudXpos.Maximum = HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.Width + -ctx.X;

            nudYpos.Minimum = -ctx.Y;
            if (HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.Height > rect.Height)
                nudYpos.Maximum = HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.Height - rect.Height + nudYpos.Minimum;
            else
                nudYpos.Maximum = HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.Height - ctx.Y;

            // Width may extend from the rectangle's absolute X to the right canvas edge: X 150 on
            // an 800 canvas gives 650.
            nudWidth.Maximum = (HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.Width - rect.X);
            if (maxSize.Width > 0)
            {
                nudWidth.Maximum = Math.Min(nudWidth.Maximum, maxSize.Width);
            }
            // Even mode rounds the maximum down to the step: 650 % 8 = 2, so 648.
            if (!SupportOddNumber)
            {
                nudWidth.Maximum -= nudWidth.Maximum % nudWidth.Increment;
            }

            // Same rule for height with step 2: canvas height 601 and Y 0 give 601, rounded down
            // to 600.
            nudHeight.Maximum = HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.Height - rect.Y;
            if (maxSize.Height > 0)
            {
                nudHeight.Maximum = Math.Min(nudHeight.Maximum, maxSize.Height);
            }
            if (!SupportOddNumber)
            {
                nudHeight.Maximum -= nudHeight.Maximum % nudHeight.Increment;
            }
        }

        /// <summary>
        /// Recomputes the width ceiling from the new X: canvas width 800 and X 100 give 800 - 100 -
        /// 150 = 550; if the current width is above it, NumericUpDown lowers the width and
        /// NudWidth_ValueChanged runs.
        /// </summary>
        private void NudXpos_ValueChanged(object sender, EventArgs e)
        {
            nudWidth.Maximum = HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.Width - nudXpos.Value - 150;
            if (maxSize.Width > 0)
            {
                nudWidth.Maximum = Math.Min(nudWidth.Maximum, maxSize.Width);
            }
            if (!SupportOddNumber)
            {
                nudWidth.Maximum -= nudWidth.Maximum % nudWidth.Increment;
            }
            // Limits are updated even before initialization; only the public notification waits
            // for isInitialize.
            if (isInitialize)
                PositionChangedEvent?.Invoke(sender, e);
        }

        /// <summary>
        /// Vertical counterpart of NudXpos_ValueChanged, using the canvas height and
        /// maxSize.Height.
        /// </summary>
        private void NudYpos_ValueChanged(object sender, EventArgs e)
        {
            nudHeight.Maximum = HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.Height - nudYpos.Value - 150;
            if (maxSize.Height > 0)
            {
                nudHeight.Maximum = Math.Min(nudHeight.Maximum, maxSize.Height);
            }
            if (!SupportOddNumber)
            {
                nudHeight.Maximum -= nudHeight.Maximum % nudHeight.Increment;
            }
            if (isInitialize)
                PositionChangedEvent?.Invoke(sender, e);
        }

        /// <summary>
        /// In even mode a typed 805 becomes 800; that assignment raises ValueChanged again and
        /// re-enters this handler, where the remainder is 0.
        /// </summary>
        private void NudWidth_ValueChanged(object sender, EventArgs e)
        {
            if (!SupportOddNumber)
            {
                nudWidth.Value -= nudWidth.Value % nudWidth.Increment;
            }
            // X maximum matches SetLimit: canvas 800, width 200 and Minimum -100 give 500.
            nudXpos.Maximum = HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.Width - nudWidth.Value + nudXpos.Minimum;
            if (isInitialize)
                SizeChangedEvent?.Invoke(sender, e);
        }

        /// <summary>
        /// Vertical counterpart of NudWidth_ValueChanged with step 2.
        /// </summary>
        private void NudHeight_ValueChanged(object sender, EventArgs e)
        {
            if (!SupportOddNumber)
            {
                nudHeight.Value -= nudHeight.Value % nudHeight.Increment;
            }
            nudYpos.Maximum = HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.Height - nudHeight.Value + nudYpos.Minimum;
            if (isInitialize)
                SizeChangedEvent?.Invoke(sender, e);
        }

        /// <summary>
        /// Returns the larger of the field maximum and the canvas width: 600 against 800 gives 800.
        /// </summary>
        public int GetMaxW()
        {
            return this.MaxWidth > HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.Width ? this.MaxWidth : HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.Width;
        }

        public int GetMaxH()
        {
            return this.MaxHeight > HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.Height ? this.MaxHeight : HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.Height;
        }

        /// <summary>
        /// Caps the field value at the canvas width, so a 900 wide value on an 800 canvas returns
        /// 800.
        /// </summary>
        public int GetRectangleWidth()
        {
            return Math.Min(Convert.ToInt32(nudWidth.Value), HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.Width);
        }

        public int GetRectangleHeight()
        {
            return Math.Min(Convert.ToInt32(nudHeight.Value), HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.Height);
        }

        /// <summary>
        /// Width comes from the first selected shape when a selection exists, otherwise from the
        /// width field.
        /// </summary>
        public int GetRectangleX()
        {
            int width = 0;
            List<BaseShape> slist = HMIApp.Ins.CurObvitec.ObvitecCore.GetSelectShapes();
            if (slist.Count == 0)
            {
                width = Convert.ToInt32(nudWidth.Value);
            }
            else
            {
                width = slist[0].Size.Width;
            }
            // Returns the field value unless it passes CtxLocation.X + CtxWidth - width, in which
            // case that limit is returned.
            if (Convert.ToDouble(nudXpos.Value) > HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.CtxLocation.X + HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.CtxWidth - width) return HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.CtxLocation.X + HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.CtxWidth - width;
            else return Convert.ToInt32(nudXpos.Value);
        }

        /// <summary>
        /// Same rule as GetRectangleX, using the first selected shape's height or the height field.
        /// </summary>
        public int GetRectangleY()
        {
            int height = 0;
            List<BaseShape> slist = HMIApp.Ins.CurObvitec.ObvitecCore.GetSelectShapes();
            if (slist.Count == 0)
            {
                height = Convert.ToInt32(nudHeight.Value);
            }
            else
            {
                height = slist[0].Size.Height;
            }
            if (Convert.ToDouble(nudYpos.Value) > HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.CtxLocation.Y + HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.CtxHeight - height) return HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.CtxLocation.Y + HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.CtxHeight - height;
            else return Convert.ToInt32(nudYpos.Value);
        }

        /// <summary>
        /// Returns absolute canvas coordinates; the decimal values are truncated to int.
        /// </summary>
        public Rectangle GetRectangle()
        {
            Point ctx = HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.CtxLocation;
            int x = (int)nudXpos.Value + ctx.X;
            int y = (int)nudYpos.Value + ctx.Y;
            return new Rectangle(x, y, (int)nudWidth.Value, (int)nudHeight.Value);
        }

        /// <summary>
        /// These four setters clamp into the current Minimum..Maximum so that the assignment cannot
        /// throw.
        /// </summary>
        private void SetRectangleWidth(int width)
        {
            if (width < nudWidth.Minimum)
                nudWidth.Value = nudWidth.Minimum;
            else if (width > nudWidth.Maximum)
                nudWidth.Value = nudWidth.Maximum;
            else
                nudWidth.Value = width;
        }

        private void SetRectangleHeight(int height)
        {
            if (height < nudHeight.Minimum)
                nudHeight.Value = nudHeight.Minimum;
            else if (height > nudHeight.Maximum)
                nudHeight.Value = nudHeight.Maximum;
            else
                nudHeight.Value = height;
        }

        private void SetRectangleX(int x)
        {
            if (x < nudXpos.Minimum)
                nudXpos.Value = nudXpos.Minimum;
            else if (x > nudXpos.Maximum)
                nudXpos.Value = nudXpos.Maximum;
            else
                nudXpos.Value = x;
        }

        private void SetRectangleY(int y)
        {
            if (y < nudYpos.Minimum)
                nudYpos.Value = nudYpos.Minimum;
            else if (y > nudYpos.Maximum)
                nudYpos.Value = nudYpos.Maximum;
            else
                nudYpos.Value = y;
        }

        /// <summary>
        /// Works on a copy, so the caller's rectangle is untouched; the returned rectangle reflects
        /// every clamp applied.
        /// </summary>
        public Rectangle SetRectangle(Rectangle rectNeedSet, bool needUnBind = true)
        {
            Point ctx = HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.CtxLocation;
            Rectangle rect = new Rectangle(rectNeedSet.Location, rectNeedSet.Size);
            // Pulls the rectangle inside the canvas in absolute coordinates: X 700 with width 200
            // on an 800 canvas becomes X 600.
            if (rect.X < 0)
            {
                rect.X = 0;
            }
            if (rect.Y < 0)
            {
                rect.Y = 0;
            }
            if (rect.X + rect.Width > HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.Width)
            {
                rect.X = HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.Width - rect.Width;
            }
            if (rect.Y + rect.Height > HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.Height)
            {
                rect.Y = HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.Height - rect.Height;
            }

            // Limits are computed from the clamped rectangle before any value is written, so the
            // writes below fit the new ranges.
            SetLimit(rect);

            // With the handlers detached, the four writes neither shrink each other's maxima nor
            // raise events; with needUnBind false, both happen.
            if (needUnBind)
            {
                UnBindNudValueChangeEvent();
            }
            SetRectangleX(rect.X - ctx.X);
            SetRectangleY(rect.Y - ctx.Y);
            SetRectangleWidth(rect.Width);
            SetRectangleHeight(rect.Height);

            if (needUnBind)
            {
                BindNudValueChangeEvent();
            }

            // Reads back from the fields, so any clamping done by the setters is included.
            return GetRectangle();
        }

        /// <summary>
        /// Must pair with UnBindNudValueChangeEvent; an extra call attaches the handlers again and
        /// each then runs once per attachment.
        /// </summary>
        public void BindNudValueChangeEvent()
        {
            this.nudXpos.ValueChanged += new EventHandler(NudXpos_ValueChanged);
            this.nudYpos.ValueChanged += new EventHandler(NudYpos_ValueChanged);
            this.nudWidth.ValueChanged += new EventHandler(NudWidth_ValueChanged);
            this.nudHeight.ValueChanged += new EventHandler(NudHeight_ValueChanged);
        }

        /// <summary>
        /// Removal matches the delegates added in InitRegisterEvent because they wrap the same
        /// instance methods.
        /// </summary>
        public void UnBindNudValueChangeEvent()
        {
            this.nudXpos.ValueChanged -= new EventHandler(NudXpos_ValueChanged);
            this.nudYpos.ValueChanged -= new EventHandler(NudYpos_ValueChanged);
            this.nudWidth.ValueChanged -= new EventHandler(NudWidth_ValueChanged);
            this.nudHeight.ValueChanged -= new EventHandler(NudHeight_ValueChanged);
        }
        #endregion
    }
}
