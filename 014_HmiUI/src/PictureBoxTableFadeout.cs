/*
 * Previews a table inside a PictureBox. It scales a unit's width-to-height ratio into a centred
 * frame that fills four fifths of the control, can flood that frame with a translucent colour, and
 * draws the outer border and the inner row and column dividers. Callers supply unit sizes, row and
 * column lists, border styles and fill settings through the Set methods and public fields. Most
 * setters call Refresh, so OnPaint redraws from whatever state is current. Dividers are placed
 * either by an even split over Row and Col or by the stored row and column sizes scaled to the
 * frame.
 */
using Hmi.BaseTool;
using Hmi.Project.Units.Comm;
using Hmi.Project.Units.Graphic;
using Hmi.Project.Units.Style;
using Hmi.Units.Component.GraphicTable;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace Hmi.UI
{
    public class PictureBoxTableFadeout : PictureBox
    {
        #region Field
        private Color fillInStyleColor;
        private Color  imgColor = Color.White;
        /// <summary>
        /// Opacity of the fill as a percentage from 0 to 100; OnPaint turns it into the alpha
        /// channel of the fill colour, and the default is half opacity.
        /// </summary>
        private int shadePecent = 50;
        private bool bUseHatchStyle = false;
        private bool bUseFillin = false;
        private System.Drawing.Drawing2D.HatchStyle choosenHatchStyle=HatchStyle.Horizontal;
        private int  row = 3;
        private bool equalWidth=true;
        private int col = 3;
        private bool  equalHeight = true;
        private int unitWidth = 0;
        private int unitHeight = 0;
        private int preUnitWidth = 0;
        private int preUnitHeight = 0;
        /// <summary>
        /// Row entries whose Height values are summed to place the horizontal dividers when rows
        /// are not equal; SetTableRowList replaces the contents and OnPaint reads them.
        /// </summary>
        public List<GTableUnit> tableRows = new List<GTableUnit>();
        public List<GTableUnit> tableCols = new List<GTableUnit>();
        /// <summary>
        /// When true, OnPaint ignores the stored row and column lists and the
        /// EqualWidth/EqualHeight flags, and splits the frame evenly by Row and Col.
        /// </summary>
        public bool isResetRowAndCol = false;

        public BorderStyles outerBorder = new BorderStyles();
        private bool haveRowBorder=true;
        private bool haveColBorder=true;
        public BorderStyles innerBorderRow = new BorderStyles();
        public BorderStyles innerBorderCol = new BorderStyles();
        #endregion

        #region 属性
        public int Row { get => row; set => row = value; }
        public bool EqualWidth { get => equalWidth; set => equalWidth = value; }
        public int Col { get => col; set => col = value; }
        public bool EqualHeight { get => equalHeight; set => equalHeight = value; }
        public int UnitWidth { get => unitWidth; set => unitWidth = value; }
        public int UnitHeight { get => unitHeight; set => unitHeight = value; }
        public int PreUnitWidth { get => preUnitWidth; set => preUnitWidth = value; }
        public int PreUnitHeight { get => preUnitHeight; set => preUnitHeight = value; }
        public bool HaveRowBorder { get => haveRowBorder; set => haveRowBorder = value; }
        public bool HaveColBorder { get => haveColBorder; set => haveColBorder = value; }

        public Color ImgColor
        {
            get
            {
                return this.imgColor;
            }

            set
            {
                this.imgColor = value;
                this.Refresh();
            }
        }
		/// <summary>
		/// 显示透明度
		/// </summary>
		public int FadeoutPecent
		{
			get
			{
				return this.shadePecent;
			}
			set
			{
				// A value outside 0..100 is dropped silently, so the previous percentage stays and
				// no repaint happens.
				if ((value < 0) || (value > 100))
				{
					return;
				}
				this.shadePecent = value;
				this.Refresh();
			}
		}
        public void SetUnit(MoveableDisplayUnit unit)
        {
            // The unit's width and height set the frame's aspect ratio, and they are also the
            // denominators used to scale row and column sizes in OnPaint; a null unit leaves the
            // previous size unchanged.
            if (unit == null)
                return;
            this.UnitHeight = unit.Height;
            this.UnitWidth = unit.Width;
        }
        public void SetPreUnit(MoveableDisplayUnit unit)
        {
            if (unit == null)
                return;
            this.PreUnitHeight = unit.Height;
            this.PreUnitWidth = unit.Width;
        }
        public void SetTableRowList(List<GTableUnit> tableRows)
        {
            // An empty list is ignored and the previous entries are kept; otherwise the contents
            // are replaced with the same item references, and the caller's list object is not
            // kept.
            if (tableRows.Count == 0)
                return;
            this.tableRows.Clear();
            this.tableRows.AddRange(tableRows);
        }
        public void SetTableColList(List<GTableUnit> tableCols)
        {
            if (tableCols.Count == 0)
                return;
            this.tableCols.Clear();
            this.tableCols.AddRange(tableCols);
        }
        /// <summary>
        /// 设置底纹设置
        /// </summary>
        /// <param name="value">底纹设置</param>
        public void SetFillinSettings(BaseFillin value)
        {
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }

            // Each property setter used here can call Refresh on its own; the final Refresh
            // repaints once more after every value is in place.
            this.FadeoutPecent = value.FadeoutPercent;
            this.ImgColor = ConvertHelper.IntToColor(value.BackColor);
            // 上色样式颜色
            this.FillInStyleColor = value.ColorFillinStyle;
            // The integer FillinStyle is cast straight to HatchStyle, so it must hold a HatchStyle
            // enum value.
            this.ChoosenHatchStyle = (System.Drawing.Drawing2D.HatchStyle)value.FillinStyle; ;
           
            // The hatch flag is switched on whatever the settings contain. The two lines above
            // only repaint if it was already on, because ChoosenHatchStyle and FillInStyleColor
            // check this flag before calling Refresh.
            this.BUseHatchStyle = true;

            this.BUseFillin = value.UseFillin;

            this.Refresh();
        }
        public void SetOuterBorderProperty(BorderStyles outerBorderBorStyle)
        {
            // Only Style and Colors are copied; the width is kept separate and set for all borders
            // by SetBorderSize.
            this.outerBorder.Style = outerBorderBorStyle.Style;
            this.outerBorder.Colors = outerBorderBorStyle.Colors;
            this.Refresh();
        }
        public void SetInnerBorderRowProperty(BorderStyles innerBorderBorRowStyle)
        {
            this.innerBorderRow.Style = innerBorderBorRowStyle.Style;
            this.innerBorderRow.Colors = innerBorderBorRowStyle.Colors;
            this.Refresh();
        }
        public void SetInnerBorderColProperty(BorderStyles innerBorderBorColStyle)
        {
            this.innerBorderCol.Style = innerBorderBorColStyle.Style;
            this.innerBorderCol.Colors = innerBorderBorColStyle.Colors;
            this.Refresh();
        }
        public void SetBorderSize(int borderSize)
        {
            // A single width is shared by the outer border and both sets of inner dividers.
            this.outerBorder.Size = borderSize;
            this.innerBorderRow.Size = borderSize;
            this.innerBorderCol.Size = borderSize;
            this.Refresh();
        }
        /// <summary>
        /// 是否使用上色样式填充
        /// </summary>
        public bool BUseHatchStyle
        {
            get
            {
                return bUseHatchStyle;
            }

            set
            {
                this.bUseHatchStyle = value;
                this.Refresh();
            }
        }
        /// <summary>
        /// 是否开始底纹进行填充
        /// </summary>
        public bool BUseFillin
        {
            get
            {
                return bUseFillin;
            }

            set
            {
                bUseFillin = value;
                this.Refresh();
            }
        }
        public HatchStyle ChoosenHatchStyle
        {
            get
            {
                return this.choosenHatchStyle;
            }

            set
            {
                this.choosenHatchStyle = value;
                if (this.bUseHatchStyle)
                    this.Refresh();
            }
        }
        /// <summary>
        /// The colour is kept internally as a Color but exposed as a packed int, converted by
        /// ColorParseHelper in both directions; a change repaints only while hatch styling is on.
        /// </summary>
        public int FillInStyleColor
        {
            get
            {
              return  DotNet.Hmi.Core.Tool.ColorParse.ColorParseHelper.RGB2Int(this.fillInStyleColor);
                
            }

            set
            {
                this.fillInStyleColor = DotNet.Hmi.Core.Tool.ColorParse.ColorParseHelper.Int2Color(value);
                if (this.bUseHatchStyle)
                    this.Refresh();
            }
        }
        #endregion

        #region 方法
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Clearing after the base paint covers anything the base drew, including Image, so
            // only the frame drawn below is visible.
            e.Graphics.Clear(Color.White);

            double preUnitRate =0;
            double unitRate =0;
            // A zero height leaves the ratio at 0, which falls into the tall branch below and
            // gives a frame of zero width instead of a division error.
            if (UnitHeight != 0)
            {
                unitRate = UnitWidth * 1D / UnitHeight;
            }
            if (PreUnitHeight != 0)
            {
                preUnitRate = PreUnitWidth * 1D / PreUnitHeight;
            }

            double unitFrameWidth = 0;
            double unitFrameHeight = 0;
            double preUnitFrameWidth=0;
            double preUnitFrameHeight = 0;
            // For a wide unit, the frame width is fixed at four fifths of the control using
            // integer maths, and the height follows from the ratio. For example, a 250-wide
            // control and a 400x200 unit (ratio 2) give a 200x100 frame.
            if (unitRate > 1)
            {
                unitFrameWidth = this.Width * 4 / 5;
                unitFrameHeight = unitFrameWidth / unitRate;
            }
            else if (unitRate < 1)
            {
                unitFrameHeight = this.Height * 4 / 5;
                unitFrameWidth = unitFrameHeight * unitRate;
            }
            else
            {
                // A square unit takes its size from the control width.
                unitFrameWidth = unitFrameHeight = this.Width * 4 / 5;
            }
            if (preUnitRate > 1)
            {
                preUnitFrameWidth = this.Width * 4 / 5;
                preUnitFrameHeight = preUnitFrameWidth / preUnitRate;
            }
            else if (preUnitRate < 1)
            {
                preUnitFrameHeight = this.Height * 4 / 5;
                preUnitFrameWidth = preUnitFrameHeight * preUnitRate;
            }
            else
            {
                preUnitFrameWidth = preUnitFrameHeight = this.Width * 4 / 5;
            }
            // Centres the frame in the control. For example, a 250x200 control with a 200x100
            // frame gives xFrame 25 and yFrame 50.
            double xFrame = 0 + this.Width * 0.5 - unitFrameWidth * 0.5;
            double yFrame = 0 + this.Height * 0.5 - unitFrameHeight * 0.5;
            // refer rect
            Rectangle rect = new Rectangle(Convert.ToInt32(xFrame), Convert.ToInt32(yFrame), Convert.ToInt32(unitFrameWidth), Convert.ToInt32(unitFrameHeight));
            Image img = this.Image;
            // The percentage becomes alpha by integer division, so 50 gives 127 and 100 gives 255.
            Color c = Color.FromArgb(FadeoutPecent * 255 / 100, imgColor);
            if (BUseFillin)
            {
                SolidBrush solidBrush = new SolidBrush(c);
                e.Graphics.FillRectangle(solidBrush, rect);
            }
            // The outer border is drawn only when its size is positive, whereas the inner dividers
            // depend only on the haveRowBorder/haveColBorder flags.
            if (outerBorder.Size > 0)
            {
                Pen pen = new Pen(ConvertHelper.IntToColor(outerBorder.Colors), outerBorder.Size);
                // The stored integer Style is cast directly to DashStyle.
                pen.DashStyle = (DashStyle)outerBorder.Style;
                e.Graphics.DrawRectangle(pen, rect);
            }
            if (haveRowBorder)
            {
                Pen pen = new Pen(ConvertHelper.IntToColor(innerBorderRow.Colors), innerBorderRow.Size);
                pen.DashStyle = (DashStyle)innerBorderRow.Style;
                if (this.isResetRowAndCol || EqualHeight)
                {
                    // Draws Row-1 interior lines. With Row 3 and a 100-high frame, they fall at
                    // yFrame+33.3 and yFrame+66.7; with Row at 1 or less, none are drawn.
                    for (int i = 1; i < Row; i++)
                    {
                        e.Graphics.DrawLine(pen, (float)xFrame, (float)(yFrame + i * unitFrameHeight / Row), (float)(xFrame + unitFrameWidth), (float)(yFrame + i * unitFrameHeight / Row));
                    }
                }
                else
                {
                    double yu = yFrame;
                    // Keeps a running total of row heights scaled by frame height over UnitHeight,
                    // and skips the last row because its bottom edge is the outer border. For
                    // example, UnitHeight 200, a 100-high frame and rows 50 and 150 give one line
                    // at yFrame+25.
                    for (int i = 0; i < tableRows.Count - 1; i++)
                    {
                        yu = yu + (tableRows[i].Height * unitFrameHeight / UnitHeight);
                        e.Graphics.DrawLine(pen, (float)xFrame, (float)yu, (float)(xFrame + unitFrameWidth), (float)yu);
                    }
                }
            }
            if (haveColBorder)
            {
                Pen pen = new Pen(ConvertHelper.IntToColor(innerBorderCol.Colors), innerBorderCol.Size);
                pen.DashStyle = (DashStyle)innerBorderCol.Style;
                if (this.isResetRowAndCol || EqualWidth)
                {
                    for (int i = 1; i < Col; i++)
                    {
                        e.Graphics.DrawLine(pen, (float)(xFrame + i * unitFrameWidth / Col), (float)(yFrame), (float)(xFrame + i * unitFrameWidth / Col), (float)(yFrame + unitFrameHeight));
                    }
                }
                else
                {
                    double xu = xFrame;
                    // Works the same way for columns, summing Width values scaled by frame width
                    // over UnitWidth; the last column adds no line.
                    for (int i = 0; i < tableCols.Count - 1; i++)
                    {
                        xu = xu + (tableCols[i].Width * unitFrameWidth / UnitWidth);
                        e.Graphics.DrawLine(pen, (float)xu, (float)(yFrame), (float)xu, (float)(yFrame + unitFrameHeight));
                    }
                }
            }
        }

        #endregion
    }
}
