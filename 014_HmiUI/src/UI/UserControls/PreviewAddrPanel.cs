/*
 * Draws a scrollable grid of a register's addresses from its minimum to its maximum, one cell per
 * address, with the column count chosen by the register's number base and row labels showing each
 * row's first address. LoadAddrPanel sets the bounds, column and row counts and label sizes, and
 * resets scrolling and selection. FillUsedAddrs supplies the addresses in use, and those falling
 * in the visible window are shaded. Grid rows are counted from the multiple of the column count at
 * or below the minimum address; GetRect, IsContain, SetAddress, GetAddress and the row labels all
 * share that rule. The selected cell comes from a mouse click, which raises SelectedAddrChanged,
 * or from SetAddress, which scrolls it into view.
 */
using Hmi.Project.Modules.FormDisplayUnit;
using Hmi.UI.UI.UserControls;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Hmi.UI.UI.UserControls
{
    /// <summary>
    /// 无地址则不显示
    /// </summary>
    public partial class PreviewAddrPanel : UserControl
    {
        public delegate void SelectedAddrDelegate(); //选中地址索引发生改变委托
        /// <summary>
        /// Raised only by a mouse click that changes the selected cell; SetAddress does not raise
        /// it.
        /// </summary>
        public SelectedAddrDelegate SelectedAddrChanged;
        private int columnCnt = 10; //列数
        /// <summary>
        /// Rows needed to cover minAddr..maxAddr, set by LoadAddrPanel.
        /// </summary>
        private int rowCnt = 100;// 行数

        /// <summary>
        /// How many columns and rows fit in pnlAddress, recomputed by SetScrollBarStyle and capped
        /// at the grid size.
        /// </summary>
        private int displayColCnt = 0; //显示列数
        private int displayRowCnt = 0; //显示行数

        /// <summary>
        /// Cell pitch in pixels. Each cell is drawn 6 px smaller, and the gaps are painted as grid
        /// lines.
        /// </summary>
        private readonly int space = 20; //间隔
        /// <summary>
        /// Width of the left strip holding row address labels; cells start at this x offset.
        /// LoadAddrPanel measures it from the font.
        /// </summary>
        private int columnHeadWidth = 41;
        private int rowHeadHeight = 18;

        /// <summary>
        /// Absolute grid indices of the selected cell, not adjusted for scrolling; -1 means none.
        /// </summary>
        private int selectedCol = -1;
        private int selectedRow = -1;
        private string addrFormat = null;
        private int addressBase = 0;
        /// <summary>
        /// Inclusive address bounds of the register.
        /// </summary>
        private int maxAddr = 1000;
        private int minAddr = 0;

        private readonly Font xjFont = new Font("微软雅黑", 9);
        /// <summary>
        /// Addresses currently shaded, rebuilt from addresses whenever the view scrolls.
        /// </summary>
        private List<int> usedAddrs = new List<int>();
        public List<int> addresses = new List<int>();
        public PreviewAddrPanel()
        {
            InitializeComponent();
            Resize += new EventHandler(this.PreviewAddrPanel_Resize);
            pnlAddress.MouseWheel += new MouseEventHandler(this.PnlAddress_MouseWheel);
            pnlAddress.Paint += new PaintEventHandler(this.PnlAddress_Paint);
            //横竖滚动条赋值发生改变
            vScrollBar.ValueChanged += new EventHandler(ScrollBar_ValueChanged);
            hScrollBar.ValueChanged += new EventHandler(ScrollBar_ValueChanged);
            pnlAddress.MouseClick += new MouseEventHandler(this.PnlAddress_MouseClick);

            // 启用双缓冲
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer |
                          ControlStyles.AllPaintingInWmPaint |
                          ControlStyles.ResizeRedraw, true);
        }
        /// <summary>
        /// Row labels are left-padded with '0' to this many characters.
        /// </summary>
        int length = 5;//地址最大长度
        /// <summary>
        /// 加载地址面板
        /// </summary>
        /// <param name="reg"></param>
        public void LoadAddrPanel(OuterDeviceRegInfo reg)
        {
            // With base code 0, the last character of Format sets the column count: 'H' gives 16,
            // 'O' gives 8, anything else 10. Codes 1 and 2 set 8 and 16 instead.
            if (reg.AddrBaseNum == 0)//无地址
            {
                var formatChars = reg.Format.Reverse().ToList();//逆序输出
                if (formatChars[0] == 'H')//最后一位表示单地址方位
                    columnCnt = 16;
                else if (formatChars[0] == 'O')
                    columnCnt = 8;
                else//默认其它
                    columnCnt = 10;
            }
            if (reg.AddrBaseNum == 1)//八进制
            {
                columnCnt = 8;
            }
            else if (reg.AddrBaseNum == 2)//十六进制
            {
                columnCnt = 16;
            }

            maxAddr = (int)reg.GetAddrMax(true);
            minAddr = reg.MinAddr;

            // Example: minAddr 20, maxAddr 100, 8 columns gives (100 - 16) / 8 + 1 = 11 rows,
            // covering 16..103.
            rowCnt = (maxAddr - minAddr / columnCnt * columnCnt) / columnCnt + 1;


            // Length is the decimal digit count of maxAddr, at least 5. A string of that many
            // zeros is measured to size both header strips.
            length = maxAddr.ToString().Length;
            if (length < 5) length = 5;


            using (Graphics g = CreateGraphics())
            {
                SizeF width = g.MeasureString(new string('0', length), xjFont);
                columnHeadWidth = (int)width.Width + 1;
                rowHeadHeight = (int)width.Height + 1;
            }

            addrFormat = reg.Format;
            addressBase = reg.AddrBaseNum;
            // Must follow the size and count updates above, since visible rows and columns are
            // derived from them.
            SetScrollBarStyle();
            this.vScrollBar.Value = 0;
            this.hScrollBar.Value = 0;
            usedAddrs.Clear();

            //选中单地址
            selectedCol = -1;
            selectedRow = -1;
        }
        /// <summary>
        /// 填充用到的地址
        /// </summary>
        /// <param name="addresses"></param>
        public void FillUsedAddrs(List<int> addresses)
        {
            // The stored list and the shading are replaced only when the new list differs element
            // by element, order included.
            if (!this.addresses.SequenceEqual(addresses))//设备有变化，前后地址不一致
            {
                this.addresses.Clear();
                this.addresses.AddRange(addresses);
                usedAddrs.Clear();//地址使用情况清空
            }
            //地址使用情况为空，全部选中，选中索引
            if (usedAddrs.Count == 0)
            {

                // Shading is rebuilt only when empty. It becomes the slice of the list from the
                // first to the last entry lying in the visible window.
                int firstIndex = addresses.FindIndex(t => IsContain(t));
                if (firstIndex >= 0 && firstIndex < addresses.Count)
                {
                    int lastIndex = addresses.FindLastIndex(t => IsContain(t));
                    if (lastIndex >= firstIndex && lastIndex < addresses.Count)
                    {
                        usedAddrs = addresses.GetRange(firstIndex, lastIndex - firstIndex + 1);
                    }
                }
                this.pnlAddress.Refresh();
            }
        }
        public void Clear()
        {
            // Only the stored list is emptied, so a later FillUsedAddrs with a non-empty list
            // counts as a change and resets the shading.
            this.addresses.Clear();
        }

        void PreviewAddrPanel_Resize(object sender, EventArgs e)
        {
            SetScrollBarStyle();
        }

        void PnlAddress_MouseWheel(object sender, MouseEventArgs e)
        {
            // Each notch moves ten rows whatever the Delta size, clamped to the bar's range, and
            // then the shading is rebuilt for the new window.
            if (!vScrollBar.Visible)
                return;

            if (e.Delta > 0)//鼠滚轮向上滚动时,即鼠标滚轮向你这边滚动时  
            {
                int val = vScrollBar.Value - 10;
                if (val < vScrollBar.Minimum)
                {
                    vScrollBar.Value = vScrollBar.Minimum;
                }
                else
                {
                    vScrollBar.Value = val;
                }
            }
            else if (e.Delta < 0)//鼠滚轮向下滚动时,即鼠标滚轮向你那边滚动时  
            {
                int val = vScrollBar.Value + 10;
                if (val > vScrollBar.Maximum)
                {
                    vScrollBar.Value = vScrollBar.Maximum;
                }
                else
                {
                    vScrollBar.Value = val;
                }
            }
            usedAddrs.Clear();
            usedAddrs = addresses.FindAll(t => IsContain(t));
            this.pnlAddress.Refresh();
        }

        void PnlAddress_Paint(object sender, PaintEventArgs e)
        {
            if (!Enabled)
            {                
                // A disabled panel shows only a gray border.
                ControlPaint.DrawBorder(e.Graphics, pnlAddress.ClientRectangle, Color.Gray, ButtonBorderStyle.Solid);
                return;
            }

            Rectangle valueRect = new Rectangle(columnHeadWidth + 3, rowHeadHeight + 3, displayColCnt * space - 6, displayRowCnt * space - 6);
            Brush brushBackColor = new SolidBrush(Color.FromArgb(188, 199, 211));
            e.Graphics.FillRectangle(brushBackColor, valueRect);


            //列头
            for (int x = 0; x < displayColCnt; x++)
            {
                Rectangle rect = new Rectangle(valueRect.X + x * space, pnlAddress.Top, space - 6, rowHeadHeight);
                StringFormat sf = new StringFormat() { LineAlignment = StringAlignment.Center, Alignment = StringAlignment.Center };
                // Column labels are the absolute column index in hexadecimal, whatever the
                // register base; index 10 shows A.
                e.Graphics.DrawString((x + this.hScrollBar.Value).ToString("X"), xjFont, SystemBrushes.WindowText, rect, sf);

                if (x < displayColCnt - 1)
                {
                    // 6 px strips in the control colour between columns, and between rows below,
                    // separate the cells.
                    e.Graphics.FillRectangle(SystemBrushes.Control, rect.Right, rect.Bottom + 3, 6, valueRect.Height);
                }
            }

            //行头
            for (int y = 0; y < displayRowCnt; y++)
            {
                Rectangle rect = new Rectangle(pnlAddress.Left, valueRect.Y + y * space, columnHeadWidth, space - 6);
                StringFormat sf = new StringFormat() { LineAlignment = StringAlignment.Center, Alignment = StringAlignment.Center };
                // Label is the row's first address. With minAddr 20, 8 columns, scroll 0 and y 0:
                // (0 + 0 + 2) * 8 = 16, shown as 00020 for an octal register.
                var addressStr = FormattedAddress((this.vScrollBar.Value + y + minAddr / columnCnt) * columnCnt);
                var first_addr_str = addressStr.PadLeft(length, '0');
                e.Graphics.DrawString(first_addr_str, xjFont, SystemBrushes.WindowText, rect, sf);
                if (y < displayRowCnt - 1)
                {
                    e.Graphics.FillRectangle(SystemBrushes.Control, rect.Right + 3, rect.Bottom, valueRect.Width, 6);
                }
            }

            // When minAddr's row is visible, the cells before it are covered. minAddr 20 with 8
            // columns sits in column 4, so 4 * 20 = 80 px are painted over.
            var minRect = GetRect(minAddr);
            if (minRect != Rectangle.Empty)
            {
                int distance = minAddr % columnCnt * 20;
                if (distance > 0)
                {
                    e.Graphics.FillRectangle(SystemBrushes.Control, minRect.Left - 3 - distance, minRect.Top - 1, distance, minRect.Height);
                }
            }

            var maxRect = GetRect(maxAddr);
            if (maxRect != Rectangle.Empty)
            {
                // Likewise the cells past maxAddr: 100 with 8 columns sits in column 4, leaving (8
                // - 4 - 1) * 20 = 60 px to cover.
                int distance = (columnCnt - maxAddr % columnCnt - 1) * 20;
                if (distance > 0)
                {
                    e.Graphics.FillRectangle(SystemBrushes.Control, maxRect.Right + 3, maxRect.Top - 1, distance, maxRect.Height);
                }
            }

            var backgroundColor = Color.FromArgb(209, 255, 179);
            Brush brushUsedAddrColor = new SolidBrush(backgroundColor);
            // Addresses scrolled out of view give a zero-size rectangle and draw nothing.
            foreach (var addr in usedAddrs)
            {
                var rect = GetRect(addr);
                rect.X -= 1;
                rect.Y -= 1;
                e.Graphics.FillRectangle(brushUsedAddrColor, rect);
            }

            // GetRect returns Empty when nothing is selected or the cell is scrolled away.
            var selectedRect = GetRect(selectedCol, selectedRow);
            if (selectedRect != Rectangle.Empty)
            {
                Pen pen = new Pen(Color.FromArgb(82, 182, 0), 2);
                e.Graphics.DrawRectangle(pen, selectedRect.X - 1, selectedRect.Y - 1, selectedRect.Width, selectedRect.Height);
            }

        }

        private string FormattedAddress(long address)
        {
            if (string.IsNullOrEmpty(addrFormat)) return string.Empty;

            string result = string.Empty;
            var revChars = addrFormat.Reverse();
            // A nonzero base code converts the whole address at once: 1 means octal and any other
            // nonzero value hexadecimal.
            if (addressBase > 0)
            {
                result = Convert.ToString(address, addressBase == 1 ? 8 : 16);
            }
            else
            {
                // Otherwise Format is walked from its last character. Each H, D or O takes one
                // digit of that radix from the low end, other characters are skipped, and the walk
                // stops at address 0. Format "DH" with 37: H gives 5 leaving 2, D gives 2, result
                // "25". Digits left when Format runs out are dropped.
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                foreach (var c in revChars)
                {
                    switch (c)
                    {
                        case 'H':
                            sb.Insert(0, Convert.ToString(address % 16, 16));
                            address /= 16;
                            break;
                        case 'D':
                            sb.Insert(0, Convert.ToString(address % 10));
                            address /= 10;
                            break;
                        case 'O':
                            sb.Insert(0, Convert.ToString(address % 8, 8));
                            address /= 8;
                            break;
                    }
                    if (address == 0) break;
                }
                result = sb.ToString();
            }
            return result.ToLower();
        }

        void SetScrollBarStyle()
        {
            // Rows fitting below the header strip: height 443 with rowHeadHeight 18 gives 425 / 20
            // = 21.
            displayRowCnt = (pnlAddress.Height - rowHeadHeight) / space;
            if (rowCnt <= displayRowCnt)
            {
                displayRowCnt = rowCnt;
                vScrollBar.Value = 0;
            }
            else if (rowCnt > displayRowCnt)
            {
                // With LargeChange 1 the bar can reach Maximum, so Value runs 0..rowCnt -
                // displayRowCnt and equals the first visible row.
                vScrollBar.Maximum = rowCnt - displayRowCnt;
            }
            vScrollBar.Visible = rowCnt > displayRowCnt;

            // Width 245 with columnHeadWidth 41 fits 10 columns, so a 16-column register scrolls
            // over 6 positions.
            displayColCnt = (pnlAddress.Width - columnHeadWidth) / space;
            if (columnCnt < displayColCnt)
            {
                displayColCnt = columnCnt;
                hScrollBar.Value = 0;
            }
            else if (columnCnt > displayColCnt)
            {
                hScrollBar.Maximum = columnCnt - displayColCnt;
            }
            hScrollBar.Visible = columnCnt > displayColCnt;

            pnlAddress.Refresh();
        }

        void ScrollBar_ValueChanged(object sender, EventArgs e)
        {
            // Shading becomes every stored address inside the new window.
            usedAddrs.Clear();
            usedAddrs = addresses.FindAll(t => IsContain(t));
            this.pnlAddress.Refresh();
        }

        void PnlAddress_MouseClick(object sender, MouseEventArgs e)
        {
            int selectedCol = -1, selectedRow = -1;
            // Pixels map to absolute cells: X 100 with columnHeadWidth 41 gives 59 / 20 = column
            // 2, plus the horizontal scroll. A click on the header strips clears both indices; one
            // past the visible cells clears that index.
            if (e.Location.X >= columnHeadWidth && e.Location.Y >= rowHeadHeight)
            {
                selectedCol = (e.Location.X - columnHeadWidth) / space;
                if (selectedCol >= 0 && selectedCol < displayColCnt)
                {
                    if (hScrollBar.Visible && hScrollBar.Value > 0)
                    {
                        selectedCol += hScrollBar.Value;
                    }
                }
                else
                {
                    selectedCol = -1;
                }

                selectedRow = (e.Location.Y - rowHeadHeight) / space;
                if (selectedRow >= 0 && selectedRow < displayRowCnt)
                {
                    if (vScrollBar.Visible && vScrollBar.Value > 0)
                    {
                        selectedRow += vScrollBar.Value;
                    }
                }
                else
                {
                    selectedRow = -1;
                }
            }

            //只有当鼠标定位变化时，刷新
            if (this.selectedCol != selectedCol || this.selectedRow != selectedRow)
            {
                this.selectedCol = selectedCol;
                this.selectedRow = selectedRow;
                pnlAddress.Refresh();
                SelectedAddrChanged?.Invoke();
            }
        }

        #region 属性方法
        /// <summary>
        /// Reads -1 when nothing is selected or the cell lies outside minAddr..maxAddr.
        /// </summary>
        public int SelectedAddr
        {
            get
            {
                return GetAddress(this.selectedCol, this.selectedRow);
            }
            set
            {
                SetAddress(value);
            }
        }

        /// <summary>
        /// 设置使用的地址
        /// </summary>
        /// <param name="address"></param>
        public void SetAddress(int address)
        {
            // Out-of-range addresses are ignored and keep the current selection.
            if (address < minAddr || address > maxAddr)
            {
                return;
            }

            this.selectedCol = address % columnCnt;
            this.selectedRow = (address - minAddr / columnCnt * columnCnt) / columnCnt;

            // An off-screen cell becomes the first visible column or row, clamped to the bar's
            // Maximum. Any resulting ValueChanged rebuilds the shading.
            if (this.selectedCol < this.hScrollBar.Value || this.selectedCol >= this.hScrollBar.Value + this.displayColCnt)
            {
                this.hScrollBar.Value = this.selectedCol > this.hScrollBar.Maximum ? this.hScrollBar.Maximum : this.selectedCol;
            }
            if (this.selectedRow < this.vScrollBar.Value || this.selectedRow >= this.vScrollBar.Value + this.displayRowCnt)
            {
                this.vScrollBar.Value = this.selectedRow > this.vScrollBar.Maximum ? this.vScrollBar.Maximum : this.selectedRow;
            }

            this.pnlAddress.Refresh();
        }

        /// <summary>
        /// 获取当前选中地址
        /// </summary>
        /// <returns></returns>
        private int GetAddress(int col, int row)
        {
            if (col < 0 || col >= columnCnt || row < 0 || row >= rowCnt)
            {
                return -1;
            }

            // Row 0, column 4 with minAddr 20 and 8 columns gives (0 + 2) * 8 + 4 = 20.
            int address = (row + minAddr / columnCnt) * columnCnt + col;
            if (address < minAddr || address > maxAddr)
            {
                return -1;
            }


            return address;
        }

        /// <summary>
        /// 获取某个地址的矩形
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        private Rectangle GetRect(int address)
        {
            if (address >= minAddr && address <= maxAddr)
                return GetRect(address % columnCnt, (address - minAddr / columnCnt * columnCnt) / columnCnt);
            else
                return Rectangle.Empty;
        }

        private Rectangle GetRect(int col, int row)
        {
            if (IsContain(col, row))
            {
                // Coordinates are in pnlAddress, shifted by the scroll values and inset 4 px,
                // giving 14 x 14 cells. Column 2 with no scroll and columnHeadWidth 41 starts at x
                // 85.
                var left = columnHeadWidth + (col - hScrollBar.Value) * space;
                var top = rowHeadHeight + (row - vScrollBar.Value) * space;
                return new Rectangle(left + 4, top + 4, space - 6, space - 6);
            }
            else
            {
                return Rectangle.Empty;
            }
        }

        /// <summary>
        /// 显示区域是否包含该地址
        /// </summary>
        /// <param name="address"></param>
        private bool IsContain(int address)
        {
            if (address < minAddr || address > maxAddr)
            {
                return false;
            }
            return IsContain(address % columnCnt, (address - minAddr / columnCnt * columnCnt) / columnCnt);
        }

        /// <summary>
        /// 行是否显示
        /// </summary>
        /// <param name="col"></param>
        /// <param name="row"></param>
        /// <returns></returns>
        private bool IsContain(int col, int row)
        {
            // A cell counts when it is in the grid, in the scrolled window, and its address does
            // not pass maxAddr.
            if (col < 0 || col >= columnCnt || row < 0 || row >= rowCnt)
            {
                return false;
            }

            if (col < hScrollBar.Value || col >= hScrollBar.Value + displayColCnt || row < vScrollBar.Value || row > vScrollBar.Value + displayRowCnt)
            {
                return false;
            }
            if ((row + minAddr / columnCnt) * columnCnt + col > maxAddr)
            {
                return false;
            }

            return true;
        }

        #endregion

        protected override CreateParams CreateParams
        {
            get
            {
                var params_ = base.CreateParams;
                // 0x02000000 is the Win32 WS_EX_COMPOSITED extended style. It paints the window
                // and its child controls together with double buffering.
                params_.ExStyle |= 0x02000000;
                return params_;
            }
        }

    }
}
