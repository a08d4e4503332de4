using System;
using System.Drawing;
using System.Windows.Forms;

namespace Hmi.UI.Widget.IpInput
{
    /// <summary>
    /// An IPv4 address box: four fields of 0-255. IsMask marks a subnet mask entry.
    /// </summary>
    public class IPInput : UserControl
    {
        private readonly TextBox[] parts = new TextBox[4];

        public IPInput()
        {
            var flow = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false, Margin = Padding.Empty, Padding = Padding.Empty };
            for (int i = 0; i < 4; i++)
            {
                var box = new TextBox { Width = 30, MaxLength = 3, BorderStyle = BorderStyle.None, TextAlign = HorizontalAlignment.Center, Text = "0", Margin = new Padding(1, 3, 0, 0) };
                box.KeyPress += (s, e) => e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar);
                box.KeyUp += (s, e) => OnKeyUp(e);
                box.Leave += (s, e) => Clamp((TextBox)s);
                parts[i] = box;
                flow.Controls.Add(box);
                if (i < 3) flow.Controls.Add(new Label { Text = ".", AutoSize = true, Margin = new Padding(0, 3, 0, 0) });
            }
            Controls.Add(flow);
        }

        public bool IsMask { get; set; }

        public override Color BackColor
        {
            get { return base.BackColor; }
            set { base.BackColor = value; foreach (var p in parts) if (p != null) p.BackColor = value; }
        }

        public void SetIpValue(short[] ip)
        {
            for (int i = 0; i < 4; i++)
                parts[i].Text = (i < ip.Length ? ip[i] : 0).ToString();
        }

        /// <summary>The four fields, each clamped to 0-255.</summary>
        public short[] GetIPV()
        {
            var ip = new short[4];
            for (int i = 0; i < 4; i++) ip[i] = Clamp(parts[i]);
            return ip;
        }

        private static short Clamp(TextBox box)
        {
            int.TryParse(box.Text, out int v);
            v = Math.Max(0, Math.Min(255, v));
            if (box.Text != v.ToString()) box.Text = v.ToString();
            return (short)v;
        }
    }
}
