/*
 * Draws a pie chart preview in a PictureBox. Each channel gets one sector, sized in proportion to
 * its position (1, 2, 3 …) rather than to any channel value, within the arc from StartAngle to
 * EndAngle. OnPaint works out a square outer rectangle and a centred inner one. It then calls
 * DrawOuterPie for every sector and DrawInnerPie once, which covers the centre, and finally
 * DrawCharacter for every label. The sector and label loops both carry a running angle that each
 * call advances. The properties only set fields; nothing here repaints the control when they
 * change.
 */
using System.Drawing;
using System.Windows.Forms;
using Hmi.Project.Units.Data;
using Hmi.Project.Units.Style;
using Hmi.BaseTool;
using Hmi.Project.Units;
using Hmi.Project.Format;
using System.Collections.Generic;
using System;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Text.RegularExpressions;
using System.Text;

namespace Hmi.UI
{
    public class PictureBoxPieChartFadeout : PictureBox
    {
        public string Format
        {
            get { return format; }
            set { format = value; }
        } 
        public int Dir
        {
            get { return dir; }
            set { dir = value; }
        }
        public int StartAngle
        {
            get { return startAngle; }
            set { startAngle = value; }
        }
        public int EndAngle
        {
            get { return endAngle; }
            set { endAngle = value; }
        }
        public int Alpha
        {
            get { return alpha; }
            set { alpha = value; }
        }
        public int RadPer
        {
            get { return radPer; }
            set { radPer = value; }
        }
        public int InnerColor
        {
            get { return innerColor; }
            set { innerColor = value; ; }
        }
        public int CBorderColor
        {
            get { return cBorderColor; }
            set { cBorderColor = value; }
        }
        public List<Channel> Channels
        {
            get { return channels; }
        }
        public int BorderColor
        {
            get 
            {
                return borderColor;
            }
            set { borderColor = value; }
        }
        public DateFormat DataFor
        {
            get { return dataFor; }
            set { dataFor = value; }
        }

        string format = string.Empty;
        int dir = 0;
        int startAngle = 0;
        int endAngle = 0;
        /// <summary>
        /// Alpha is applied to every sector, border, inner fill and label colour.
        /// </summary>
        int alpha = 255;
        int radPer = 0;
        /// <summary>
        /// Colours are stored as ints and turned back into Color through ConvertHelper.IntToColor
        /// when drawing.
        /// </summary>
        int innerColor = ConvertHelper.ColorToInt(Color.White);
        int cBorderColor = ConvertHelper.ColorToInt(Color.White);      
        List<Channel> channels = new List<Channel>();
        int borderColor = ConvertHelper.ColorToInt(Color.White);
        DateFormat dataFor = new DateFormat();
        public PictureBoxPieChartFadeout()
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // The background is cleared to white on every paint, so earlier frames do not show
            // through.
            e.Graphics.Clear(Color.White);
            double rectWidth = this.Width * 0.8;
            double rectHeight = this.Height * 0.8;
            // The chart is a square whose side is 80% of the smaller dimension. Example: 200×100
            // gives an 80×80 square.
            if (rectWidth > rectHeight)
            {
                rectWidth = rectHeight;
            }
            else
            {
                rectHeight = rectWidth;
            }

            // The offset is 10% of the square's side on both axes. For 200×100 the outer square is
            // at (8, 8) with side 80.
            Rectangle rectangleOuter = new Rectangle((int)(0 + 0.1 * rectWidth), (int)(0 + 0.1 * rectHeight), (int)rectWidth, (int)rectHeight);
            // The inner rectangle is centred in the outer one with a side of RadPer percent of it.
            // Example: outer at (8, 8) side 80 with RadPer 50 gives an inner square at (28, 28)
            // with side 40.
            Rectangle rectangleInner = new Rectangle((int)(rectangleOuter.X + rectangleOuter.Width * 0.5 - rectangleOuter.Width * RadPer * 0.01 * 0.5),
                (int)(rectangleOuter.Y + rectangleOuter.Height * 0.5 - rectangleOuter.Height * RadPer * 0.01 * 0.5),
                (int)(rectangleOuter.Width * RadPer * 0.01), (int)(rectangleOuter.Height * RadPer * 0.01));

            // sum = 1 + 2 + … + n is the total weight. With 3 channels sum = 6, so the sectors
            // take 1/6, 2/6 and 3/6 of the arc.
            int sum = 0;
            for (int i = 0; i < Channels.Count; i++)
            {
                sum += i + 1;
            }

            Font font = new Font(DataFor.TextStyle.Fonts.Name, DataFor.TextStyle.Fonts.Size, DataFor.TextStyle.Style);

