using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

using Hmi.Core;
using Hmi.Core.Resources;
using Hmi.Project;
using Hmi.Project.Var;
using Hmi.Project.Enums;
using Hmi.Project.Extensions;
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

        /// <summary>
        /// Without ctrlName the title is empty, and without winno the window number box shows 1.
        /// </summary>
        public VarTextFrm(DataVarInfo varInfo, int type, int index, ScrollingTextUnit.BaseTextItem baseTextItem, string ctrlName = "", int winno = 1)
        {
            InitializeComponent();

            // Same rule as the function key dialog: only a product number without "Designer"
            // switches to the 12-pixel widget font.
            if (GS.UI.ProductNo.IndexOf("Designer") == -1)
	            this.Font = new Font(ScreenResource.WidgetFontName, 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));

            Load += VarTextFrm_Load;
            // FormClosed is raised for OK and Cancel alike, so its handler runs whichever way the
            // dialog ends.
            FormClosed += Frm_FormClosed;

            //加载选中的设置
            if (baseTextItem != null && baseTextItem is ScrollingTextUnit.VarTextItem)
            {
                BaseTextItem = baseTextItem as ScrollingTextUnit.VarTextItem;
                textBox_WinNo.Text = BaseTextItem.ReferWinNo.ToString();
                var result = GetTextItem();
                // A null result leaves lstTexts untouched, so it keeps whatever items
                // InitializeComponent added.
                if (result != null)
                {
                    lstTexts.Items.Clear();
                    for (var i = 0; i < result.Length; i++)
                    {
                        lstTexts.Items.Add(result[i]);
                    }
                }
            }
            else //初始化文本区
            {
                // BaseTextItem is never null after this constructor, so later handlers can read it
                // without a check.
                BaseTextItem = new ScrollingTextUnit.VarTextItem();
                lstTexts.Items.Clear();
                for (var i = 0; i < BaseTextItem.Texts.Length; i++)
                {
                    lstTexts.Items.Add(BaseTextItem.Texts[i]);
                }
            }
            // The indirect variable control is shown on both paths.
            dvIndirect.Visible = true;

            // This overwrites any title set by InitializeComponent. An empty ctrlName gives an
            // empty title.
            this.Text = ctrlName;
            // This runs after the loaded item's ReferWinNo was written above, so winno is what the
            // box finally shows, e.g. 1 by default.
            textBox_WinNo.Text = winno.ToString(CultureInfo.InvariantCulture);
            // Init runs last, after BaseTextItem, the text list and the window number are all in
            // place.
            Init();
        }

        private void Init(){}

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
            this.SuspendLayout();
            //
            // VarTextFrm
            //
            this.Controls.Add(this.imgPlatform);

            this.Name = "VarTextFrm";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
