/*
 * A settings dialog for one data-display entry of a scrolling-text unit. It adds the imgPlatform
 * panel and routes its Paint event to ImgPlatform_Paint. Several designer-hidden properties return
 * fixed values: IsIndirect gives true, BtnName, OffsetVarInfo and IndirectVarInfo give null,
 * DigitalType gives the enum's zero value and Logic gives 0, and setting them stores nothing.
 * BaseTextItem, Accuracy and IsFillZero are ordinary auto-properties that callers can read and
 * write.
 */
using System;
using System.Windows.Forms;

using Hmi.Core;
using Hmi.Project;
using Hmi.Project.Var;
using Hmi.Project.Enums;
using Hmi.Project.Extensions;
using Hmi.Units.Component.ScrollingText;

namespace Hmi.Units.Component.BaseCtrl.ScrollingText
{
    /// <summary>数据显示</summary>
    public partial class DataDisPlayFrm : Hmi.UI.Forms.HMIBaseForm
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
        public int Logic { get { return 0; } set { ;} }
        /// <summary>基本文本对象</summary>
        public ScrollingTextUnit.DataDisPlayItem BaseTextItem { get; set; }
        /// <summary>精度</summary>
        public ScrollingTextUnit.AccuracyParam Accuracy { get; set; }
        /// <summary>0是否填充状态</summary>
        public bool IsFillZero { get; set; }

        /// <summary>
        /// The constructor takes the variable info, a type code, an item index and the existing
        /// text item, in the same order as VarTextFrm's constructor.
        /// </summary>
        public DataDisPlayFrm(DataVarInfo varInfo, int type, int index, ScrollingTextUnit.BaseTextItem baseTextItem){}

        private void Frm_Load(object sender, EventArgs e){}

        private void NudNumeric_ValueChanged(object sender, EventArgs e){}

        private void NudNumeric_LostFocus(object sender, EventArgs e){}

        private void BindingControlEvent(){}

        /// <summary>
        /// Shares its name and signature with the DigitalType property's getter, and both yield the
        /// same value.
        /// </summary>
        private DigitalTypes GetDigitalType()
        {
            // default(DigitalTypes) is the enum's zero value, so the result does not depend on any
            // control state.
            return default(DigitalTypes);
        }

        private void DvRead_DataTypeChanged(object sender, EventArgs e){}

        /// <summary>
        /// OnOk overrides the HMIBaseForm confirm hook; anything the dialog writes back would
        /// happen here.
        /// </summary>
        protected override void OnOk(){}

        private void ImgPlatform_Paint(object sender, PaintEventArgs e){}

        private void Panel_Paint(object sender, PaintEventArgs e){}

        /// <summary>
        /// Only forwards to the base form, which disposes the child controls added to Controls,
        /// including imgPlatform.
        /// </summary>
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
            // DataDisPlayFrm
            //
            this.Name = "DataDisPlayFrm";
            this.Controls.Add(this.imgPlatform);
            this.imgPlatform.Paint += new System.Windows.Forms.PaintEventHandler(this.ImgPlatform_Paint);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
