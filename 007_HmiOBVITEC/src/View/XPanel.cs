/*
 * A Panel that double-buffers its painting, keeps its scroll position when a child control gains
 * focus, and ignores mouse-wheel scrolling when Ctrl is the only key flag set. The word and byte
 * helpers extract the key-state flags from a wheel message's wParam for WndProc.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace Hmi.OBVITEC.View
{
    public class XPanel : Panel
    {
        public const Int32 WM_HSCROLL = 0x114;
        public const Int32 WM_VSCROLL = 0x115;
        public const Int32 WS_BORDER = 0x800000;
        public const Int32 WM_MOUSEWHEEL = 0x020A;
        public const Int32 WM_MOUSEHWHEEL = 0x020E;

        public XPanel()
        {
            this.SetStyle(ControlStyles.UserPaint |
                              ControlStyles.ResizeRedraw |
                              ControlStyles.SupportsTransparentBackColor |
                              ControlStyles.AllPaintingInWmPaint |
                              ControlStyles.OptimizedDoubleBuffer, true);//解决频闪问题
        }

        /// <summary>
        /// 低16位数
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static ushort LOWORD(uint value)
        {
            return (ushort)(value & 0xffff);
        }

        /// <summary>
        /// 高16位
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static ushort HIWORD(uint value)
        {
            // For 0x00780008, HIWORD gives 0x0078 and LOWORD gives 0x0008.
            return (ushort)(value >> 16);
        }


        /// <summary>
        /// 低8位
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static byte LOWBYTE(ushort value)
        {
            return (byte)(value & 0xff);
        }

        /// <summary>
        /// 高8位
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static byte HIGHBYTE(ushort value)
        {
            return (byte)(value >> 8);
        }

        //主要屏蔽掉对控件焦点强制自动滚动到位。
        protected override Point ScrollToControl(Control activeControl)
        {
            // Returning the current position instead of the base result stops the panel from
            // jumping to a focused child.
            return this.AutoScrollPosition;
        }

        /// <summary>
        /// 窗口消息处理
        /// </summary>
        /// <param name="msg">Windows message.</param>
        [DebuggerStepThrough]
        protected override void WndProc(ref Message msg)
        {
            // Scroll-bar messages take the same base path as every other message.
            switch (msg.Msg)
            {
                case WM_HSCROLL:
                case WM_VSCROLL:
                    base.WndProc(ref msg);
                    return;

                // The low byte of the wParam low word holds the mouse-key flags, and 0x08 is the
                // Ctrl flag. The test is for equality, so Ctrl alone (0x08) is swallowed, while
                // Ctrl together with Shift (0x0C) or a mouse button still scrolls.
                case WM_MOUSEWHEEL:
                case WM_MOUSEHWHEEL:
                    //低16位是按键状态
                    if (0x08 == LOWBYTE(LOWORD(unchecked((uint)(msg.WParam.ToInt64())))))
                    {
                        //按住Ctrl键时不滚动
                        return;
                    }
                    base.WndProc(ref msg);
                    return;
            }

            base.WndProc(ref msg);
        }
    }
}
