/*
 * Builds an IPv4 entry from four TextBoxes laid out in a FlowLayoutPanel with dot labels between
 * them, and routes each field's events to handlers that know its index. Keystrokes are filtered to
 * digits, a dot or a third digit moves focus to the next field, and values over 255 are cut to
 * 255. Values are set and read as int or short arrays, with missing or unreadable parts taken as
 * 0.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Hmi.UI.Widget.IpInput
{
    /// <summary>
    /// An IPv4 address box: four number fields of 0..255 with dots between them; typing a dot or
    /// three digits moves to the next field.
    /// </summary>
    public class IPInput : UserControl
    {
        private readonly TextBox[] fields = new TextBox[4];

        public IPInput()
        {
            BackColor = Color.White;
            Size = new Size(165, 24);
            var flow = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false, Padding = Padding.Empty, BackColor = Color.White };
            for (int i = 0; i < fields.Length; i++)
            {
                if (i > 0) flow.Controls.Add(new Label { Text = ".", AutoSize = true, Margin = new Padding(0, 3, 0, 0) });
                var field = new TextBox { Width = 30, MaxLength = 3, BorderStyle = BorderStyle.None, TextAlign = HorizontalAlignment.Center, Text = "0", Margin = new Padding(1, 3, 1, 0) };
                // Copied on each pass so each lambda keeps its own field index rather than the
                // loop's final value.
                int index = i;
                field.KeyPress += (s, e) => Field_KeyPress(index, e);
                field.TextChanged += (s, e) => Field_TextChanged(index);
                // Forwards key releases from any field to this control's own KeyUp.
                field.KeyUp += (s, e) => OnKeyUp(e);
                fields[i] = field;
                flow.Controls.Add(field);
            }
            Controls.Add(flow);
        }

        /// <summary>The box holds a subnet mask rather than an address.</summary>
        public bool IsMask { get; set; }

        public void SetIpValue(int[] values)
        {
            for (int i = 0; i < fields.Length; i++)
                fields[i].Text = (values != null && i < values.Length ? Math.Max(0, Math.Min(255, values[i])) : 0).ToString();
        }

        public void SetIpValue(short[] values)
        {
            SetIpValue(values?.Select(v => (int)v).ToArray());
        }

        public int[] GetIpValue()
        {
            return fields.Select(f => int.TryParse(f.Text, out int v) ? v : 0).ToArray();
        }

        public short[] GetIPV()
        {
            return GetIpValue().Select(v => (short)v).ToArray();
        }

        private void Field_KeyPress(int index, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                e.Handled = true;
                // The dot itself is never typed. It only moves focus on, and never from an empty
                // field or the last field.
                if (index < fields.Length - 1 && fields[index].Text.Length > 0) fields[index + 1].Focus();
            }
            else if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
                e.Handled = true;
        }

        private void Field_TextChanged(int index)
        {
            var field = fields[index];
            // Writing "255" raises TextChanged again, and that second pass may then move focus on
            // because the text has three digits.
            if (int.TryParse(field.Text, out int v) && v > 255)
                field.Text = "255";
            else if (field.Text.Length == 3 && field.Focused && index < fields.Length - 1)
                fields[index + 1].Focus();
        }
    }
}
