/*
 * Paints the control as a row of side-by-side color stripes, one for each integer in Colors, and
 * tracks a selected flag drawn as a blue border. A click calls SetSelected, which sets the flag,
 * repaints and raises SelectedChangedEvent, but only when the panel was not already selected.
 * CancelSelected clears the flag and repaints without raising the event.
 */
using Hmi.BaseTool;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Hmi.UI
{
    public partial class MatcheColoerUnitPanel : UserControl
    {
        public delegate void SelectedDelegate(object sender, EventArgs e);
        public event SelectedDelegate SelectedChangedEvent;

        private List<int> colors = new List<int>();

        public List<int> Colors
        {
            get { return colors; }
            set { colors = value; }
        }

        private bool isSelected = false;

        public MatcheColoerUnitPanel()
        {
            InitializeComponent();
            LanguageHelper.Ins.SetControlLaunguage(this);
        }

        public MatcheColoerUnitPanel(List<int> colors)
        {
            // The caller's list is kept by reference, so later changes to it show on the next
            // repaint.
            this.colors = colors;
            InitializeComponent();
            LanguageHelper.Ins.SetControlLaunguage(this);
        }

        private void MatcheColoerUnitPanel_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            for (int i = 0; i < Colors.Count; i++)
            {
                // Stripe widths use integer division: with width 130 and 3 colors, stripes start
                // at 0, 43 and 86, each 43 wide, leaving the last pixel unpainted. An empty list
                // draws nothing.
                g.FillRectangle(new SolidBrush(ConvertHelper.IntToColor(Colors[i])), new Rectangle(this.ClientRectangle.X + i * this.ClientRectangle.Width / Colors.Count,
                    this.ClientRectangle.Y, this.ClientRectangle.Width / Colors.Count, this.ClientRectangle.Height));
            }

            if (isSelected)
            {
                g.DrawRectangle(new Pen(Color.Blue, 2), new Rectangle(this.ClientRectangle.X,
                   this.ClientRectangle.Y, this.ClientRectangle.Width, this.ClientRectangle.Height));
            }
        }

        public void CancelSelected()
        {
            isSelected = false;
            this.Refresh();
        }

        public void SetSelected()
        {
            // Re-selecting an already selected panel neither repaints nor raises the event again.
            if (!isSelected)
            {
                isSelected = true;
                this.Refresh();

                if (SelectedChangedEvent != null)
                {
                    SelectedChangedEvent(this, new EventArgs());
                }
            }
        }

        private void MatcheColoerUnitPanel_Click(object sender, EventArgs e)
        {
            SetSelected();
        }
    }
}
