/*
 * Edits the rotate and fade-out options of a GIF image and keeps them in four backing fields,
 * which GetImageFmt copies into a new ImageFormat. SetImageFmt pushes a saved format into the
 * controls and fields. Each control handler updates its field, raises its own public event and
 * then ValueChangedEvent, so a listener can subscribe to one specific event or to
 * ValueChangedEvent for any change. The rotation dial and the numeric box mirror each other, and
 * each handler acts only when the two differ, which stops them from updating each other forever.
 * Each checkbox also shows or hides the panel that holds its options.
 */
using Hmi.BaseTool;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Hmi.UI
{
    public partial class GifPictureVarySettingPanel : UserControl
    {
        private bool useFadeout = false; // 使用透明化处理
        /// <summary>
        /// The setters only store the value; they neither update the controls nor raise events, so
        /// setting a property in code leaves the panel's display unchanged.
        /// </summary>
        public bool UseFadeout
        {
            get
            {
                return useFadeout;
            }
            set
            {
                if (this.useFadeout == value) return;
                this.useFadeout = value;
            }
        }
        /// <summary>
        /// Stored as an int through ConvertHelper; the default of black matches the colour picker's
        /// designer colour.
        /// </summary>
        private int fadeoutColor = ConvertHelper.ColorToInt(Color.Black); // 透明化处理颜色
        public int FadeoutColor
        {
            get
            {
                return fadeoutColor;
            }
            set
            {
                if (this.fadeoutColor == value) return;
                this.fadeoutColor = value;
            }
        }
        private bool useRotate;
        public bool UseRotate
        {
            get
            {
                return useRotate;
            }
            set
            {
                if (this.useRotate == value) return;
                this.useRotate = value;
            }
        }

        /// <summary>
        /// The numeric box's designer value of 15 does not reach this field, which stays 0 until a
        /// control handler or SetImageFmt writes it.
        /// </summary>
        private int rotateAngle;
        public int RotateAngle
        {
            get
            {
                return rotateAngle;
            }
            set
            {
                if (this.rotateAngle == value) return;
                this.rotateAngle = value;
            }
        }
        /// <summary>
        /// Raised after every specific event below, so it fires once for each user change that a
        /// handler accepts.
        /// </summary>
        public event ValueChangedDelegate ValueChangedEvent;
        public delegate void ValueChangedDelegate(object sender, EventArgs e);
        public event ValueChangedDelegate Ckbx_UseFadeout_CheckedChangedEvent;
        public event ValueChangedDelegate Ckbx_UseRotate_CheckedChangedEvent;
        public event ValueChangedDelegate OnRotateToolPointerMoveEvent;
        public event ValueChangedDelegate NumericUpDown_ValueChanged;
        public event ValueChangedDelegate ComboBoxColorPicker1_SelectedColorChangedEvent;
        public GifPictureVarySettingPanel()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it needs the controls to already exist.
            LanguageHelper.Ins.SetControlLaunguage(this);
            this.Load += new EventHandler(Form_Load);
            // When the box loses focus with its text cleared, SetNudValue puts the current Value
            // back.
            this.numericUpDown.LostFocus += (sender, e) => { this.SetNudValue(numericUpDown); };
        }
        /// <summary>
        /// 窗体加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void Form_Load(object sender, EventArgs e)
        {
            if (this.ckbx_UseFadeout.Checked) this.panelFadeout.Show();
            else this.panelFadeout.Hide();
            if (this.ckbx_UseRotate.Checked) this.panelRotate.Show();
            else this.panelRotate.Hide();
        }

        /// <summary>
        /// 按钮图片
        /// </summary>
        /// <param name="image"></param>
        public void setBtnImage(Image image)
        {
            if (image != null)
            {
                // The image is rescaled to the button's size, and a null image leaves the button
                // unchanged.
                Bitmap img = new Bitmap(image, this.btnPickColor.Size);
                this.btnPickColor.Image = img;
            }
        }

        private void ckbx_UseFadeout_CheckedChanged(object sender, EventArgs e)
        {
            this.UseFadeout = this.ckbx_UseFadeout.Checked;
            if (this.Ckbx_UseFadeout_CheckedChangedEvent != null)
                this.Ckbx_UseFadeout_CheckedChangedEvent(sender, e);
            if (this.ValueChangedEvent != null)
                this.ValueChangedEvent(sender, e);

            // The dial is set before the numeric box, so numericUpDown_ValueChanged finds them
            // equal and raises no events of its own.
            this.rotatPt_RotatePecent.Value = this.RotateAngle;
            this.numericUpDown.Value = this.RotateAngle;

            if (this.ckbx_UseFadeout.Checked) this.panelFadeout.Show();
            else this.panelFadeout.Hide();
        }

        private void ckbx_UseRotate_CheckedChanged(object sender, EventArgs e)
        {
            this.UseRotate = this.ckbx_UseRotate.Checked;
            if (this.Ckbx_UseRotate_CheckedChangedEvent != null)
                this.Ckbx_UseRotate_CheckedChangedEvent(sender, e);
            if (this.ValueChangedEvent != null)
                this.ValueChangedEvent(sender, e);

            if (this.ckbx_UseRotate.Checked) this.panelRotate.Show();
            else this.panelRotate.Hide();
        }

        /// <summary>
        /// Example: the dial is dragged to 90 while the box shows 15; the box becomes 90 and its
        /// handler sees the dial already at 90, so only this handler's two events fire.
        /// </summary>
        public void OnRotateToolPointerMove(object sender, EventArgs e)
        {
            this.RotateAngle = this.rotatPt_RotatePecent.Value;
            if (numericUpDown.Value != this.rotatPt_RotatePecent.Value)
            {
                // NumericUpDown throws if the dial's value falls outside the designer range of 0
                // to 359.
                this.numericUpDown.Value = this.rotatPt_RotatePecent.Value;
                if (this.OnRotateToolPointerMoveEvent != null)
                    this.OnRotateToolPointerMoveEvent(sender, e);
                if (this.ValueChangedEvent != null)
                    this.ValueChangedEvent(sender, e);
            }
        }

        private void numericUpDown_ValueChanged(object sender, EventArgs e)
        {
            // The decimal is truncated to int; the box shows whole numbers, so nothing is lost.
            this.RotateAngle = (int)this.numericUpDown.Value;
            if (this.rotatPt_RotatePecent.Value != (int)this.numericUpDown.Value)
            {
                this.rotatPt_RotatePecent.Value = (int)this.numericUpDown.Value;
                if (this.NumericUpDown_ValueChanged != null)
                    this.NumericUpDown_ValueChanged(sender, e);
                if (this.ValueChangedEvent != null)
                    this.ValueChangedEvent(sender, e);
            }
        }

        private void comboBoxColorPicker1_SelectedColorChanged(object sender, EventArgs e)
        {
            this.FadeoutColor = ConvertHelper.ColorToInt(comboBoxColorPicker.Color);
            if (this.ComboBoxColorPicker1_SelectedColorChangedEvent != null)
                this.ComboBoxColorPicker1_SelectedColorChangedEvent(sender, e);
            if (this.ValueChangedEvent != null)
                this.ValueChangedEvent(sender, e);
        }

        public void SetImageFmt(Hmi.Project.Format.ImageFormat imgFmt)
        {
            // A null format leaves the panel unchanged.
            if (imgFmt == null) return;
            this.ckbx_UseFadeout.Checked = imgFmt.UseFadeout;
            this.ckbx_UseRotate.Checked = imgFmt.UseRotate;
            this.comboBoxColorPicker.Color = ConvertHelper.IntToColor(imgFmt.FadeoutColor);
            // An angle outside 0 to 359 makes NumericUpDown throw.
            this.numericUpDown.Value = imgFmt.RotateAngle;
            this.rotatPt_RotatePecent.Value = imgFmt.RotateAngle;
            // The fields are set explicitly because handlers fire only when a control's value
            // actually changes.
            this.UseFadeout = imgFmt.UseFadeout;
            this.UseRotate = imgFmt.UseRotate;
            this.fadeoutColor = imgFmt.FadeoutColor;
            this.RotateAngle = imgFmt.RotateAngle;

            if (this.UseFadeout) this.panelFadeout.Show();
            else this.panelFadeout.Hide();
            if (this.UseRotate) this.panelRotate.Show();
            else this.panelRotate.Hide();
        }

        public Hmi.Project.Format.ImageFormat GetImageFmt()
        {
            // A new object is built on each call, so later edits in the panel do not change one
            // already returned.
            Hmi.Project.Format.ImageFormat imgFmt = new Project.Format.ImageFormat();
            imgFmt.UseFadeout = this.UseFadeout;
            imgFmt.FadeoutColor = this.FadeoutColor;
            imgFmt.UseRotate = this.UseRotate;
            imgFmt.RotateAngle = this.RotateAngle;
            return imgFmt;
        }

        /// <summary>
        /// 打开颜色选择窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPickColor_MouseClick(object sender, MouseEventArgs e)
        {
            // The dialog gets this panel and blocks until it closes.
            Hmi.UI.Forms.PickColorFrm panel = new Forms.PickColorFrm(this);
            panel.FormBorderStyle = FormBorderStyle.None;
            panel.ShowDialog();
        }
        private void SetNudValue(NumericUpDown nud)
        {
            if (nud == null) return;
            // Only a cleared text is restored; any other text is left for NumericUpDown to
            // validate.
            if (nud.ActiveControl != null && nud.ActiveControl.Text == "") nud.ActiveControl.Text = nud.Value.ToString();
        }
    }
}
