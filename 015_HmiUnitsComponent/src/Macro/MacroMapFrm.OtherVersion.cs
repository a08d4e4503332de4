using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Hmi.Units.Component.MultiStatusKeypad;
using Hmi.Project.Properties;
using Hmi.Project;
using Hmi.Project.Units;
using Hmi.UI;
using Hmi.UI.Forms;
using Hmi.OBVITEC.Core.Shape;

namespace Hmi.Units.Component.Macro
{
    /// <summary>
    /// 宏映射窗口
    /// </summary>
	public class MacroMapFrm : HMIBaseForm
    {
        ///<summary>
        /// 宏映射对象
        ///</summary>
        public MacroMapUnit MacroMapUnit { get; set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="macroMapUnit">The MacroMapUnit的实例</param>
        /// <param name="updateHandler">Event which notifies when the object value is applied or canceled</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MacroMapFrm(MacroMapUnit macroMapUnit, UpdatePropertyDel updateHandler, bool isOnCreate)
			: base(updateHandler)
        {
			
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MacroMapFrm_Load(object sender, EventArgs e)
        {
		}

        /// <summary>
        /// Called when Ok button is clicked. Override it in child classes
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnOk()
        {
		}

        /// <summary>
        /// Called when "Apply" button is clicked
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnApply()
        {
		}

        /// <summary>
        /// 键盘按下事件
        /// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void TxtId_KeyUp(object sender, KeyEventArgs e)
		{
		}

        /// <summary>
        /// 验证宏ID,在文本框离开事件中调用
        /// </summary>
        /// <returns>bool</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool VerifyMapId()
		{
			return true;
		}

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing">bool</param> 
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
			// base.Dispose sits in finally so the form is still released even if disposing the
			// component container throws.
			try
			{
				if (disposing)
				{
					// The container is only created when the form holds components, so it may be
					// null here.
					if (_components != null)
					{
						_components.Dispose();
					}
				}
			}
			finally
			{
				// Always runs after the container is handled, whatever disposing is.
				base.Dispose(disposing);
			}
        }
    }
}
