/*
 * Provides an editable table widget that lays out row heights and column widths inside the table's
 * bounds, renders the table, and lets the user drag an inner row or column line to resize two
 * neighbouring cells. Layout is rebuilt on every draw and size change: space is split evenly with
 * the remainder pixels spread out, or custom sizes are kept and clipped so that the last row and
 * column take what is left. A drag runs through ExMouseDown, which hit-tests a line, then
 * ExMouseMove, which tracks a clamped offset shown as a dashed preview, then ExMouseUp, which
 * flags the offset for commit. A draw that finds the commit flag and isEnd both set applies the
 * offset to the grabbed row or column and the one after it, then clears the shared drag fields;
 * AbortAction clears them without applying anything.
 */
using Hmi.BaseTool;
using Hmi.Project.Units.Comm;
using Hmi.UI;
using Hmi.Units.ControlStyle;
using Hmi.OBVITEC.Core.Comm;
using Hmi.OBVITEC.Core.Extend;
using Hmi.OBVITEC.Core.Tool;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
namespace Hmi.Units.Component.GraphicTable
{
    /// <summary>
    /// Serializable designer control for the table; the static Config supplies the default size and
    /// is what GetConfig returns.
    /// </summary>
    [Serializable]
    [ControlDefConfig("GTableControl", typeof(GTableControl), typeof(UnitDefCtrlConfig))]
    public class GTableControl : BaseSelectedControl, IExInnerMoveAction
    {
        /// <summary>
        /// Table model holding position, size, border settings and the TableRows and TableCols
        /// arrays; XJGTableUnit, Property and GetDisplayPropertyUnit all return this same instance,
        /// so edits made through any of them affect the others.
        /// </summary>
        private GTable uintConfig = new GTable();

        public GTable XJGTableUnit
        {
            get
            {
                return this.uintConfig;
            }
            set
            {
                this.uintConfig = value;
            }
        }
        /// <summary>
        /// True while a line drag is active: set in ExMouseDown only when a line was hit, and
        /// cleared on mouse up or abort; both ExMouseMove and the dashed preview require it.
        /// </summary>
        private bool isNeedRefreshOffLine = false;
        /// <summary>
        /// Kind of line being dragged: 0 for a row line, 1 for a column line, -1 for none;
        /// GetOnLineIndex writes it as a side effect.
        /// </summary>
        private int dir = -1;
        /// <summary>
        /// offX and offY are the clamped pixel distance of the dragged line from its current
        /// position; indexTopBottom and indexLeftRight name the row or column whose far edge is the
        /// dragged line, and are -1 when none.
        /// </summary>
        private int offX = 0, offY = 0, indexTopBottom = -1, indexLeftRight = -1;
        /// <summary>
        /// Scratch hit tolerances rewritten on every scan: 2 pixels on a side when the cell on that
        /// side is taller or wider than 2, otherwise 0.
        /// </summary>
        private int rangePre = 0, rangeNex = 0;
        /// <summary>
        /// Raised on mouse up when an offset exists; the next CacuWh call applies the offset and
        /// always clears the flag, and ExMouseMove clears it as well.
        /// </summary>
        private bool isNeedRefrehLine = false;
        /// <summary>
        /// False from the moment a line is grabbed until mouse up or abort; the preview line is
        /// drawn only while it is false, and the offset is applied and the drag fields reset only
        /// once it is true again.
        /// </summary>
        private bool isEnd = true;
        /// <summary>
        /// Shared default configuration; when it is set, a control created with an empty size takes
        /// Config.Size.
        /// </summary>
        public static UnitDefCtrlConfig Config;

        public GTableControl()
        {
        }

        /// <summary>
        /// Sizes the model from the control, then gives each row and column an integer share of the
        /// size argument, dropping the remainder; a size 100 high with 3 rows gives 33 per row, and
        /// CacuRowAndCol recomputes the layout at the next draw or size change.
        /// </summary>
        public GTableControl(System.Drawing.Size size)
            : base(size)
        {
            if (Config != null)
            {
                if (size.IsEmpty == true)
                {
                    this.Size = Config.Size;
                }
            }
            uintConfig.Width = this.Size.Width;
            uintConfig.Height = this.Size.Height;
            for (int i = 0; i < uintConfig.Row; i++)
            {
                uintConfig.TableRows[i].Width = size.Width;
                uintConfig.TableRows[i].Height = size.Height / uintConfig.Row;
            }

            for (int i = 0; i < uintConfig.Col; i++)
            {
                uintConfig.TableCols[i].Width = size.Width / uintConfig.Col;
                uintConfig.TableCols[i].Height = size.Height;
            }
        }