            if (Dir == 0) 
            {
                // The arc length from StartAngle to EndAngle, wrapping through 360. Example: 0 to
                // 270 gives 270, and 300 to 60 gives 360 − 240 = 120. Equal angles give 360, a
                // full circle.
                int sumAngle = StartAngle < EndAngle ? Math.Abs(StartAngle - EndAngle) : 360 - Math.Abs(StartAngle - EndAngle);
                // GDI+ measures angles clockwise from 3 o'clock. Subtracting 90 makes StartAngle
                // count clockwise from 12 o'clock.
                float startAngle = StartAngle - 90;
                for (int i = 0; i < Channels.Count; i++)
                {
                    // Each call returns the end angle of its sector, which becomes the start of
                    // the next one.
                    startAngle = DrawOuterPie(e, rectangleOuter, sum, sumAngle, startAngle, i);
                } 
                // The inner shape is drawn after the sectors so it covers their centre, and before
                // the labels so the text stays on top.
                DrawInnerPie(e, rectangleInner, sumAngle, StartAngle - 90);

                // The running angle is reset so the labels follow the same sector boundaries as
                // the fills.
                startAngle = StartAngle - 90;
                for (int i = 0; i < Channels.Count; i++)
                {
                    DrawCharacter(e, ref rectangleOuter, ref rectangleInner, sum, sumAngle, ref startAngle, font, i);
                }
            }
            else
            {
                int sumAngle = StartAngle < EndAngle ? Math.Abs(StartAngle - EndAngle) : 360 - Math.Abs(StartAngle - EndAngle);
                // 270 − EndAngle is EndAngle mirrored about the vertical axis. The arc becomes the
                // mirror image of the Dir 0 arc. Channels are walked from the last one, so channel
                // 0 still ends up at StartAngle's mirrored position.
                float endAngle = 270 - EndAngle;
                for (int i = Channels.Count - 1; i >= 0; i--)
                {
                    endAngle = DrawOuterPie(e, rectangleOuter, sum, sumAngle, endAngle, i);
                }
                DrawInnerPie(e, rectangleInner, sumAngle, 270 - EndAngle);

                endAngle = 270 - EndAngle;
                for (int i = Channels.Count - 1; i >= 0; i--)
                {
                    DrawCharacter(e, ref rectangleOuter, ref rectangleInner, sum, sumAngle, ref endAngle, font, i);
                }
            }
        }

