/*
 * A serializable pie chart shape that keeps all its editable settings in one PieChartUnit, exposed
 * through Property and GetDisplayPropertyUnit. Both Draw overloads let HmiRenderHelper render the
 * control before the base drawing runs. The property dialog works on a deep clone, so cancelling
 * leaves the live unit unchanged. The remaining members keep read variables in step with user
 * labels, derive the minimum size from the data format text, report and replace the control's
 * single text style, and rewrite variable addresses when the shape is copied.
 */
using Hmi.UI;
using Hmi.OBVITEC.Core.Comm;
using Hmi.OBVITEC.Core.Shape;
using Hmi.OBVITEC.Core.Tool;
using Hmi.Units.ControlStyle;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Hmi.Project.Units.Comm;
using Hmi.Project.Var;
using Hmi.Project.Control;
using Hmi.Project.Units.Style;
using System.Windows.Forms;

namespace Hmi.Units.Component.PieChart
{

    /// <summary>
    /// The static Config is shared by every instance; when it is set, it supplies the size used for
    /// an empty requested size.
    /// </summary>
    [Serializable]
    [ControlDefConfig("PieChartControl", typeof(PieChartControl), typeof(UnitDefCtrlConfig))]
    public class PieChartControl : BaseSelectedControl, IVerifyControlProperty
    {
        /// <summary>
        /// For each non-empty read variable bound to a user label, copies the label's DataType,
        /// DataFmt, LHBytes and OriDataType onto the variable wherever they differ; a label that is
        /// not found, or has no DataVar, leaves the variable as it is.
        /// </summary>
        public void VerifyControlProperty(Graphics g)
        {
            if (uintConfig.ReadVar != null)
            {
                foreach (var item in uintConfig.ReadVar)
                {
                    if (item.IsEmpty == false)
                    {
                        if (item.VarInfo.UsedLabelType == Project.Var.LabelUsedType.UsedUserLabel)
                        {
                            DataVarLabel label = ProjectControl.Instance.ProjectPortVarControl.GetUserLabelByName(item.VarInfo.UsedLabelName);
                            if (label != null && label.DataVar != null)
                            {
                                if (item.VarInfo.DataType != label.DataVar.DataType)
                                {
                                    item.VarInfo.DataType = label.DataVar.DataType;
                                }
                                if (item.VarInfo.DataFmt != label.DataVar.DataFmt)
                                {
                                    item.VarInfo.DataFmt = label.DataVar.DataFmt;
                                }

                                if (item.VarInfo.LHBytes != label.DataVar.LHBytes)
                                {
                                    item.VarInfo.LHBytes = label.DataVar.LHBytes;
                                }

                                if (item.VarInfo.OriDataType != label.DataVar.OriDataType)
                                {
                                    item.VarInfo.OriDataType = label.DataVar.OriDataType;
                                }

                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The setter casts with as, so assigning anything other than a PieChartUnit leaves
        /// uintConfig null.
        /// </summary>
        public override BaseProperty Property { get => uintConfig; set => uintConfig = value as PieChartUnit; }
        PieChartUnit uintConfig = new PieChartUnit();
        public static UnitDefCtrlConfig Config;
        public PieChartControl() : base() { }
        /// <summary>
        /// Base gets the size first; only when Config is set and the size is empty is Size replaced
        /// by Config.Size, and the unit then copies the final Size, e.g. 160 by 160 from
        /// PieChartCmd gives Width 160 and Height 160.
        /// </summary>
        public PieChartControl(Size size) : base(size)
        {
            if (Config != null)
            {
                if (size.IsEmpty)
                {
                    Size = Config.Size;
                }
            }
            uintConfig.Width = Size.Width;
            uintConfig.Height = Size.Height;
        }

        public override BaseDisplayUnit GetDisplayPropertyUnit()
        {
            return uintConfig;
        }

        public override BaseDefCtrlConfig GetConfig()
        {
            return Config;
        }
        public override void Draw(Graphics g)
        {
            HmiRenderHelper.Render(g, this);


            base.Draw(g);
        }
        public override void Draw(IntPtr hdc)
        {
            HmiRenderHelper.Render(hdc, this);

            base.Draw(hdc);
        }
        /// <summary>
        /// The form edits a clone and also gets DoUpdateProperty as a delegate; on OK the form's
        /// PieChart unit is applied with 0 and the base dialog logic runs, while any other result
        /// returns false without calling base.
        /// </summary>
        protected override bool ShowPropertyDialog(bool isOnCreat = false)
        {
            var newPieChartUnit = uintConfig.DeepClone<PieChartUnit>();
            UpdatePropertyDel updatePropertyDel = new UpdatePropertyDel(DoUpdateProperty);
            using (PieChartForm pieChartForm = new PieChartForm(newPieChartUnit, updatePropertyDel, isOnCreat))
            {
                var result = pieChartForm.ShowDialog();
                if (result == DialogResult.OK)
                {
                    DoUpdateProperty(pieChartForm.PieChart, 0);
                }
                else
                {
                    newPieChartUnit = null;
                    return false;
                }
            }
            return base.ShowPropertyDialog(isOnCreat);
        }
        protected override void OnSizeChanged(Size size)
        {
            base.OnSizeChanged(size);
        }
        /// <summary>
        /// A temporary Control provides a Graphics for measuring text; Mod 0 uses a fixed 10 by 10,
        /// Mod 1 measures a decimal sample, and every other Mod measures "100%". The font size is
        /// truncated to an int, so 10.5 is measured as 10.
        /// </summary>
        public override void CacuMinSize(Rectangle rectangle)
        {
            Control ctl = new Control();
            Graphics g = ctl.CreateGraphics();

            Size textSize;
            if (this.uintConfig.DataFormat.Mod == 0)
            {
                textSize = new Size(10, 10);
            }
            else if (this.uintConfig.DataFormat.Mod == 1)
            {
                // The sample is "32." followed by Bct + Act zeros, e.g. Bct 1 and Act 2 give
                // "32.000".
                string percent = $"32." + "".PadRight(this.uintConfig.DataFormat.Bct + this.uintConfig.DataFormat.Act, '0');
                float fontSize = this.uintConfig.DataFormat.TextStyle.Fonts.Size;
                int fontSize2 = (int)fontSize;
                textSize = PartHelper.GetTextSize(g, percent, this.uintConfig.DataFormat.TextStyle.Fonts.Name, fontSize2);

                // Room is reserved for two text widths and three text heights, so a measured 30 by
                // 12 becomes a minimum of 60 by 36.
                textSize = new Size(textSize.Width * 2, textSize.Height * 3);
            }
            else
            {
                string percent = $"100%";
                float fontSize = this.uintConfig.DataFormat.TextStyle.Fonts.Size;
                int fontSize2 = (int)fontSize;
                textSize = PartHelper.GetTextSize(g, percent, this.uintConfig.DataFormat.TextStyle.Fonts.Name, fontSize2);
                textSize = new Size(textSize.Width * 2, textSize.Height * 3);
            }
            this.uintConfig.MinSize = textSize;
            // The Graphics is disposed before the Control that created it.
            g.Dispose();
            ctl.Dispose();
        }
        public override void OnFontManager(Dictionary<string, string> fonts)
        {
            // These are the characters the control's numeric and percent text may contain; they
            // are passed to FontHelper.FontManager together with the control's text style.
            string control_content_percent = $"0123456789abcdefABCDEF*.+=% ";
            FontHelper.FontManager(fonts, control_content_percent, this.uintConfig.DataFormat.TextStyle);
        }
        public override List<StringStyle> GetStringStyle()
        {
            // Exactly one style is reported, which matches SetStringStyle reading only styles[0].
            return new List<StringStyle>() { this.uintConfig.DataFormat.TextStyle };
        }
        /// <summary>
        /// After the base copy, the way read variable addresses are carried over depends on label
        /// use: user labels are checked first, then system labels, and plain variables go through
        /// CopyDataVar with the given offset and segment.
        /// </summary>
        public override void OnCopyed(BaseShape newshape, int offsetNumber = 0, int segmentNumber = 0, int winno = -1, bool blockRename = false)
        {
            base.OnCopyed(newshape, offsetNumber, segmentNumber, winno, blockRename);
            if (uintConfig.ReadVar.Any(t => t.VarInfo?.UsedLabelType == Project.Var.LabelUsedType.UsedUserLabel))
            {
                // Only the first read variable's label is looked up, even when the user label
                // belongs to a later entry; a null VarInfo gives a null label.
                var label = this.uintConfig.ReadVar[0].VarInfo == null ? null : ProjectControl.Instance.ProjectPortVarControl.GetUserLabelByName(
                             this.uintConfig.ReadVar[0].VarInfo.UsedLabelName);
                // With a null label the lifted comparison is false, so the else branch runs; when
                // Addr2 is 0 or more, every variable keeps its address by copying Addr into
                // RawAddr.
                if (label?.DataVar.Addr2 >= 0)
                {


                    for (int i = 0; i < this.uintConfig.ReadVar.Length; i++)
                    {
                        if (this.uintConfig.ReadVar[i].VarInfo != null)
                        {
                            this.uintConfig.ReadVar[i].VarInfo.RawAddr = this.uintConfig.ReadVar[i].VarInfo.Addr;
                        }

                    }


                }
                else
                {
                    // A segment number of 0 keeps the current addresses; any other value lets
                    // CopyDataVar shift them, with the extra true argument used only on this user
                    // label path.
                    if (segmentNumber == 0)
                    {
                        for (int i = 0; i < this.uintConfig.ReadVar.Length; i++)
                        {
                            if (this.uintConfig.ReadVar[i].VarInfo != null)
                            {
                                this.uintConfig.ReadVar[i].VarInfo.RawAddr = this.uintConfig.ReadVar[i].VarInfo.Addr;
                            }

                        }
                    }
                    else
                    {
                        ProjectControl.Instance.ProjectPortVarControl.CopyDataVar(uintConfig.ReadVar.ToList(), offsetNumber, segmentNumber, true);
                    }


                }
            }
            else if (this.uintConfig.ReadVar.Any(t => t.VarInfo?.UsedLabelType == Project.Var.LabelUsedType.UsedSystemLabel))
            {
                // System label variables always keep their address, whatever the offset or
                // segment.
                for (int i = 0; i < this.uintConfig.ReadVar.Length; i++)
                {
                    if (this.uintConfig.ReadVar[i].VarInfo != null)
                    {
                        this.uintConfig.ReadVar[i].VarInfo.RawAddr = this.uintConfig.ReadVar[i].VarInfo.Addr;
                    }

                }
            }
            else
            {
                // The path with neither user nor system labels.
                ProjectControl.Instance.ProjectPortVarControl.CopyDataVar(uintConfig.ReadVar.ToList(), offsetNumber, segmentNumber);
            }

        }
        /// <summary>
        /// A null or empty list is ignored without calling base; otherwise the first style becomes
        /// the data format's text style.
        /// </summary>
        public override void SetStringStyle(List<StringStyle> styles)
        {
            if (styles == null || styles.Count == 0)
            {
                return;
            }

            this.uintConfig.DataFormat.TextStyle = styles[0];
            base.SetStringStyle(styles);
        }
    }
}
