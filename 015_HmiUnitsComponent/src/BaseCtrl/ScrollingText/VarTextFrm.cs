/*
 * A dialog that edits a scrolling-text variable-text item, whose entries are shown in lstTexts,
 * with a window number and an indirect address panel. The constructor builds the controls and sets
 * a 12-pixel font outside the designer. It then hooks Load and FormClosed and settles
 * BaseTextItem: it reuses the caller's item when that is a VarTextItem, and otherwise creates a
 * new one for the given index. Next it fills lstTexts through GetTextItem, which reads
 * BaseTextItem, so BaseTextItem must be assigned before any list filling. Finally it sets the
 * caption, overwrites the window-number box with winno and calls Init.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

using Hmi.Core;
using Hmi.Project;
using Hmi.Project.Var;
using Hmi.Project.Enums;
using Hmi.Units.Component.ScrollingText;

namespace Hmi.Units.Component.BaseCtrl.ScrollingText
{
    /// <summary>变量文本显示窗体</summary>
    public partial class VarTextFrm : Hmi.UI.Forms.HMIBaseForm
    {
        /// <summary>是否间接</summary>
        [System.ComponentModel.Browsable(false)]
        public bool IsIndirect { get { return true; } set { ;} }
        /// <summary>按钮文本</summary>
        [System.ComponentModel.Browsable(false)]
        public string BtnName { get { return null; } }
        /// <summary>数据类型</summary>
        [System.ComponentModel.Browsable(false)]
        public DigitalTypes DigitalType { get { return default(DigitalTypes); } }
        /// <summary>偏移变量信息</summary>
        [System.ComponentModel.Browsable(false)]
        public DataVarInfo OffsetVarInfo { get { return null; } }
        /// <summary>变量信息</summary>
        [System.ComponentModel.Browsable(false)]
        public DataVarInfo IndirectVarInfo { get { return null; } }
        /// <summary>逻辑</summary>
        [System.ComponentModel.Browsable(false)]
        public int Logic { get; set; }
        /// <summary>基本文本对象</summary>
        public ScrollingTextUnit.VarTextItem BaseTextItem { get; set; }

        public VarTextFrm(DataVarInfo varInfo, int type, int index, ScrollingTextUnit.BaseTextItem baseTextItem, string ctrlName = "", int winno = 1)
        {
            InitializeComponent();

            // The font change applies only when Application.ProductName has no "Designer"
            // substring. It keeps the current font name and switches to 12 pixels regular, with
            // the size measured in GraphicsUnit.Pixel rather than points.
            if (Application.ProductName.IndexOf("Designer") == -1)
	            this.Font = new Font(this.Font.Name, 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 0);

            // Only subscribing here; Load fires when the form is first shown, after this
            // constructor has finished.
            Load += VarTextFrm_Load;
            FormClosed += Frm_FormClosed;

            //加载选中的设置
            if (baseTextItem != null && baseTextItem is ScrollingTextUnit.VarTextItem)
            {
                // The preceding is-check guarantees that this as-cast yields a non-null
                // VarTextItem.
                BaseTextItem = baseTextItem as ScrollingTextUnit.VarTextItem;
                // This value is replaced when the constructor later writes winno into the same
                // box, so the box ends up showing winno.
                textBox_WinNo.Text = BaseTextItem.ReferWinNo.ToString();
                var result = GetTextItem();
                if (result != null)
                {
                    // The list is cleared first so that any entries added by the designer are not
                    // kept.
                    lstTexts.Items.Clear();
                    for (var i = 0; i < result.Length; i++)
                    {
                        lstTexts.Items.Add(result[i]);
                    }
                }
            }
            else //初始化文本区
            {
                // A fresh item is built from the caller's index; the second argument is passed
                // through as the constant 1.
                BaseTextItem = new ScrollingTextUnit.VarTextItem(index, 1);
                lstTexts.Items.Clear();
                // GetTextItem is called again for each loop check and each add, rebuilding the
                // array from BaseTextItem.Items each time. The list therefore gets the same
                // entries as in the branch above.
                for (var i = 0; i < GetTextItem().Length; i++)
                {
                    lstTexts.Items.Add(GetTextItem()[i]);
                }
            }
            // dvIndirect is made visible on both paths, whatever its designer setting.
            dvIndirect.Visible = true;

            // The caption comes from ctrlName, so the default "" leaves the title bar empty.
            this.Text = ctrlName;
            // winno defaults to 1 and is formatted with the invariant culture, for example 12
            // gives "12".
            textBox_WinNo.Text = winno.ToString(CultureInfo.InvariantCulture);
            // Init runs last, after BaseTextItem, the list, the caption and the window number are
            // all in place.
            Init();
        }

        private void Init(){}

        /// <summary>各可变字符串的文本（第一个状态）</summary>
        private string[] GetTextItem()
        {
            // The method takes the first manual text of each item in order. For example, items
            // whose first texts are "Run" and "Stop" give ["Run","Stop"]. ToArray forces the lazy
            // Select to run, so a null BaseTextItem or an item with an empty ManualTxts throws
            // here.
            return BaseTextItem.Items.Select(t => t.Txt.ManualTxts[0]).ToArray();
        }

        private void Frm_FormClosed(object sender, FormClosedEventArgs e){}

        private void BtnAdd_Click(object sender, EventArgs e){}

        private void BtnDel_Click(object sender, EventArgs e){}

        private void BtnUp_Click(object sender, EventArgs e){}

        private void BtnDown_Click(object sender, EventArgs e){}

        private void BindingControlEvent(){}

        private void VarTextFrm_Load(object sender, EventArgs e){}

        protected override void OnOk(){}

        private DigitalTypes GetDigitalType()
        {
            return default(DigitalTypes);
        }

        private void dvIndirect_DataTypeChanged(object sender, EventArgs e){}

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        #region 窗口设计器生成的代码

        /// <summary>设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。</summary> 
        private void InitializeComponent()
        {
            this.imgPlatform = new System.Windows.Forms.Panel();
            this.lstTexts = new System.Windows.Forms.ListBox();
            this.textBox_WinNo = new System.Windows.Forms.TextBox();
            this.dvIndirect = new Hmi.UI.GeneralAddrPanel();
            this.SuspendLayout();
            this.imgPlatform.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imgPlatform.Controls.AddRange(new System.Windows.Forms.Control[] { this.dvIndirect, this.textBox_WinNo, this.lstTexts });
            this.dvIndirect.Location = new System.Drawing.Point(10, 10);
            this.dvIndirect.Size = new System.Drawing.Size(447, 80);
            this.textBox_WinNo.Location = new System.Drawing.Point(10, 100);
            this.lstTexts.Location = new System.Drawing.Point(10, 130);
            this.lstTexts.Size = new System.Drawing.Size(447, 150);
            this.ClientSize = new System.Drawing.Size(470, 340);
            //
            // VarTextFrm
            //
            this.Controls.Add(this.imgPlatform);
            this.Controls.SetChildIndex(this.imgPlatform, 0);

            this.Name = "VarTextFrm";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