        /// <summary>
        /// Hands out the live model itself rather than a copy.
        /// </summary>
        public override BaseDisplayUnit GetDisplayPropertyUnit()
        {
            return this.uintConfig;
        }

        /// <summary>
        /// Recomputes every row height and column width from the table size, handling each axis on
        /// its own: an even split when EqualHeight or EqualWidth is set, otherwise the stored
        /// custom sizes are kept and clipped, with the last row or column taking the space the
        /// others leave.
        /// </summary>
        private void CacuRowAndCol()
        {
            if (this.uintConfig.EqualHeight == true)
            {
                // Even split with the remainder handed out one pixel at a time. Every row before
                // the last gets Height / Row, plus one pixel depending on its index and on how the
                // remainder Height % Row compares with half of Row. colUseH starts at the
                // remainder and counts down as the pixels are handed out. Example: Height 100,
                // Row 3 gives 33 with remainder 1, so the rows come out as 34, 33, 33.
                int lasth = 0;
                int colUseH = 0;
                //均匀分配行高
                for (int i = 0; i < uintConfig.Row; i++)
                {
                    // Every row spans the full table width.
                    uintConfig.TableRows[i].Width = uintConfig.Width;
                    int hpre = uintConfig.Height / uintConfig.Row;
                    int nexth = uintConfig.Height % uintConfig.Row;
                    if (i == 0) colUseH = nexth;
                    if (i != uintConfig.Row - 1)
                    {
                        // Small remainder: only even-indexed rows take the extra pixel, until
                        // colUseH is spent.
                        if (colUseH < uintConfig.Row * 0.5 && colUseH >= 1)
                        {
                            if (i % 2 == 0)
                            {
                                uintConfig.TableRows[i].Height = hpre + 1;
                                colUseH--;
                            }
                            else
                            {
                                uintConfig.TableRows[i].Height = hpre;
                            }
                        }
                        else if (colUseH >= 1)
                        {
                            // With a remainder of at least half the row count, rows alternate
                            // extra and no extra pixel up to index (Row - remainder) * 2, and each
                            // row past that takes one; once colUseH falls below half, the first
                            // branch takes over. Example: Height 102 and Row 4 give 25 with
                            // remainder 2, traced as 26, 25, 26, and then the last row gets 102 -
                            // 77 = 25.
                            if (i < (uintConfig.Row - nexth) * 2)
                            {
                                if (i % 2 == 0)
                                {
                                    uintConfig.TableRows[i].Height = hpre + 1;
                                    colUseH--;
                                }
                                else
                                {
                                    uintConfig.TableRows[i].Height = hpre;
                                }
                            }
                            else
                            {
                                uintConfig.TableRows[i].Height = hpre + 1;
                                colUseH--;
                            }
                        }
                        else
                        {
                            uintConfig.TableRows[i].Height = hpre;
                        }
                    }
                    else
                    {
                        // The last row takes exactly the height left over, so the rows always add
                        // up to Height.
                        uintConfig.TableRows[i].Height = uintConfig.Height - lasth;
                    }
                    lasth += uintConfig.TableRows[i].Height;
                }
            }
            else //自定义行高
            {
                int lasth = 0;
                // Walks every row except the last, keeping each stored height while the running
                // total fits, and clipping the first row that overflows to the space left, never
                // below zero. After that lasth equals the full height, so each later row with a
                // positive height is cut to 0. Example: a table 100 high with heights 60, 50, 30
                // becomes 60, 40, and a last row of 100 - 100 = 0.
                for (int i = 0; i < uintConfig.TableRows.Length - 1; i++)
                {
                    if (lasth + uintConfig.TableRows[i].Height <= uintConfig.Size.Height)
                    {
                        lasth += uintConfig.TableRows[i].Height;
                    }
                    else
                    {
                        uintConfig.TableRows[i].Height = uintConfig.Size.Height - lasth > 0 ? uintConfig.Size.Height - lasth : 0;
                        lasth = uintConfig.Size.Height;
                    }
                    uintConfig.TableRows[i].Width = uintConfig.Size.Width;
                }

                // The guard avoids indexing -1 on an empty array; the last row absorbs whatever
                // height remains, which can make it grow or shrink.
                if (uintConfig.TableRows.Length != 0)
                {
                    uintConfig.TableRows[uintConfig.TableRows.Length - 1].Height = uintConfig.Height - lasth;
                    uintConfig.TableRows[uintConfig.TableRows.Length - 1].Width = uintConfig.Size.Width;
                }
            }

            // Same even split as for the rows, applied to Width and Col; Width 102 over 4 columns
            // comes out as 26, 25, 26, 25.
            if (this.uintConfig.EqualWidth == true)
            {
                int lastw = 0;
                int colUseH = 0;
                //均匀分配列宽
                for (int i = 0; i < uintConfig.Col; i++)
                {
                    uintConfig.TableCols[i].Height = uintConfig.Height;
                    int hpre = uintConfig.Width / uintConfig.Col;
                    int nexth = uintConfig.Width % uintConfig.Col;
                    if (i == 0) colUseH = nexth;
                    if (i != uintConfig.Col - 1)
                    {
                        if (colUseH < uintConfig.Col * 0.5 && colUseH >= 1)
                        {
                            if (i % 2 == 0)
                            {
                                uintConfig.TableCols[i].Width = hpre + 1;
                                colUseH--;
                            }
                            else
                            {
                                uintConfig.TableCols[i].Width = hpre;
                            }
                        }
                        else if (colUseH >= 1)
                        {
                            if (i < (uintConfig.Col - nexth) * 2)
                            {
                                if (i % 2 == 0)
                                {
                                    uintConfig.TableCols[i].Width = hpre + 1;
                                    colUseH--;
                                }
                                else
                                {
                                    uintConfig.TableCols[i].Width = hpre;
                                }
                            }
                            else
                            {
                                uintConfig.TableCols[i].Width = hpre + 1;
                                colUseH--;
                            }
                        }
                        else
                        {
                            uintConfig.TableCols[i].Width = hpre;
                        }
                    }
                    else
                    {
                        uintConfig.TableCols[i].Width = uintConfig.Width - lastw;
                    }
                    lastw += uintConfig.TableCols[i].Width;
                }
            }
            else //自定义列宽
            {
                int lastw = 0;
                // Same clipping walk as for the rows, done on widths; the last column then takes
                // the remaining width.
                for (int i = 0; i < uintConfig.TableCols.Length - 1; i++)
                {
                    if (lastw + uintConfig.TableCols[i].Width <= uintConfig.Width)
                    {
                        lastw += uintConfig.TableCols[i].Width;
                    }
                    else
                    {
                        uintConfig.TableCols[i].Width = uintConfig.Size.Width - lastw > 0 ? uintConfig.Size.Width - lastw : 0;
                        lastw = uintConfig.Size.Width;
                    }
                    uintConfig.TableCols[i].Height = uintConfig.Size.Height;
                }

                if (uintConfig.TableCols.Length != 0)
                {
                    uintConfig.TableCols[uintConfig.TableCols.Length - 1].Width = uintConfig.Width - lastw;
                    uintConfig.TableCols[uintConfig.TableCols.Length - 1].Height = uintConfig.Size.Height;
                }
            }
        }

