/*
 * Hosts a given control in a ToolStripDropDown that opens just below an owner control. SetDropDown
 * only records the owner, control and flags and must come first. Show builds the drop-down on
 * first use and reopens it later, Hide closes it and Dispose frees it. m_bSelect is cleared on
 * every Show for the caller to set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Hmi.BaseTool
{
    /// <summary>
    /// Shows a control in a drop-down under its owner, as CustomComboBox's list.
    /// </summary>
    public class PopupControl : IDisposable
    {
        private ToolStripDropDown dropDown;
        private Control owner;

        /// <summary>
        /// Set when the user picked an item before the drop-down closed.
        /// </summary>
        public bool m_bSelect;

        public Control Control { get; set; }

        public bool HasTip { get; set; }

        public bool IsSearchRequired { get; set; } = true;

        public bool Visible
        {
            get { return dropDown != null && dropDown.Visible; }
        }

        public void SetDropDown(Control owner, Control control, bool scroll, bool hasTip, bool showSearch)
        {
            this.owner = owner;
            Control = control;
            HasTip = hasTip;
            IsSearchRequired = showSearch;
            if (control is ScrollableControl scrollable) scrollable.AutoScroll = scroll;
        }

        public void Show()
        {
            // Before SetDropDown has supplied both an owner and a control, Show returns without
            // doing anything.
            if (owner == null || Control == null) return;
            if (dropDown == null)
            {
                dropDown = new ToolStripDropDown { Padding = Padding.Empty };
                // The host is built once, around the Control present at the first Show; later
                // calls reuse it.
                dropDown.Items.Add(new ToolStripControlHost(Control) { Margin = Padding.Empty, Padding = Padding.Empty, AutoSize = false });
            }
            // Resized on every Show so the hosted item matches the control's current size.
            dropDown.Items[0].Size = Control.Size;
            m_bSelect = false;
            // Point(0, owner.Height) is in owner coordinates, so the list opens along the owner's
            // bottom left edge.
            dropDown.Show(owner, new Point(0, owner.Height));
        }

        public void Hide()
        {
            dropDown?.Close();
        }

        public void Dispose()
        {
            dropDown?.Dispose();
        }
    }
}
