/*
 * Implements a combo box whose custom popup shows a 9-by-6 grid of HatchStyle swatches, with a
 * corner grip that resizes the popup when dragged. A cell's linear index (col + row × 6) minus one
 * is its HatchStyle, so cell (0,0) maps to -1 and shows no pattern, and the last cell maps to 52.
 * A click in the grid moves the selection, and hovering outlines a cell. A double-click also
 * raises SelectedIndexChanged and closes the popup. The control's own face is painted with the
 * selected pattern, which callers read back through SelectedIndexEx.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace Hmi.UI
{
    public class ComboBoxImageStyle : ComboBox
    {
        #region 参数
        private Panel dropDownPanel;
        private Point prevPos;
        private Point currPos;
        private TableLayoutPanel tlpAlign;
        /// <summary>
        /// Starts at cell (0,0), which maps to HatchStyle -1, so the face shows only an outline
        /// until a pattern is picked.
        /// </summary>
        private int selectedRow = 0;
        private int selectedCol = 0;
        //总行列数
        private int rowCount = 9;
        private int colCount = 6;
        //拖动三角形的标志
        private bool isMouseDown = false;
        /// <summary>
        /// Set when the popup closed with the cursor over the control, so the next click is
        /// consumed instead of reopening the popup.
        /// </summary>
        private bool isOnCombBox = false;
        //用于同步的组合框和拖动块
        private MyToolStripDropDown toolStripDropDown = new MyToolStripDropDown { Padding = Padding.Empty };
        // 鼠标移动离选定格子间的格子情况
        private int movableRow = -1;
        /// <summary>
        /// -1 matches no cell, so no hover outline is drawn.
        /// </summary>
        private int movableCol = -1;

        /// <summary>
        /// These colours are used by CellPaint and This_DrawItem: the normal frame, the hover
        /// frame, the selection frame and the face pattern's foreground.
        /// </summary>
        private Color normalFrameColor = Color.White; //直线颜色
        private Color highLightColor = Color.Blue;     //鼠标高亮显示
        private Color selectColor = Color.DarkBlue;     //鼠标选种颜色
        private Color boardColor = Color.Black;       //边框黑色
        #endregion

        /// <summary>
        /// Passing null skips container registration through the ?. in the other constructor.
        /// </summary>
        public ComboBoxImageStyle() : this(null) { }
        #region 属性
        /// <summary>
        /// The linear cell index minus one gives the HatchStyle; e.g. row 1, col 2 gives 2+6-1 = 7.
        /// The setter takes the same HatchStyle and selects its cell.
        /// </summary>
        public int SelectedIndexEx
        {
            get
            {
                return selectedCol + selectedRow * colCount - 1;
            }
            set
            {
                // Value -1 gives row 0, column 0, the blank cell; the setter does not repaint.
                selectedRow = (value + 1) / colCount;
                selectedCol = (value + 1) % colCount;
            }
        }
        /// <summary>
        /// These setters store values unchecked and trigger no repaint.
        /// </summary>
        public int SelectedRow { get => selectedRow; set =>selectedRow = value ; }
        public int SelectedCol { get => selectedCol; set =>selectedCol = value ; }
        #endregion
        #region UI属性
        public Color NormalFrameColor { get => normalFrameColor; set => normalFrameColor = value; }
        public Color HighLightColor { get => highLightColor; set => highLightColor = value; }
        public Color SelectColor { get => selectColor; set => selectColor = value; }
        public Color BoardColor { get => boardColor; set => boardColor = value; }
        #endregion
        public ComboBoxImageStyle(System.ComponentModel.IContainer containerControl) : base()
        {
            containerControl?.Add(this);
            rowCount = 9;
            colCount = 6;
            // A one-pixel native list means the ToolStripDropDown shown in OnMouseClick serves as
            // the real drop-down.
            DropDownHeight = 1;
            DrawMode = DrawMode.OwnerDrawFixed;
            DropDownStyle = ComboBoxStyle.DropDownList;
            //绘制组件选择下拉框内部的panel和table
            this.DrawItem += new DrawItemEventHandler(This_DrawItem);
            DrawDropDownPanel();
            DrawTableLayoutPanel();

        }
        //绘制组合下拉框面板
        private void DrawDropDownPanel()
        {
            //下拉菜单
            dropDownPanel = new Panel { Size = new Size(300, 450), Padding = new Padding(1, 1, 1, 50), BackColor = Color.Gainsboro };
            // The panel starts at 300×450; the 50 px bottom padding keeps the grid above the strip
            // that holds the grip label.
            dropDownPanel.Paint += (sender, e) => { ControlPaint.DrawBorder(e.Graphics, dropDownPanel.ClientRectangle, Color.DarkGray, 1, ButtonBorderStyle.Solid, Color.DarkGray, 1, ButtonBorderStyle.Solid, Color.DarkGray, 1, ButtonBorderStyle.Solid, Color.DarkGray, 1, ButtonBorderStyle.Solid); };

            //录入框右下角的三角形
            Label label = new Label
            {
                Text = "◢",
                Font = new Font("宋体", 9),
                Parent = dropDownPanel,
                AutoSize = true,
                Anchor = AnchorStyles.Right | AnchorStyles.Bottom
            };
            // Places the grip at the panel's bottom-right corner, and the anchor keeps it there
            // during resizing.
            label.Location = new Point(dropDownPanel.Location.X + dropDownPanel.Size.Width - label.Width + 3, dropDownPanel.Location.Y + dropDownPanel.Size.Height - label.Height - 1);
            //三角控件的按下事件
            label.MouseDown += (sender, e1) =>
            {
                prevPos = Cursor.Position;
                isMouseDown = true;
            };
            label.MouseLeave += (sender, e1) =>
            {
                isMouseDown = false;
            };
            label.MouseMove += (sender, e1) =>
            {
                currPos = Cursor.Position;
                if (e1.Button == MouseButtons.Left && isMouseDown)
                {
                    // Adds the cursor movement since the last event; height never drops below 23
                    // and width never below the control's width.
                    dropDownPanel.Height = Math.Max(dropDownPanel.Height + currPos.Y - prevPos.Y, 23);
                    dropDownPanel.Width = Math.Max(dropDownPanel.Width + currPos.X - prevPos.X, Width);
                    // Resetting prevPos makes each move apply only its own delta.
                    prevPos = Cursor.Position;
                }
                else
                {
                    label.Cursor = Cursors.SizeNWSE;
                }
            };
        }
        //绘制包含图片的panel
        private void DrawTableLayoutPanel()
        {
            // An existing table is reused, but styles and handlers are added on each call.
            if (tlpAlign == null)
            {
                tlpAlign = new TableLayoutPanel();
            }

            this.tlpAlign.BackColor = SystemColors.Window;
            this.tlpAlign.Location = new Point(0, 0);
            this.tlpAlign.Dock = DockStyle.Fill;
            this.tlpAlign.Parent = dropDownPanel;

            this.tlpAlign.ColumnCount = colCount;
            for (int i = 0; i < tlpAlign.ColumnCount; i++)
                this.tlpAlign.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));

            this.tlpAlign.RowCount = rowCount;
            for (int i = 0; i < tlpAlign.RowCount; i++)
                this.tlpAlign.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));

            this.tlpAlign.CellPaint += new System.Windows.Forms.TableLayoutCellPaintEventHandler(this.TlpAlign_CellPaint);
            this.tlpAlign.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TlpAlign_MouseClick);
            this.tlpAlign.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.TlpAlign_MouseDoubleClick);
            this.tlpAlign.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TlpAlign_MouseMove);
            this.tlpAlign.MouseLeave += new EventHandler(this.TlpAlign_MouseLeave);
            // DoubleBuffered is protected on Control, so it is set through reflection to reduce
            // flicker from the Refresh on every mouse move.
            tlpAlign.GetType().GetProperty("DoubleBuffered",
                System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .SetValue(tlpAlign, true, null);
        }
        //组合框选择时弹出listbox  和台体框绑定
        protected override void OnMouseClick(MouseEventArgs e)
        {
            // Consumes the click that closed the popup; unlike the alignment combo, this does not
            // move focus.
            if (isOnCombBox)
            {
                isOnCombBox = false;
            }
            else
            {
                // A new host wraps the same panel each time, and clearing the items keeps exactly
                // one host in the popup.
                ToolStripControlHost host = new ToolStripControlHost(dropDownPanel) { Margin = Padding.Empty, Padding = Padding.Empty, AutoSize = false };
                toolStripDropDown.Items.Clear();//这个必须加上
                toolStripDropDown.Items.Add(host);
                //控价显示在整个控件的下方
                toolStripDropDown.Show(this, 0, Height);
                //同步宽度
                if (dropDownPanel.Width < Width)
                {
                    dropDownPanel.Size = new Size(Width, dropDownPanel.Height);
                }
                // Runs whenever the popup closes and records whether the cursor is over the
                // control's client rectangle.
                toolStripDropDown.Closed += (sender, e1) =>
                {
                    System.Drawing.Rectangle comBoxRectangle = new Rectangle(0, 0, this.Width, this.Height);
                    isOnCombBox = comBoxRectangle.Contains(this.PointToClient(Cursor.Position));
                };
                toolStripDropDown.Focus();
            }
        }
        #region DropDown中Table事件处理
        //绘制table的每一个cell图片信息
        private void TlpAlign_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            // Insets each cell by 3 px on every side so the frames do not touch.
            Rectangle cellBounds = new Rectangle(e.CellBounds.X + 3, e.CellBounds.Y + 3, e.CellBounds.Width - 6, e.CellBounds.Height - 6);
            // For example, row 2 and column 4 give 4 + 12 - 1 = 15.
            int hatchStyle = e.Column + e.Row * colCount - 1;
            // The first cell (-1) and any index past 52 get no fill; HatchStyle values run from 0
            // to 52.
            if (hatchStyle != -1 && hatchStyle <= 52)
            {
                HatchBrush brush = new HatchBrush((HatchStyle)hatchStyle, Color.Black, Color.White);
                e.Graphics.FillRectangle(brush, cellBounds);
            }
            //绘制选择的cell表框
            if (e.Column == selectedCol && e.Row == selectedRow)
            {
                Pen drawPen = new Pen(selectColor, 2);
                e.Graphics.DrawRectangle(drawPen, cellBounds);
            }
            else if (e.Column == movableCol && e.Row == movableRow)
            {
                Pen drawPen = new Pen(highLightColor, 2);
                e.Graphics.DrawRectangle(drawPen, cellBounds);
            }
            else
            {
                // Cells past index 52 get no normal frame either, so they stay blank.
                if (hatchStyle <= 52)
                {
                    Pen drawPen = new Pen(normalFrameColor);
                    e.Graphics.DrawRectangle(drawPen, cellBounds);
                }
            }
        }
        #region 点击，双击，并显示image选择器
        private void TlpAlign_MouseClick(object sender, MouseEventArgs e)
        {
            if(e.Button == MouseButtons.Right)
            {
                return;
            }
            else
            {
                //获取鼠标点击的cell格子位置
                int cellWidth = tlpAlign.Width / tlpAlign.ColumnCount;
                int cellHeight = tlpAlign.Height / tlpAlign.RowCount;
                selectedCol = e.X / cellWidth;
                selectedCol = selectedCol < tlpAlign.ColumnCount ? selectedCol : (tlpAlign.ColumnCount - 1);
                selectedRow = e.Y / cellHeight;
                selectedRow = selectedRow < tlpAlign.RowCount ? selectedRow : (tlpAlign.RowCount - 1);
                // A single click only moves and repaints the selection; the face and
                // SelectedIndexChanged wait for a double-click.
                tlpAlign.Refresh();
            }
        }
        private void TlpAlign_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            TlpAlign_MouseClick(sender, e);
            // The combo's own SelectedIndex does not change, so the event is raised directly;
            // handlers read SelectedIndexEx.
            this.OnSelectedIndexChanged(e);
            toolStripDropDown.Close();
        }
        #endregion
        #region 绘制高亮显示和光标
        /// <summary>
        /// Uses the same cell arithmetic as the click handler but stores the hovered cell.
        /// </summary>
        private void TlpAlign_MouseMove(object sender, MouseEventArgs e)
        {
            //获取鼠标移动的cell格子位置
            int cellWidth = tlpAlign.Width / tlpAlign.ColumnCount;
            int cellHeight = tlpAlign.Height / tlpAlign.RowCount;
            movableCol = e.X / cellWidth;
            movableCol = movableCol < tlpAlign.ColumnCount ? movableCol : (tlpAlign.ColumnCount - 1);
            movableRow = e.Y / cellHeight;
            movableRow = movableRow < tlpAlign.RowCount ? movableRow : (tlpAlign.RowCount - 1);
            tlpAlign.Refresh();
        }
        private void TlpAlign_MouseLeave(object sender, EventArgs e)
        {
            // -1 matches no cell, which clears the hover outline.
            movableCol = -1;
            movableRow = -1;
            tlpAlign.Refresh();
        }
        #endregion
        #endregion

        #region 绘制combox中组件的图片
        private void This_DrawItem(object sender, DrawItemEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle r = e.Bounds;
            // Draws from the selected cell rather than from e.Index or Items, so the face shows
            // the picked pattern regardless of the list contents.
            int hatchStyle = selectedCol + selectedRow * colCount - 1;
            // Cell (0,0) gives -1, which is drawn as a black outline only.
            if (hatchStyle < 0)
            {
                e.Graphics.DrawRectangle(new Pen(Color.Black), r);
            }
            else if (hatchStyle <= 52)
            {
                // boardColor is the pattern's foreground on a white background.
                HatchBrush brush = new HatchBrush((HatchStyle)hatchStyle, boardColor, Color.White);
                e.Graphics.FillRectangle(brush, r);
                e.DrawFocusRectangle();
            }
        }
        #endregion

        #region 子组件的定义
        /// <summary>
        /// Same as the top-level popup: the window gets the composited extended style named in the
        /// comment below.
        /// </summary>
        public class MyToolStripDropDown : ToolStripDropDown
        {
            protected override CreateParams CreateParams
            {
                get
                {
                    CreateParams p = base.CreateParams;
                    p.ExStyle |= 0x02000000;    //WS_EX_COMPOSITED
                    return p;
                }
            }

            public MyToolStripDropDown() : base()
            {
            }
        }
        #endregion
    }
}
