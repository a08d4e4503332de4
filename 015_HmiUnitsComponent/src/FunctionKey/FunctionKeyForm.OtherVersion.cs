/*
 * The edit window for a function key unit. The constructor chooses the title term: the edit term
 * when the key is being created, the property term otherwise. Outside the designer it also applies
 * a 12-pixel widget font, subscribes to Load, and keeps the update callback and the unit.
 * CreateParams adds a window class style bit when the window is created. The remaining handlers
 * cover the action list, state switching, list drawing and the Apply and OK paths, and
 * InitializeComponent routes imgPlatform's Paint event to ImgPlatform_Paint.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using Hmi.Core.Resources;
using Hmi.Core.Func;
using Hmi.Units.Component.BaseCtrl.Exwincbbak;
using Hmi.Project;
using Hmi.Project.Extensions;

namespace Hmi.Units.Component.FunctionKey
{
    /// <summary>功能按钮编辑窗口</summary>
    public partial class FunctionKeyForm : Hmi.UI.Forms.HMIBaseForm
    {
        #region 属性

        /// <summary>
        /// Backing field for FunctionKeyObject; the property reads and writes it directly with no
        /// checks.
        /// </summary>
        private FunctionKeyUnit _functionKeyObject;

        public FunctionKeyUnit FunctionKeyObject
        {
            get{ return _functionKeyObject; }
            set{ _functionKeyObject = value; }
        }
        
        #endregion

        #region 构造、析构

        public FunctionKeyForm(FunctionKeyUnit functionKeyUnit, Hmi.UI.UpdatePropertyDel updateHandler, bool isOnCreate)
        {
            InitializeComponent();

            // When isOnCreate is true, the "TERMFUNCTIONKEYEDIT" string is used; when it is false,
            // "TERMFUNCTIONKEYPROPERTY" is used.
            if (isOnCreate)
                FormStyle.SetTitle(this, ProjectTerm.GetString("TERMFUNCTIONKEYEDIT"));
            else
                FormStyle.SetTitle(this, ProjectTerm.GetString("TERMFUNCTIONKEYPROPERTY"));

            // The test reads GS.UI.ProductNo rather than Application.ProductName. The font name
            // comes from ScreenResource.WidgetFontName and the size is 12 pixels, measured in
            // GraphicsUnit.Pixel rather than points.
            if (GS.UI.ProductNo.IndexOf("Designer") == -1)
                this.Font = new Font(ScreenResource.WidgetFontName, 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            // Load is only subscribed here and fires on first show, after UpdateHandler and
            // FunctionKeyObject have been assigned below.
            Load += FunctionKeyForm_Load;
            UpdateHandler = updateHandler;
            FunctionKeyObject = functionKeyUnit;

        }

        /// <summary>
        /// CreateParams is read when the window handle is created, so the extra class style takes
        /// effect only for windows created after this override is in place.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // Starting from the base parameters and OR-ing in the bit keeps every style the
                // base class already set.
                CreateParams param = base.CreateParams;
                // 禁用关闭按钮 
                param.ClassStyle = param.ClassStyle | 0x200;
                return param;
            }
        }

        #endregion

        #region 可视对象事件响应

		void FunctionKeyForm_Load(object sender, EventArgs e){}

        /// <summary>正式应用设置</summary>
        protected override void OnOk(){}

        /// <summary>应用设置(不退出窗口)</summary>
        protected override void OnApply(){}

        /// <summary>给可视对象列表绑定动作功能</summary>
        /// <param name="state">状态索引</param>
        /// <param name="reses">动作功能资源列表</param>
        private void BindFuncReses(int state, List<BaseFuncRes> reses){}

        /// <summary>根据动作类型创建相应的功能项资源</summary>
        /// <param name="func">动作类型</param>
        /// <returns></returns>
        private BaseFuncRes CreateFuncRes(int func)
        {
            // The method returns null for every func value, so callers receive no resource object.
            return null;
        }

        /// <summary>动作动作类型修改</summary>
        private void CmbAction_SelectedIndexChanged(object sender, EventArgs e){}

        private void BtnAdd_MouseClick(object sender, MouseEventArgs e){}

        private void BtnDel_MouseClick(object sender, MouseEventArgs e){}

        private void BtnUp_MouseClick(object sender, MouseEventArgs e){}

        private void BtnDown_MouseClick(object sender, MouseEventArgs e){}

        private void LstSel_MouseDoubleClick(object sender, MouseEventArgs e){}

        private void LstSel_DrawItem(object sender, DrawItemEventArgs e){}

        private void LstSel_MeasureItem(object sender, MeasureItemEventArgs e){}

        private void LstFuncs_DrawItem(object sender, DrawItemEventArgs e){}

        private void LstFuncs_MouseMove(object sender, MouseEventArgs e){}

        private void LstFuncs_MouseLeave(object sender, EventArgs e){}

        /// <summary>状态切换事件响应</summary>
        private void CmbStatus_SelectedIndexChanged(object sender, EventArgs e){}

        /// <summary>万能切换按键</summary>
        private void BtnSync_MouseClick(object sender, MouseEventArgs e){}

        private void ImgPanel_SelectedStateChanged(object sender,EventArgs e){}

        /// <summary>文本显示切换按键</summary>
        private void ChkTextVisible_CheckedChanged(object sender, EventArgs e){}

        private void ImgPlatform_Paint(object sender, PaintEventArgs e){}

        #endregion

        #region 释放资源

        /// <summary>
        /// Only forwards to the base form, which disposes child controls such as imgPlatform.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        #endregion

        #region 窗口设计器生成的代码

        /// <summary>设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。</summary> 
        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // FunctionKeyForm
            //
            this.Name = "FunctionKeyForm";
            this.Controls.Add(this.imgPlatform);
            this.imgPlatform.Paint += new System.Windows.Forms.PaintEventHandler(this.ImgPlatform_Paint);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
