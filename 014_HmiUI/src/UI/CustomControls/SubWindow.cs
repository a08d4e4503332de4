/*
 * Shows a tooltip for a list item whose text is wider than the owning combo box, once a window
 * handle is attached to this NativeWindow. Each message numbered 512 looks up the item under the
 * cursor. When that item differs from the last one, it records the item's text and a position near
 * the cursor and restarts a one-second timer. Timer_Ticker takes the text from DisplayTexts by
 * index when that list is set, and otherwise uses the text read from the window. It shows the tip
 * only if the text's measured width exceeds the owner's. Closing the owner's drop-down stops the
 * timer and removes the tips.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Hmi.UI.UI.CustomControls
{
    internal class SubWindow : NativeWindow
    {
        public ComboBox Owner
        {
            get { return m_Owner; }
            set { m_Owner = value; }
        }

        public List<string> DisplayTexts
        {
            get
            {
                return displayTexts;
            }

            set
            {
                displayTexts = value;
            }
        }

        [StructLayout(LayoutKind.Sequential)]
        public class POINT
        {
            public int x;
            public int y;

            public POINT(int x,int y)
            {
                this.x = x;
                this.y = y;
            }
        }
        [DllImport("user32.dll", CharSet = CharSet.Auto, ExactSpelling = true)]
        public static extern int MapWindowPoints(IntPtr hWndFrom, IntPtr hWndTo, [In, Out] POINT pt, int cPoints);
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public extern static int SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public extern static IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, System.Text.StringBuilder lParam);

        int m_Index;
        ToolTip toolTip;
        ComboBox m_Owner;
        /// <summary>
        /// Time of the last item change, used to decide whether the timer needs restarting.
        /// </summary>
        DateTime preTime = DateTime.Now;
        System.Windows.Forms.Timer timer;
        List<string> displayTexts;
        string displayText = string.Empty;
        System.Drawing.Point displayPosition;
        /// <summary>
        /// How long, in milliseconds, a shown tip stays up.
        /// </summary>
        int delay = 1000;


        public SubWindow(ComboBox owner,List<string> displayTexts = null)
        {
            m_Index = -1;
            toolTip = new ToolTip();
            timer = new System.Windows.Forms.Timer();
            timer.Interval = 1000;
            timer.Enabled = false;
            timer.Tick += Timer_Ticker;
            Owner = owner;
            Owner.DropDownClosed += Combox_DropDownClosed;
            DisplayTexts = displayTexts;
        }

        private void Combox_DropDownClosed(object sender, EventArgs e)
        {
            timer.Stop();
            toolTip.RemoveAll();
        }

        /// <summary>
        /// The timer is not stopped here, so while the pointer stays on one item the tip is removed
        /// and shown again each second.
        /// </summary>
        private void Timer_Ticker(object sender, EventArgs e)
        {
            toolTip.RemoveAll();
            string text = string.Empty;
            if (DisplayTexts != null)
            {
                // An index outside DisplayTexts leaves the text empty.
                if (m_Index < DisplayTexts.Count && m_Index >= 0)
                {
                    text = DisplayTexts[m_Index];
                }
            }
            else
            {
                text = displayText;
            }
                bool exceeded = false;
            using (System.Drawing.Graphics g = Owner.CreateGraphics())
            {
                int width = HmiRenderHelper.GetWidth(g, text, Owner.Font.Name, Owner.Font.Size);
                if (width > Owner.Width)
                {
                    exceeded = true; ;
                }
            }
            if (exceeded)
            {
                toolTip.Show(text, Owner, displayPosition.X, displayPosition.Y, delay);
            }
            
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 512)
            {
                System.Drawing.Point cur = Cursor.Position;            
                POINT lpt = new POINT(cur.X,cur.Y);
                
                // Converts the cursor from screen coordinates to this window's client coordinates.
                MapWindowPoints(IntPtr.Zero, this.Handle, lpt, 1);

                // The point is sent with y in the high 16 bits and x in the low 16. The reply's
                // high word is zero when the point is on an item, and its low word is that item's
                // index.
                int currentItemUnderCursor = SendMessage(m.HWnd, 0x1A9, 0, (lpt.y << 16) | (lpt.x & 0xFFFF)); ;

                int item = (int)((long)currentItemUnderCursor >> 16 & 0xFFFF);
                if (item == 0)
                {
                    currentItemUnderCursor = currentItemUnderCursor & 0xFFFF;
                    if (m_Index != currentItemUnderCursor)
                    {
                        // The first message returns the length of the item's text, which sizes the
                        // buffer; the second message copies the text into it.
                        int length = SendMessage(this.Handle, 0x18A, currentItemUnderCursor, 0);

                        System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder(length + 1);
                        SendMessage(this.Handle, 0x189, currentItemUnderCursor, stringBuilder);

                        System.Drawing.Point mp = Owner.PointToClient(cur);
                        toolTip.RemoveAll();

                        // The tip is placed 10 pixels right of and below the cursor, in the
                        // owner's coordinates.
                        displayPosition = new System.Drawing.Point(mp.X + 10, mp.Y + 10);
                        displayText = stringBuilder.ToString();


                        m_Index = currentItemUnderCursor;
                        // Stopping first makes Start count a fresh interval; if a second or more
                        // has passed since the last change, the running timer keeps its cycle.
                        if ((DateTime.Now - preTime).TotalMilliseconds < 1000)
                        {
                            timer.Stop();
                        }
                        preTime = DateTime.Now;
                        timer.Start();
                    }
                }
            }
            // Every message still reaches the default handling, so the list behaves as usual.
            base.WndProc(ref m);
        }
    }
}
