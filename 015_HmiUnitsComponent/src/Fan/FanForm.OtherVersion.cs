/*
 * Declares a fan-unit settings dialog on HMIBaseForm whose constructor, property, overrides and
 * helper methods all have empty bodies, so constructing it stores none of its three arguments and
 * calling OK, Apply, the load handler, the check-changed and click handlers, or any Set or Get
 * module method changes no state. The Fan property reads null and ignores assigned values. Any
 * behaviour the dialog shows therefore comes from HMIBaseForm, not from this class.
 */
using System;
using System.Windows.Forms;
using Hmi.Core;
using Hmi.Project.Annotation;
using Hmi.Project.PrimitiveObject;
using Hmi.UI;
using Hmi.UI.Extensions;
using Hmi.UI.Forms;
using Hmi.UI.PrimitiveObject;
using System.ComponentModel;
using Hmi.Project.Constants;
using Svg;
using Hmi.UI.Constants;


namespace Hmi.Units.Component.Fan
{
    /// <summary>
    /// 风扇单元例图窗体类
    /// </summary>
    public class FanForm : HMIBaseForm
    {
        #region 基础操作
        /// <summary>
        /// 风扇单元例图窗体构造函数
        /// </summary>
        public FanForm(FanUnit fan, UpdatePropertyDel del, bool isoncreat)
            : base()
        {
        }



        /// <summary>
        /// Reading Fan yields null whatever was assigned before, because the setter discards its
        /// value and the getter returns a literal null.
        /// </summary>
        public FanUnit Fan { set { } get => null; }

        /// <summary>
        /// 初始化窗体内容
        /// </summary>
        /// <param name="sender">触发事件对象</param>
        /// <param name="e">事件信息</param>
        private void Form_load(object sender, EventArgs e)
        {        
        }
        /// <summary>
        /// 确定按钮触发事件
        /// </summary>
        protected override void OnOk()
        {
          
        }

        /// <summary>
        /// 应用配置项到激活单元
        /// </summary>
        protected override void OnApply()
        {
           
        }


        /// <summary>
        /// Neither this method nor GetObjectModule reads or writes a fan unit, so pairing Set and
        /// Get calls has no effect on any data.
        /// </summary>
        private void SetObjectModule()
        {
            
        }

        private void GetObjectModule()
        { 
  
        }

        /// <summary>
        /// 连续和周期 触发速度是否可实用，标签是否可实用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbActContinued_CheckedChanged(object sender, EventArgs e)
        {
           
        }

        private void rbActReg_CheckedChanged(object sender, EventArgs e)
        {
           
        }

        private void rtbSpeed_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// 速度标签等属性是否可实用
        /// </summary>
        private void speedShowOrHide()
        {
           
        }
        /// <summary>
        /// 速度随变量变化 速度等属性可用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbSpCon_CheckedChanged(object sender, EventArgs e)
        {
         
        }


        /// <summary>
        /// The appearance, security and position Set/Get pairs below are likewise empty, so their
        /// call order does not matter.
        /// </summary>
        private void SetApperaModule()
        {
           
        }
        private void GetAppearModule()
        {
          
              
        }
        private void SetSecurityModule()
        {
            
        }
        private void GetSecurityModule()
        {
           

        }
        private void SetPosModule()
        {
      
        }
        private void GetPosModule()
        {
      
        }
        #endregion
    }
}
