/*
 * Implements a drop-down list of evenly spaced numbers from MinValue up to, but below, MaxValue in
 * steps of ChangedVal, each owner-drawn centred with a translated suffix. Init must be called
 * after those properties are set to fill the list. Value reads and writes the selection scaled by
 * 1000, so a selected item of 0.5 reads as 500.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Hmi.BaseTool;
using System.Drawing.Drawing2D;

namespace Hmi.UI
{
    public class ComboBoxFrequency : ComboBox
    {
        public float Value
        {
            get => Convert.ToSingle(SelectedItem) * 1000f;
            set
            {
                // Divides by 1000 and selects the first item whose text begins with that string,
                // so 2500 looks for "2.5"; no match gives -1, which clears the selection.
                this.SelectedIndex = FindString((value / 1000f).ToString());
            }
        }
        [Category("行为")]
        [Description("最大值")]
        [Browsable(true)]
        public float MaxValue { get => maxValue; set => maxValue = value; }
        [Category("行为")]
        [Description("最小值")]
        [Browsable(true)]
        public float MinValue { get => minValue; set => minValue = value; }
        [Category("行为")]
        [Description("间隔值")]
        [Browsable(true)]
        public float ChangedVal { get => change; set => change = value; }
        private float maxValue = 10.1f;//最大值
        private float minValue = 0.1f;//最小值
        private float change = 0.1f;//变化
        private IContainer components = null;
        public ComboBoxFrequency() : base()
        {
            InitializeComponent();
            this.DrawMode = DrawMode.OwnerDrawVariable;
            this.DropDownStyle = ComboBoxStyle.DropDownList;
        }
        public ComboBoxFrequency(IContainer container) : this()
        {
            container.Add(this);
            InitializeComponent();
            this.DrawMode = DrawMode.OwnerDrawVariable;
            this.DropDownStyle = ComboBoxStyle.DropDownList;
        }
        public void Init()
        {
            Items.Clear();
            int bitNum = BitNum();
            // Each pass rounds i to the step's decimal places before adding it, and that rounded
            // value feeds the next increment, so float error does not build up; the defaults give
            // 0.1, 0.2, 0.3 and onward.
            for (float i = minValue; i < maxValue; i += change)
            {
                i = Convert.ToSingle(i.ToString("F" + bitNum.ToString()));
                Items.Add(i);
            }
            // Needs at least one item, so MinValue must be below MaxValue.
            this.SelectedIndex = 0;
        }
        /// <summary>
        /// Counts the step's decimal places by stripping trailing zeros from its text and counting
        /// the characters after '.', so 0.25 gives 2.
        /// </summary>
        private int BitNum()
        {
            string str = change.ToString();
            while (true)
            {
                int index = str.LastIndexOf('0');
                if (index == str.Length - 1)
                    str = str.Remove(index);
                else
                {
                    break;
                }
            }
            return str.Length - str.IndexOf('.') - 1;
        }
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            base.OnDrawItem(e);
            // Index -1 has no item to draw.
            if (e.Index == -1)
                return;
            Brush foreBrush = this.Enabled ? new SolidBrush(Color.Black) : new SolidBrush(Color.LightGray);
            Brush backBrush = SystemBrushes.Window;
            // Selected items are drawn in white on the highlight colour.
            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                foreBrush = new SolidBrush(Color.White);
                backBrush = SystemBrushes.Highlight;
            }
            e.Graphics.FillRectangle(backBrush, e.Bounds);
            string txt = Items[e.Index]?.ToString() + LanguageHelper.Ins.GetValueFromText(" 秒");
            StringFormat sf = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
            e.Graphics.DrawString(txt, this.Font, foreBrush, e.Bounds, sf);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