        /// <summary>
        /// The setter uses as, so a value that is not a GTable leaves the model null.
        /// </summary>
        public override BaseProperty Property
        {
            get
            {
                return this.uintConfig;
            }
            set
            {
                this.uintConfig = value as GTable;
            }
        }

        /// <summary>
        /// The order matters: the layout is rebuilt first, a committed drag offset is applied on
        /// top of it, the table is rendered with those sizes, and only then is the dashed preview
        /// drawn, so that it lies over the rendered cells.
        /// </summary>
        public override void Draw(Graphics g)
        {
            CacuRowAndCol();
            CacuWh();
            HmiRenderHelper.Render(g, this);
            CacuOff(g);
            base.Draw(g);
        }
        /// <summary>
        /// Same pipeline as the Graphics overload, for a native device context.
        /// </summary>
        public override void Draw(IntPtr hdc)
        {
            CacuRowAndCol();
            CacuWh();
            HmiRenderHelper.Render(hdc, this);
            CacuOff(hdc);
            base.Draw(hdc);
        }

        /// <summary>
        /// Draws the drag preview. While a drag is live (isEnd false, isNeedRefreshOffLine set,
        /// offset non-zero, custom sizing and borders on), it draws a dashed line in the inner
        /// border colour and width, offset from the grabbed line and spanning the whole table. Once
        /// the drag has ended it clears dir, the offsets and both indices; this has to come after
        /// CacuWh has used them in the same draw.
        /// </summary>
        private void CacuOff(Graphics g)
        {
            if (uintConfig.HaveRowBorder && !uintConfig.EqualHeight && offY != 0 && this.isNeedRefreshOffLine && !isEnd)
            {
                Pen pen = new Pen(ConvertHelper.IntToColor(uintConfig.InnerBorderRow.Colors), uintConfig.InnerBorderRow.Size);
                pen.DashStyle = DashStyle.Custom;
                // Two units on and two off, measured in multiples of the pen width.
                pen.DashPattern = new float[] { 2, 2 };
                Point startPostion = GetStartPostion(dir, indexTopBottom);
                // Row preview: a horizontal line at the grabbed line's Y plus offY, running the
                // table width from its left edge.
                g.DrawLine(pen, startPostion.X, startPostion.Y + offY, startPostion.X + uintConfig.Width, startPostion.Y + offY);
            }
            if (uintConfig.HaveColBorder && !uintConfig.EqualWidth && offX != 0 && this.isNeedRefreshOffLine && !isEnd)
            {
                Pen pen = new Pen(ConvertHelper.IntToColor(uintConfig.InnerBorderCol.Colors), uintConfig.InnerBorderCol.Size);
                pen.DashStyle = DashStyle.Custom;
                pen.DashPattern = new float[] { 2, 2 };
                Point startPostion = GetStartPostion(dir, indexLeftRight);
                // Column preview: a vertical line at the grabbed line's X plus offX, running the
                // table height from its top edge.
                g.DrawLine(pen, startPostion.X + offX, startPostion.Y, startPostion.X + offX, startPostion.Y + uintConfig.Height);
            }
            if (isEnd)
            {
                dir = -1;
                offX = 0;
                offY = 0;
                indexTopBottom = -1;
                indexLeftRight = -1;
            }
        }
        /// <summary>
        /// Same preview for a device context, drawn through a Graphics created on it and disposed
        /// at the end; here the reset also waits until isNeedRefrehLine is false, which CacuWh has
        /// already done earlier in the same draw.
        /// </summary>
        private void CacuOff(IntPtr hdc)
        {
            Graphics g = Graphics.FromHdc(hdc);
            if (uintConfig.HaveRowBorder && !uintConfig.EqualHeight && offY != 0 && this.isNeedRefreshOffLine && !isEnd)
            {
                Pen pen = new Pen(ConvertHelper.IntToColor(uintConfig.InnerBorderRow.Colors), uintConfig.InnerBorderRow.Size);
                pen.DashStyle = DashStyle.Custom;
                pen.DashPattern = new float[] { 2, 2 };
                Point startPostion = GetStartPostion(dir, indexTopBottom);
                g.DrawLine(pen, startPostion.X, startPostion.Y + offY, startPostion.X + uintConfig.Width, startPostion.Y + offY);
            }
            if (uintConfig.HaveColBorder && !uintConfig.EqualWidth && offX != 0 && this.isNeedRefreshOffLine && !isEnd)
            {
                Pen pen = new Pen(ConvertHelper.IntToColor(uintConfig.InnerBorderCol.Colors), uintConfig.InnerBorderCol.Size);
                pen.DashStyle = DashStyle.Custom;
                pen.DashPattern = new float[] { 2, 2 };
                Point startPostion = GetStartPostion(dir, indexLeftRight);
                g.DrawLine(pen, startPostion.X + offX, startPostion.Y, startPostion.X + offX, startPostion.Y + uintConfig.Height);
            }
            if (isEnd && !isNeedRefrehLine)
            {
                dir = -1;
                offX = 0;
                offY = 0;
                indexTopBottom = -1;
                indexLeftRight = -1;
            }
            g.Dispose();
        }
        /// <summary>
        /// Commits a finished drag: when the commit flag is set and isEnd is true, it adds the
        /// offset to the grabbed row or column and subtracts it from the next one, so their total
        /// and every other line stay where they were. Example: rows of 40 and 60 with offY 10
        /// become 50 and 50. The flag is cleared on every call, so a raised flag applies an offset
        /// only once.
        /// </summary>
        private void CacuWh()
        {
            if (uintConfig.HaveRowBorder && !uintConfig.EqualHeight && offY != 0 && this.isNeedRefrehLine && isEnd)
            {

                uintConfig.TableRows[indexTopBottom].Height = uintConfig.TableRows[indexTopBottom].Height + offY;
                if (indexTopBottom + 1 < uintConfig.TableRows.Length)
                {
                    uintConfig.TableRows[indexTopBottom + 1].Height = uintConfig.TableRows[indexTopBottom + 1].Height - offY;
                }
            }
            if (uintConfig.HaveColBorder && !uintConfig.EqualWidth && offX != 0 && this.isNeedRefrehLine && isEnd)
            {
                uintConfig.TableCols[indexLeftRight].Width = uintConfig.TableCols[indexLeftRight].Width + offX;
                if (indexLeftRight + 1 < uintConfig.TableCols.Length)
                {
                    uintConfig.TableCols[indexLeftRight + 1].Width = uintConfig.TableCols[indexLeftRight + 1].Width - offX;
                }
            }
            this.isNeedRefrehLine = false;
        }