        /// <summary>
        /// 绘制外扇形。
        /// </summary>
        /// <param name="e"></param>
        /// <param name="rectangleOuter"></param>
        /// <param name="sum"></param>
        /// <param name="sumAngle"></param>
        /// <param name="startAngle"></param>
        /// <param name="i"></param>
        /// <returns></returns>
        private float DrawOuterPie(PaintEventArgs e, Rectangle rectangleOuter, int sum, int sumAngle, float startAngle, int i)
        {
            // Sector i sweeps (i + 1) / sum of the arc. Example: 3 channels over 270° give 45°,
            // 90° and 135°. With no channels this method is never called.
            double sweepAngle = (i + 1) * 1.0 / sum * sumAngle;
            try
            {
                e.Graphics.FillPie(new SolidBrush(Color.FromArgb(Alpha, ConvertHelper.IntToColor(Channels[i].BackColor))),
                    rectangleOuter, startAngle, (float)sweepAngle);
                e.Graphics.DrawPie(new Pen(Color.FromArgb(Alpha, ConvertHelper.IntToColor(BorderColor)), 1),
                    rectangleOuter, startAngle, (float)sweepAngle);
                startAngle += (float)sweepAngle;
            }
            catch (Exception ex)
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendFormat("{0}\r\n i[{1}], Rect[{2}, {3}, {4}, {5}], StartAngle[{6}], SweepAngle[{7}]",
                    ex.ToString(), i, rectangleOuter.X, rectangleOuter.Y, rectangleOuter.Width, rectangleOuter.Height, startAngle, sweepAngle);
                LoggingService.Error(sb.ToString());
            }
            return startAngle;
        }

        /// <summary>
        /// 绘制中心扇形。
        /// </summary>
        /// <param name="e"></param>
        /// <param name="rectangleInner"></param>
        /// <param name="sumAngle"></param>
        /// <param name="startAngle"></param>
        private void DrawInnerPie(PaintEventArgs e, Rectangle rectangleInner, int sumAngle, int startAngle)
        {
            // The centre is filled white first, so it is cleared even when the method returns
            // early, for example with no channels or RadPer 0.
            e.Graphics.FillEllipse(new SolidBrush(Color.White), rectangleInner);
            if (Channels.Count == 0 || rectangleInner.Width == 0 || rectangleInner.Height == 0)
            {
                return;
            }
            //3.绘制中心圆角扇形
            if (sumAngle == 360)
            {
                e.Graphics.FillEllipse(new SolidBrush(Color.FromArgb(Alpha, ConvertHelper.IntToColor(InnerColor))), rectangleInner);
                e.Graphics.DrawEllipse(new Pen(Color.FromArgb(Alpha, ConvertHelper.IntToColor(CBorderColor)), 1), rectangleInner);
            }
            else
            {
                e.Graphics.FillPie(new SolidBrush(Color.FromArgb(Alpha, ConvertHelper.IntToColor(InnerColor))), rectangleInner, startAngle, sumAngle);
                e.Graphics.DrawPie(new Pen(Color.FromArgb(Alpha, ConvertHelper.IntToColor(CBorderColor)), 1), rectangleInner, startAngle, sumAngle);
            }
        }
        /// <summary>
        /// 绘制各个扇形中的文本。
        /// </summary>
        /// <param name="e"></param>
        /// <param name="rectangleOuter"></param>
        /// <param name="sum"></param>
        /// <param name="sumAngle"></param>
        /// <param name="startAngle"></param>
        /// <param name="font"></param>
        /// <param name="i"></param>
        private void DrawCharacter(PaintEventArgs e, ref Rectangle rectangleOuter, ref Rectangle rectangleInner,  int sum, int sumAngle, ref float startAngle, Font font, int i)
        {
            // This uses the same sweep formula as DrawOuterPie, so each label lines up with its
            // sector.
            double sweepAngle = (i + 1) * 1.0 / sum * sumAngle;
            Brush brush = new SolidBrush(Color.FromArgb(Alpha, ConvertHelper.IntToColor(Channels[i].FontColor)));
            // The label radius lies halfway between the inner and outer radii. Example: outer
            // width 80 and inner width 40 give (40 − 20) / 2 + 20 = 30.
            double halfDistance = ((rectangleOuter.Width * 0.5 - rectangleInner.Width * 0.5) * 0.5 + rectangleInner.Width * 0.5);
            double halfAngle = startAngle + sweepAngle / 2;
            // Cosine and sine of the mid-angle give the offset from the centre. Screen y grows
            // downward, which matches GDI+'s clockwise angles.
            double halfX = halfDistance * Math.Cos(halfAngle / 180 * Math.PI);
            double halfY = halfDistance * Math.Sin(halfAngle / 180 * Math.PI);

            // Mod 1 labels each sector with its value i + 1 in the chosen Format. Mod 2 labels it
            // with its percentage share. Any other Mod draws no text.
            if (DataFor.Mod == 1)
            {
                double realData = i + 1;
                string dataText = string.Empty;
                int Act = DataFor.Act;
                int Bct = DataFor.Bct;
                switch (Format)
                {
                    case "BCD":
                        // BCD shows the value in hex digits. Any digit A–F means the value is not
                        // valid BCD, so the text becomes Act asterisks. Example: value 10 gives
                        // "A", which becomes "**" when Act is 2.
                        dataText = ((ulong)realData).ToString("X");
                        if (Regex.IsMatch(dataText, "([A-F])"))
                        {
                            dataText = new string('*', Act);
                        }
                        break;
                    case "Hex":
                        dataText = ((ulong)realData).ToString("x"); 
                        break;
                    case "Signed":
                    case "Unsigned":
                        // Signed and Unsigned divide by 10^Bct. Example: value 3 with Bct 1 shows
                        // 0.3.
                        dataText = MathHelper.ToDoubleString(realData / Math.Pow(10, Bct), Bct);
                        break;
                    case "Float":
                        double roundedNumber = Math.Round(realData, Bct);
                        dataText = roundedNumber.ToString("F" + DataFor.Bct);
                        break;
                    // Any other Format leaves the text empty, so nothing visible is drawn for that
                    // sector.
                    default:
                        break;
                }
                int rectHeight = HmiRenderHelper.GetHeight(e.Graphics, DataFor.TextStyle.Fonts.Name, (int)DataFor.TextStyle.Fonts.Size);
                // The width used for centring is measured from i + 1 formatted with Bct decimals,
                // not from dataText.
                int rectWidth = HmiRenderHelper.GetWidth(e.Graphics, Convert.ToString((i + 1).ToString("F" + DataFor.Bct.ToString())), DataFor.TextStyle.Fonts.Name, DataFor.TextStyle.Fonts.Size);
                // The measured text box is centred on the label point.
                int y = (int)(rectangleOuter.Y + rectangleOuter.Height * 0.5 + halfY - rectHeight * 0.5);
                int x = (int)(rectangleOuter.X + rectangleOuter.Width * 0.5 + halfX - rectWidth * 0.5);
                e.Graphics.DrawString(dataText, font, brush, x, y);
            }
            else if (DataFor.Mod == 2)
            {
                // The share is (i + 1) / sum. Example: with 3 channels, channel 2 gives 3 / 6 =
                // 50%, shown with no decimals.
                double percent = (i + 1) * 1.0 / sum * 100;
                int rectHeight = HmiRenderHelper.GetHeight(e.Graphics, DataFor.TextStyle.Fonts.Name, (int)DataFor.TextStyle.Fonts.Size);
                int rectWidth = HmiRenderHelper.GetWidth(e.Graphics, percent.ToString("F" + 0) + "%", DataFor.TextStyle.Fonts.Name, DataFor.TextStyle.Fonts.Size);
                int y = (int)(rectangleOuter.Y + rectangleOuter.Height * 0.5 + halfY - rectHeight * 0.5);
                int x = (int)(rectangleOuter.X + rectangleOuter.Width * 0.5 + halfX - rectWidth * 0.5);
                e.Graphics.DrawString(percent.ToString("F" + 0) + "%", font, brush, x, y);
            }
            // The angle is passed by ref, so the caller's loop continues from the end of this
            // sector.
            startAngle += (float)sweepAngle;
        }
    }
}
