/*
 * Implements a combo box whose drop-down is a custom popup holding a 3×3 grid for picking a text
 * alignment, with a corner grip that resizes the popup when dragged. The picked cell is kept in
 * selectedRow and selectedCol and mirrored into Text as a Row_Col name. GetAlign parses that name
 * back into the Alignments enum, and SetAlign turns an enum value into a cell again. OnMouseClick
 * builds the popup when needed and shows it under the control. When the popup closes, it records
 * whether the cursor sat over the control, so the click that closes the popup does not reopen it.
 * A click in the grid updates the selection, repaints it and calls SelectedAlignChanged; a
 * double-click also closes the popup.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Hmi.UI
{
    public class ComboBoxExAlignStyle : ComboBox
    {
        /// <summary>
        /// Public delegate field rather than an event; it is called after every non-right click in
        /// the grid picks a cell, with the mouse arguments passed as EventArgs.
        /// </summary>
        public AlignEventHandler SelectedAlignChanged;
        /// <summary>
        /// Set by a press on the corner grip and cleared when the cursor leaves it, so only a drag
        /// that starts on the grip resizes the popup.
        /// </summary>
        private bool isMouseDown = false;       //拖动三角形标志位
        /// <summary>
        /// Set when the popup closed with the cursor over the combo box; the next OnMouseClick
        /// clears it and moves focus to the parent instead of reopening.
        /// </summary>
        private bool isOnCombBox = false;
        /// <summary>
        /// Defaults of 1 and 1 select the middle-centre cell; indexes 0 to 2 equal the Rows and
        /// Cols enum values.
        /// </summary>
        private int selectedRow = 1;
        private int selectedCol = 1;
        /// <summary>
        /// -1 matches no cell, so CellPaint draws no hover outline.
        /// </summary>
        private int movableRow = -1;            //鼠标移动离选定格子间的格子情况 
        private int movableCol = -1;            //鼠标移动离选定格子间的格子情况

        private System.Windows.Forms.Panel dropDownPanel;
        /// <summary>
        /// Screen positions of the cursor at the previous and the current grip move; their
        /// difference is the size change applied per move.
        /// </summary>
        private Point prevPos;
        private Point currPos;
        /// <summary>
        /// Resolves to the top-level MyToolStripDropDown; empty padding lets the hosted panel fill
        /// the popup.
        /// </summary>
        private MyToolStripDropDown toolStripDropDown = new MyToolStripDropDown { Padding = Padding.Empty };
        private TableLayoutPanel tlpAlign;
        public int SelectedRow => selectedRow;

        /// <summary>
        /// Ordinals 0 to 2 equal the grid's row indexes, and the names form the first half of the
        /// Row_Col text.
        /// </summary>
        private enum Rows
        {
            Top,
            Middle,
            Bottom
        }
        /// <summary>
        /// Ordinals 0 to 2 equal the grid's column indexes, and the names form the second half of
        /// the Row_Col text.
        /// </summary>
        private enum Cols
        {
            Left,
            Center,
            Right
        }
        public delegate void AlignEventHandler(object sender, EventArgs e);
        public ComboBoxExAlignStyle() : base()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Only this designer overload sets up the drop-down here; with the parameterless
        /// constructor the drop-down panel is built on the first click instead.
        /// </summary>
        public ComboBoxExAlignStyle(System.ComponentModel.IContainer containerControl) : this()
        {
            containerControl.Add(this);
            InitializeComponent();
            // A one-pixel native list means the ToolStripDropDown shown in OnMouseClick serves as
            // the real drop-down.
            this.DropDownHeight = 1;
            this.DropDownStyle = ComboBoxStyle.DropDownList;
            //字符串集合
            this.DataSource = Enum.GetValues(typeof(Hmi.Project.Enums.Alignments));
            //初始值
            this.Text = "Middle_Center";
            //绘制控件
            DrawDropDownPanel();
            DrawAlignmentPanel();
        }
        public void SetAlign(int align)
        {
            // Only values defined in Alignments get their own name; any other value falls back to
            // the name of the enum's default value.
            if (Enum.IsDefined(typeof(Hmi.Project.Enums.Alignments), align))
            {
                try
                {
                    Text = Enum.GetName(typeof(Hmi.Project.Enums.Alignments), align);
                }
                catch (Exception)
                {
                    Text = default(Hmi.Project.Enums.Alignments).ToString();
                }
            }
            else
            {
                Text = default(Hmi.Project.Enums.Alignments).ToString();
            }
            // For example, "Top_Right" splits into "Top" and "Right", giving row 0 and column 2; a
            // text without '_' makes str[1] throw, which is caught below and leaves the column at
            // 1.
            string[] str = Text.Split('_');
            try
            {
                selectedRow = (int)Enum.Parse(typeof(Rows), str[0]);
            }
            catch (Exception)
            {
                selectedRow = 1;
            }
            try
            {
                selectedCol = (int)Enum.Parse(typeof(Cols), str[1]);
            }
            catch (Exception)
            {
                selectedCol = 1;
            }
        }
        /// <summary>
        /// Parses Text by name; a text that is not an Alignments name returns the default value as
        /// an int.
        /// </summary>
        public int GetAlign()
        {
            Hmi.Project.Enums.Alignments align;
            bool isok =
                Enum.TryParse(Text, out align);
            if (isok)
            {
                return (int)align;
            }
            else return (int)default(Hmi.Project.Enums.Alignments);
        }
        /// <summary>
        /// dropDownPanel is null until the first click when the parameterless constructor was used,
        /// so this needs the panel to exist.
        /// </summary>
        public void SetPanelHeight(int height)
        {
            dropDownPanel.Height = height;
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            //测试带退出时非法的mouseclick
            if (isOnCombBox)
            {
                isOnCombBox = false;
                this.Parent.Focus();
            }
            else
            {
                // On the parameterless-constructor path, the panel and grid are built here on
                // first use.
                if (dropDownPanel == null)
                {
                    DrawDropDownPanel();
                    DrawAlignmentPanel();
                }
                //添加Item
                ToolStripControlHost host = new ToolStripControlHost(dropDownPanel) { Margin = Padding.Empty, Padding = Padding.Empty, AutoSize = false };
                toolStripDropDown.Items.Clear();
                toolStripDropDown.Items.Add(host);
                //控价显示在整个控件的下方
                toolStripDropDown.Show(this, 0, Height);
                //同步宽度
                if (dropDownPanel.Width < Width)
                {
                    dropDownPanel.Size = new Size(Width, dropDownPanel.Height);
                }
                // Runs whenever the popup closes, whether from an outside click or a double-click,
                // and tests the cursor against the control's client rectangle.
                toolStripDropDown.Closed += (sender, e1) =>
                {
                    Rectangle CombBoxRectangle = new Rectangle(0, 0, this.Width, this.Height);
                    isOnCombBox = CombBoxRectangle.Contains(this.PointToClient(Cursor.Position));
                };
                toolStripDropDown.Focus();
            }
        }

        /// <summary>
        /// Builds the panel at the control's width and 86 px high with a grey border; the 13 px
        /// bottom padding leaves a strip for the grip label below the docked grid.
        /// </summary>
        private void DrawDropDownPanel()
        {
            //下拉菜单
            dropDownPanel = new System.Windows.Forms.Panel
            {
                Size = new System.Drawing.Size(Width, 86),
                Padding = new System.Windows.Forms.Padding(1, 1, 1, 13),
                BackColor = System.Drawing.Color.Gainsboro
            };
            dropDownPanel.Paint += (sender, e) => { ControlPaint.DrawBorder(e.Graphics, dropDownPanel.ClientRectangle, Color.DarkGray, 1, ButtonBorderStyle.Solid, Color.DarkGray, 1, ButtonBorderStyle.Solid, Color.DarkGray, 1, ButtonBorderStyle.Solid, Color.DarkGray, 1, ButtonBorderStyle.Solid); };

            //录入框右下角的三角形
            System.Windows.Forms.Label label = new System.Windows.Forms.Label
            {
                Text = "◢",
                Font = new System.Drawing.Font("宋体", 9),
                Parent = dropDownPanel,
                AutoSize = true,
                Anchor = System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Bottom
            };
            // Places the grip at the panel's bottom-right corner; the bottom-right anchor keeps it
            // there when the panel is resized.
            label.Location = new System.Drawing.Point(dropDownPanel.Location.X + dropDownPanel.Size.Width - label.Width + 3, dropDownPanel.Location.Y + dropDownPanel.Size.Height - label.Height - 1);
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
                    // Adds the cursor movement since the last event, so a height of 86 with the
                    // cursor 10 px lower gives 96; height never drops below 23 and width never
                    // below the control's width.
                    dropDownPanel.Height = Math.Max(dropDownPanel.Height + currPos.Y - prevPos.Y, 23);
                    dropDownPanel.Width = Math.Max(dropDownPanel.Width + currPos.X - prevPos.X, Width);
                    // Resetting prevPos makes each move apply only its own delta.
                    prevPos = Cursor.Position;
                }
                else
                {
                    // Without a left-button drag, this only shows the diagonal resize cursor over
                    // the grip.
                    label.Cursor = Cursors.SizeNWSE;
                }
            };
        }
        /// <summary>
        /// Docks the grid into the panel's padded area; equal percent styles make three equal rows
        /// and columns.
        /// </summary>
        private void DrawAlignmentPanel()
        {
            // An existing grid is reused, but each call adds styles and handlers again.
            if (tlpAlign == null)
            {
                tlpAlign = new System.Windows.Forms.TableLayoutPanel();
            }

            this.tlpAlign.BackColor = System.Drawing.SystemColors.Window;
            this.tlpAlign.Location = new System.Drawing.Point(0, 0);
            this.tlpAlign.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpAlign.Parent = dropDownPanel;

            this.tlpAlign.ColumnCount = 3;
            for (int i = 0; i < tlpAlign.ColumnCount; i++)
                this.tlpAlign.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));

            this.tlpAlign.RowCount = 3;
            for (int i = 0; i < tlpAlign.RowCount; i++)
                this.tlpAlign.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));

            this.tlpAlign.CellPaint += new System.Windows.Forms.TableLayoutCellPaintEventHandler(this.TlpAlign_CellPaint);
            this.tlpAlign.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TlpAlign_MouseClick);
            this.tlpAlign.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.TlpAlign_MouseDoubleClick);
            this.tlpAlign.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TlpAlign_MouseMove);
            this.tlpAlign.MouseLeave += new EventHandler(this.TlpAlign_MouseLeave);
            // DoubleBuffered is protected on Control, so it is set through reflection; each mouse
            // move calls Refresh, and buffering reduces the flicker.
            tlpAlign.GetType().GetProperty("DoubleBuffered",
                System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .SetValue(tlpAlign, true, null);
        }

        /// <summary>
        /// Insets each cell by 3 px on every side. The selected cell is filled light blue and takes
        /// precedence over hover, the hovered cell gets a 2 px outline, and the rest get a grey
        /// outline.
        /// </summary>
        private void TlpAlign_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            Rectangle CellBounds = new Rectangle(e.CellBounds.X + 3, e.CellBounds.Y + 3, e.CellBounds.Width - 6, e.CellBounds.Height - 6);

            if (e.Column == selectedCol && e.Row == selectedRow)
            {
                SolidBrush brush = new SolidBrush(Color.LightSkyBlue);
                e.Graphics.FillRectangle(brush, CellBounds);
            }
            else if (e.Column == movableCol && e.Row == movableRow)
            {
                Pen drawPen = new Pen(Color.LightSkyBlue, 2);
                e.Graphics.DrawRectangle(drawPen, CellBounds);
            }
            else
            {
                Pen drawPen = new Pen(Color.Gray);
                e.Graphics.DrawRectangle(drawPen, CellBounds);
            }
        }
        private void TlpAlign_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                return;
            //获取鼠标点击的cell格子位置
            int cellWidth = tlpAlign.Width / tlpAlign.ColumnCount;
            int cellHeight = tlpAlign.Height / tlpAlign.RowCount;
            selectedCol = e.X / cellWidth;
            selectedCol = selectedCol < tlpAlign.ColumnCount ? selectedCol : (tlpAlign.ColumnCount - 1);
            selectedRow = e.Y / cellHeight;
            selectedRow = selectedRow < tlpAlign.RowCount ? selectedRow : (tlpAlign.RowCount - 1);
            // Joins the enum names with '_', so row 0 and column 2 give "Top_Right", the form that
            // GetAlign and SetAlign parse.
            this.Text = Enum.GetName(typeof(Rows), selectedRow) + "_" + Enum.GetName(typeof(Cols), selectedCol);
            // Repaints at once, so the new selection shows before the callback runs.
            tlpAlign.Refresh();
            if (SelectedAlignChanged != null) SelectedAlignChanged(this, e);
        }
        /// <summary>
        /// Runs the single-click selection first, then closes the popup; the Closed handler then
        /// records the cursor position.
        /// </summary>
        private void TlpAlign_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            TlpAlign_MouseClick(sender, e);
            toolStripDropDown.Close();
        }
        /// <summary>
        /// Uses the same cell arithmetic as the click handler but stores the hovered cell instead
        /// of the selection.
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
            // -1 matches no cell, which clears the hover outline on repaint.
            movableCol = -1;
            movableRow = -1;
            tlpAlign.Refresh();
        }

        /// <summary>
        /// Disposes the components container that InitializeComponent creates.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private System.ComponentModel.IContainer components = null;


        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