        /// <summary>
        /// Edits a deep clone, so the live table stays untouched unless the dialog returns OK; the
        /// DoUpdateProperty delegate is handed to the form as well. On OK the edited table is
        /// applied and the base dialog logic runs; on any other result the method returns false
        /// without calling the base.
        /// </summary>
        protected override bool ShowPropertyDialog(bool isOnCreat = false)
        {
            var myConfig = uintConfig.DeepClone();
            UpdatePropertyDel del = new UpdatePropertyDel(DoUpdateProperty);
            using (GTableForm form = new GTableForm(myConfig, del, isOnCreat))
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    this.DoUpdateProperty(form.Table);
                }
                else
                {
                    myConfig = null;
                    return false;
                }
            }
            return base.ShowPropertyDialog(isOnCreat);
        }

        //获取组态化需要的东西 
        public override ControlStyle.BaseDefCtrlConfig GetConfig()
        {
            // Returns the shared static field, which stays null until something assigns it.
            return GTableControl.Config;
        }

        //判断点是否到内部线条
        public void ExMouseDown(System.Drawing.Point location, Keys modifierKeys)
        {
            // Clearing everything first means a press that misses every line leaves no drag active
            // and no offset pending.
            this.isNeedRefreshOffLine = false;
            this.isNeedRefrehLine = false;
            dir = -1;
            offX = 0;
            offY = 0;
            indexTopBottom = -1;
            indexLeftRight = -1;
            if (!uintConfig.EqualHeight && uintConfig.HaveRowBorder)
            {
                // GetOnLineIndex is called once per axis, but each call scans both axes and sets
                // dir to the kind of the last line it matched, so the dir check decides which axis
                // actually starts a drag; where a row line and a column line are both within
                // reach, the column line wins.
                indexTopBottom = GetOnLineIndex(new Point(location.X, location.Y));
                if (dir == 0 && indexTopBottom != -1)
                {
                    this.isNeedRefreshOffLine = true;
                    this.isEnd = false;
                }
            }
            if (!uintConfig.EqualWidth && uintConfig.HaveColBorder)
            {
                // When a row line was hit, this second call also stores that index here, but dir
                // stays 0, so no column drag starts and offX stays 0.
                indexLeftRight = GetOnLineIndex(new Point(location.X, location.Y));
                if (dir == 1 && indexLeftRight != -1)
                {
                    this.isNeedRefreshOffLine = true;
                    this.isEnd = false;
                }
            }
        }
        /// <summary>
        /// Tracks the pointer only while a drag is live, recomputing the clamped offset for the
        /// grabbed line; clearing isNeedRefrehLine keeps a draw during the move from committing the
        /// offset.
        /// </summary>
        public void ExMouseMove(System.Drawing.Point location, Keys modifierKeys)
        {
            this.isNeedRefrehLine = false;
            if (this.isNeedRefreshOffLine == true)
            {
                if (dir == 0 && indexTopBottom != -1)
                {
                    RefreshOff(new Point(location.X, location.Y));
                }
                if (dir == 1 && indexLeftRight != -1)
                {
                    RefreshOff(new Point(location.X, location.Y));
                }
            }
        }
        /// <summary>
        /// Ends the drag, and only a non-zero offset is committed: the final pointer position is
        /// clamped once more, the commit flag is raised, a render is requested, and isEnd is then
        /// set true. A release without any offset leaves isEnd false until the next press or
        /// AbortAction.
        /// </summary>
        public void ExMouseUp(System.Drawing.Point location, Keys modifierKeys)
        {
            this.isNeedRefreshOffLine = false;
            if (this.offX != 0 || this.offY != 0)
            {
                this.isNeedRefrehLine = true;
                RefreshOff(new Point(location.X, location.Y));
                UpdateRender();
                isEnd = true;
            }
        }


        /// <summary>
        /// Hit-tests the inner lines. The line after row i sits at Y plus the heights of rows 0..i,
        /// and a point up to 2 pixels above or below it matches (less when the neighbouring row is
        /// 2 pixels or thinner). The outer bottom and right edges are never tested, because the
        /// loops stop before the last row and column. Later matches overwrite earlier ones, and
        /// column matches overwrite row matches. Example: Y 0 with rows of 30 and 70 puts the line
        /// at 30, so Y from 28 to 32 returns 0 with dir 0.
        /// </summary>
        private int GetOnLineIndex(Point point)
        {
            int retIndex = -1;
            double startY = uintConfig.Y;
            if (!uintConfig.EqualHeight && uintConfig.HaveRowBorder)
            {
                for (int i = 0; i < uintConfig.TableRows.Length - 1; i++)
                {
                    startY += uintConfig.TableRows[i].Height;
                    rangePre = uintConfig.TableRows[i].Height > 2 ? 2 : 0;
                    rangeNex = uintConfig.TableRows[i + 1].Height > 2 ? 2 : 0;
                    if (point.Y >= startY - rangePre && point.Y <= startY + rangeNex)
                    {
                        dir = 0;
                        retIndex = i;
                    }
                }
            }
            double startX = uintConfig.X;
            if (!uintConfig.EqualWidth && uintConfig.HaveColBorder)
            {
                for (int i = 0; i < uintConfig.TableCols.Length - 1; i++)
                {
                    startX += uintConfig.TableCols[i].Width;
                    rangePre = uintConfig.TableCols[i].Width > 2 ? 2 : 0;
                    rangeNex = uintConfig.TableCols[i + 1].Width > 2 ? 2 : 0;
                    if (point.X >= startX - rangePre && point.X <= startX + rangeNex)
                    {
                        dir = 1;
                        retIndex = i;
                    }
                }
            }
            // A last pass resets both the result and dir to -1 when the point exactly equals one
            // of the (startX, startY) pairs it accumulates over the rows and columns.
            startY = uintConfig.Y;
            startX = uintConfig.X;
            for (int i = 0; i < uintConfig.TableRows.Length - 1; i++)
            {
                startY += uintConfig.TableRows[i].Height;
                for (int j = 0; j < uintConfig.TableCols.Length - 1; j++)
                {
                    startX += uintConfig.TableCols[j].Width;
                    if (point.X == startX && point.Y == startY)
                    {
                        dir = -1;
                        retIndex = -1;
                    }
                }
            }
            return retIndex;
        }

        /// <summary>
        /// Returns the start of the line that follows row or column index: for dir 0 the point (X,
        /// Y plus the heights of rows 0..index), for dir 1 (X plus the widths of columns 0..index,
        /// Y). Any other dir, or an index outside the array, returns the table's own top-left
        /// corner, which RefreshOff treats as having no neighbouring line.
        /// </summary>
        private Point GetStartPostion(int dir, int index)
        {
            Point startPostion = new Point(uintConfig.X, uintConfig.Y);
            if (dir == 0 && index >= 0 && index < uintConfig.TableRows.Length)
            {
                var startY = uintConfig.Y;
                for (int i = 0; i <= index; i++)
                {
                    startY += uintConfig.TableRows[i].Height;
                    startPostion.X = uintConfig.X;
                    startPostion.Y = startY;
                }
            }
            if (dir == 1 && index >= 0 && index < uintConfig.TableCols.Length)
            {
                var startX = uintConfig.X;
                for (int i = 0; i <= index; i++)
                {
                    startX += uintConfig.TableCols[i].Width;
                    startPostion.X = startX;
                    startPostion.Y = uintConfig.Y;
                }
            }
            return startPostion;
        }


        /// <summary>
        /// Turns the pointer position into a clamped offset for the grabbed line. The new position
        /// must stay past the previous inner line by half the inner border width plus 1, at least
        /// the outer border width plus 1 inside the top, before the next line by the same margin,
        /// and inside the bottom edge; the neighbour bounds are skipped when GetStartPostion
        /// returns the origin. Example: Y 0, Height 100, borders 1 and 2, lines at 20, 50 and 80: a
        /// pointer at 10 clamps to 22, giving offY -28.
        /// </summary>
        private void RefreshOff(Point newPonint)
        {
            if (!uintConfig.EqualHeight && uintConfig.HaveRowBorder)
            {
                if (dir == 0 && indexTopBottom != -1)
                {
                    Point newp = new Point(newPonint.X, newPonint.Y);
                    Point sp = GetStartPostion(dir, indexTopBottom); //开始位置 
                    Point psp = GetStartPostion(dir, indexTopBottom - 1); //前一个开始位置 
                    Point nsp = GetStartPostion(dir, indexTopBottom + 1);//后一个开始位置 
                    if (psp.X != uintConfig.X || psp.Y != uintConfig.Y)
                    {
                        if (newp.Y < (int)(psp.Y + uintConfig.InnerBorderRow.Size * 0.5 + 1))
                        {
                            newp.Y = (int)(psp.Y + uintConfig.InnerBorderRow.Size * 0.5 + 1);
                        }
                    }
                    if (newp.Y < uintConfig.Y + uintConfig.OuterBorder.Size + 1)
                    {
                        newp.Y = uintConfig.Y + uintConfig.OuterBorder.Size + 1;
                    }
                    if (nsp.X != uintConfig.X || nsp.Y != uintConfig.Y)
                    {
                        if (newp.Y > (int)(nsp.Y - uintConfig.InnerBorderRow.Size * 0.5 - 1))
                        {
                            newp.Y = (int)(nsp.Y - uintConfig.InnerBorderRow.Size * 0.5 - 1);
                        }
                    }
                    if (newp.Y > uintConfig.Y + uintConfig.Height - uintConfig.OuterBorder.Size - 1)
                    {
                        newp.Y = uintConfig.Y + uintConfig.Height - uintConfig.OuterBorder.Size - 1;
                    }
                    this.offY = newp.Y - sp.Y;
                }
            }
            // Column counterpart of the clamping above, done on X with the inner column border
            // width.
            if (!uintConfig.EqualWidth && uintConfig.HaveColBorder)
            {
                if (dir == 1 && indexLeftRight != -1)
                {
                    Point newp = new Point(newPonint.X, newPonint.Y);
                    Point sp = GetStartPostion(dir, indexLeftRight); //开始位置 
                    Point psp = GetStartPostion(dir, indexLeftRight - 1); //前一个开始位置 
                    Point nsp = GetStartPostion(dir, indexLeftRight + 1);//后一个开始位置 
                    if (psp.X != uintConfig.X || psp.Y != uintConfig.Y)
                    {
                        if (newp.X < (int)(psp.X + uintConfig.InnerBorderCol.Size * 0.5 + 1))
                        {
                            newp.X = (int)(psp.X + uintConfig.InnerBorderCol.Size * 0.5 + 1);
                        }
                    }
                    if (newp.X < uintConfig.X + uintConfig.OuterBorder.Size + 1)
                    {
                        newp.X = uintConfig.X + uintConfig.OuterBorder.Size + 1;
                    }
                    if (nsp.X != uintConfig.X || nsp.Y != uintConfig.Y)
                    {
                        if (newp.X > (int)(nsp.X - uintConfig.InnerBorderCol.Size * 0.5 - 1))
                        {
                            newp.X = (int)(nsp.X - uintConfig.InnerBorderCol.Size * 0.5 - 1);
                        }
                    }
                    if (newp.X > uintConfig.X + uintConfig.Width - uintConfig.OuterBorder.Size - 1)
                    {
                        newp.X = uintConfig.X + uintConfig.Width - uintConfig.OuterBorder.Size - 1;
                    }
                    this.offX = newp.X - sp.X;
                }
            }
        }

        /// <summary>
        /// Same scan as GetOnLineIndex, but it only reports which cursor to show: Row, Col, or the
        /// value -1 cast to the enum for none, with a column match replacing a row match. Unlike
        /// GetOnLineIndex it leaves dir alone, though it does overwrite rangePre and rangeNex.
        /// </summary>
        CursorTypeInnerMove IExInnerMoveAction.GetCursorType(Point point)
        {
            CursorTypeInnerMove ret = (CursorTypeInnerMove)(-1);
            double startY = uintConfig.Y;
            if (!uintConfig.EqualHeight && uintConfig.HaveRowBorder)
            {
                for (int i = 0; i < uintConfig.TableRows.Length - 1; i++)
                {
                    startY += uintConfig.TableRows[i].Height;
                    rangePre = uintConfig.TableRows[i].Height > 2 ? 2 : 0;
                    rangeNex = uintConfig.TableRows[i + 1].Height > 2 ? 2 : 0;
                    if (point.Y >= startY - rangePre && point.Y <= startY + rangeNex)
                    {
                        ret = CursorTypeInnerMove.Row;
                    }
                }
            }
            double startX = uintConfig.X;
            if (!uintConfig.EqualWidth && uintConfig.HaveColBorder)
            {
                for (int i = 0; i < uintConfig.TableCols.Length - 1; i++)
                {
                    startX += uintConfig.TableCols[i].Width;
                    rangePre = uintConfig.TableCols[i].Width > 2 ? 2 : 0;
                    rangeNex = uintConfig.TableCols[i + 1].Width > 2 ? 2 : 0;
                    if (point.X >= startX - rangePre && point.X <= startX + rangeNex)
                    {
                        ret = CursorTypeInnerMove.Col;
                    }
                }
            }
            startY = uintConfig.Y;
            startX = uintConfig.X;
            for (int i = 0; i < uintConfig.TableRows.Length - 1; i++)
            {
                startY += uintConfig.TableRows[i].Height;
                for (int j = 0; j < uintConfig.TableCols.Length - 1; j++)
                {
                    startX += uintConfig.TableCols[j].Width;
                    if (point.X == startX && point.Y == startY)
                    {
                        ret = (CursorTypeInnerMove)(-1);
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Rebuilds the row and column layout before the base handling runs.
        /// </summary>
        protected override void OnSizeChanged(Size size)
        {
            CacuRowAndCol();
            base.OnSizeChanged(size);
        }
        /// <summary>
        /// Minimum width is the column count times the inner column border width, and minimum
        /// height is the row count times the inner row border width, each at least 16; the
        /// rectangle argument is not read. Example: 5 columns with border 2 give 10, which is
        /// raised to 16, while 12 columns give 24.
        /// </summary>
        public override void CacuMinSize(Rectangle rectangle)
        {
            this.uintConfig.MinSize = new System.Drawing.Size(uintConfig.Col * uintConfig.InnerBorderCol.Size > 16 ? uintConfig.Col * uintConfig.InnerBorderCol.Size : 16, uintConfig.Row * uintConfig.InnerBorderRow.Size > 16 ? uintConfig.Row * uintConfig.InnerBorderRow.Size : 16);
        }

        /// <summary>
        /// Cancels any drag: with both refresh flags off and isEnd true, the next draw neither
        /// previews nor commits, and all drag fields return to their idle values.
        /// </summary>
        public void AbortAction()
        {
            this.isNeedRefreshOffLine = false;
            this.isNeedRefrehLine = false;
            this.isEnd = true;
            dir = -1;
            offX = 0;
            offY = 0;
            indexTopBottom = -1;
            indexLeftRight = -1;
        }
    }
}
