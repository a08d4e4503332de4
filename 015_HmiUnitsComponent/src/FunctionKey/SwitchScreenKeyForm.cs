/*
 * A screen-switch key dialog derived from SwitchScreenForm. It passes the function to the base
 * constructor, stores it in Func and attaches a Load handler; InitializeComponent sets only the
 * form Name.
 */
using System;
using System.Windows.Forms;
using Hmi.Core;
using Hmi.Project;
using Hmi.Project.Enums;

namespace Hmi.Units.Component.FunctionKey
{
    /// <summary>画面切换功能按键</summary>
    public class SwitchScreenKeyForm : Hmi.Units.Component.FunctionDomain.SwitchScreenForm
    {
        /// <summary>The function this dialog edits.</summary>
        public SwitchScreenKeyFunc Func { get; set; }

        /// <summary>
        /// base(func) runs first, so the base form holds the function before InitializeComponent
        /// here runs.
        /// </summary>
        public SwitchScreenKeyForm(SwitchScreenKeyFunc func) : base(func)
        {
            InitializeComponent();

            Load += SwitchScreenKeyForm_Load;

            Func = func;
        }
		void SwitchScreenKeyForm_Load(object sender, EventArgs e){}	

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // SwitchScreenKeyForm
            //
            this.Name = "SwitchScreenKeyForm";
            this.ResumeLayout(false);
        }
	}
}
