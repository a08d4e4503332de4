// Stand-in for the OfficePickers colour-picker library (not served as a package): the combo box
// that the panels and control dialogs use to choose a colour. It shows its colour and, when opened,
// a palette of standard colours with a "More colours..." button that opens the system ColorDialog.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace OfficePickers.ColorPicker
{
    public class ComboBoxColorPicker : ComboBox
    {
        private static readonly Color[] Palette =
        {
            Color.Black, Color.DimGray, Color.Gray, Color.DarkGray, Color.Silver, Color.LightGray, Color.WhiteSmoke, Color.White,
            Color.DarkRed, Color.Red, Color.OrangeRed, Color.Orange, Color.Gold, Color.Yellow, Color.YellowGreen, Color.Lime,
            Color.DarkGreen, Color.Green, Color.SeaGreen, Color.Teal, Color.Cyan, Color.DeepSkyBlue, Color.Blue, Color.Navy,
            Color.Indigo, Color.Purple, Color.Magenta, Color.HotPink, Color.Pink, Color.Brown, Color.Chocolate, Color.Tan,
        };

        private Color color = Color.Black;

        public event EventHandler SelectedColorChanged;

        public ComboBoxColorPicker()
        {
            DrawMode = DrawMode.OwnerDrawFixed;
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        /// <summary>The chosen colour; setting it raises SelectedColorChanged when it differs.</summary>
        public Color Color
        {
            get { return color; }
            set
            {
                if (color == value) return;
                color = value;
                Invalidate();
                OnSelectedColorChanged(EventArgs.Empty);
            }
        }

        public Color SelectedColor
        {
            get { return Color; }
            set { Color = value; }
        }

        public virtual void OnSelectedColorChanged(EventArgs e)
        {
            SelectedColorChanged?.Invoke(this, e);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // The edit part is drawn through the selected item, so one item stays selected.
            if (Items.Count == 0) Items.Add("Color");
            if (SelectedIndex < 0) SelectedIndex = 0;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            Rectangle r = new Rectangle(e.Bounds.X + 2, e.Bounds.Y + 2, Math.Max(1, e.Bounds.Width - 4), Math.Max(1, e.Bounds.Height - 4));
            using (SolidBrush brush = new SolidBrush(color))
                e.Graphics.FillRectangle(brush, r);
            e.Graphics.DrawRectangle(Pens.Gray, r);
        }

        protected override void OnDropDown(EventArgs e)
        {
            base.OnDropDown(e);
            BeginInvoke(new Action(() =>
            {
                DroppedDown = false;
                ShowPalette();
            }));
        }

        private void ShowPalette()
        {
            const int cell = 18, columns = 8;
            int rows = (Palette.Length + columns - 1) / columns;
            ToolStripDropDown popup = new ToolStripDropDown { Padding = Padding.Empty };
            Panel panel = new Panel { Size = new Size(columns * cell + 4, rows * cell + 30) };
            for (int i = 0; i < Palette.Length; i++)
            {
                Color c = Palette[i];
                Button b = new Button
                {
                    FlatStyle = FlatStyle.Flat,
                    BackColor = c,
                    Bounds = new Rectangle(2 + i % columns * cell, 2 + i / columns * cell, cell - 2, cell - 2),
                };
                b.FlatAppearance.BorderColor = c == color ? Color.Orange : Color.Gray;
                b.Click += (s, a) => { popup.Close(); Color = c; };
                panel.Controls.Add(b);
            }
            Button more = new Button
            {
                Text = "More colours...",
                Bounds = new Rectangle(2, rows * cell + 4, columns * cell - 2, 24),
            };
            more.Click += (s, a) =>
            {
                popup.Close();
                using (ColorDialog dialog = new ColorDialog { Color = color, FullOpen = true })
                {
                    if (dialog.ShowDialog(FindForm()) == DialogResult.OK) Color = dialog.Color;
                }
            };
            panel.Controls.Add(more);
            popup.Items.Add(new ToolStripControlHost(panel) { Margin = Padding.Empty, Padding = Padding.Empty });
            popup.Show(this, new Point(0, Height));
        }
    }
}
