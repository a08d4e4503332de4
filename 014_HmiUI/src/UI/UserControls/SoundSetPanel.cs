/*
 * Lets the user choose a sound resource for a setting and returns it as a ResIdRef. InitSoundPanel
 * loads the current resource and its original file path. The checkbox enables the button, and the
 * button opens SoundResourceForm to pick a new file. OnOk then turns the final checkbox and path
 * state into the result. OnOk reads soundRes, so InitSoundPanel must run first.
 */
using Hmi.Project.Units.Resource;

namespace Hmi.UI.UI.UserControls
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using Hmi.Project.Control;
    using Forms.General.ResourceForm;

    public partial class SoundSetPanel : UserControl
    {
        private ResIdRef soundRes;
        private string soundPath ;
        /// <summary>
        /// Set to true when the file name, measured in the button's font, is wider than the button.
        /// </summary>
        private bool isShowTips = false;

        public SoundSetPanel()
        {
            InitializeComponent();
            this.chkSoundUsed.CheckedChanged += new EventHandler(this.ChkSoundUsed_CheckedChanged);
            this.btnSound.Click += new EventHandler(this.BtnSound_Click);
            this.btnSound.MouseMove += new MouseEventHandler(this.BtnSound_MouseMove);

        }
        //初始化
        public void InitSoundPanel(ResIdRef soundRes)
        {
            this.soundRes = soundRes;
            this.soundPath = ProjectControl.Instance.ProjectResourceControl.GetResOriPath(soundRes);
            // Setting Checked to true raises CheckedChanged, which enables the button; an empty
            // resource leaves the box unchecked and the button disabled, as the designer set it.
            this.chkSoundUsed.Checked = !soundRes.IsEmpty;

            if (!string.IsNullOrEmpty(soundPath))
            {
                this.btnSound.Text = Path.GetFileName(soundPath);

                using (Graphics g = this.CreateGraphics())
                {
                    SizeF size = g.MeasureString(btnSound.Text, btnSound.Font);
                    isShowTips = size.Width > btnSound.Width;
                }

            }
        }

        public ResIdRef OnOk()
        {
            // The resource is cleared only when there is something to clear; otherwise soundRes is
            // returned unchanged.
            if ((!chkSoundUsed.Checked || string.IsNullOrEmpty(soundPath) )&& !soundRes.IsEmpty)//未勾选 或者路径为空,运行条件为真
            {
                soundRes.Clear();//清空
            }
            else if (chkSoundUsed.Checked && !string.IsNullOrEmpty(soundPath))
            {
                // The sound is re-added only when IsModify reports the path differs from the
                // current resource, and the returned reference replaces the field.
                if (ProjectControl.Instance.ProjectResourceControl.IsModify(soundPath, soundRes))
                {
                    soundRes = ProjectControl.Instance.ProjectResourceControl.AddSoundRes(soundPath);
                }
            }
            return soundRes;
        }

        private void ChkSoundUsed_CheckedChanged(object sender, EventArgs e)
        {
            this.btnSound.Enabled = this.chkSoundUsed.Checked;
        }

        private void BtnSound_Click(object seneder, EventArgs e)
        {
            SoundResourceForm soundResourceForm = new SoundResourceForm(soundPath);

            // If the dialog is cancelled, the path and button text stay as they were.
            if (soundResourceForm.ShowDialog() == DialogResult.OK)
            {
                this.soundPath = soundResourceForm.SoundPath;
                this.btnSound.Text = Path.GetFileName(soundPath);
                //显示完整路径
                if (!string.IsNullOrEmpty(btnSound.Text))
                {
                    using (Graphics g = this.CreateGraphics())
                    {
                        SizeF size = g.MeasureString(btnSound.Text, btnSound.Font);
                        isShowTips = size.Width > btnSound.Width;
                    }
                }
            }
        }

        /// <summary>
        /// Paints the button text in a boxed label at the cursor straight onto the button surface
        /// on every move inside it, whatever isShowTips holds.
        /// </summary>
        private void BtnSound_MouseMove(object sender, MouseEventArgs e)
        {
            if (btnSound.ClientRectangle.Contains(e.Location))
            {
                using (Graphics g = btnSound.CreateGraphics())
                {
                    Brush forebrush = new SolidBrush(Color.White);
                    Brush backbrush = new SolidBrush(Color.Gray);

                    Pen backPen = new Pen(Color.FromArgb(197, 197, 197));
                    SizeF size = g.MeasureString(btnSound.Text, btnSound.Font);

                    // Pads the text by 3 px on the sides and 2 px above and below: text of 60x17
                    // at (10,5) gives a box at (7,3) of 66x21.
                    RectangleF rect = new RectangleF(e.Location.X - 3, e.Location.Y - 2, size.Width + 6, size.Height + 4);//矩形

                    g.FillRectangle(forebrush, rect);
                    g.DrawRectangle(backPen, rect.Location.X, rect.Location.Y, rect.Width, rect.Height);
                    g.DrawString(btnSound.Text, btnSound.Font, backbrush, e.Location);
                }
            }
        }
    }
}
