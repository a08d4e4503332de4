/*
 * A coil-operation key dialog derived from SetCoilForm. It hands the function to the base
 * constructor, keeps it in Func and attaches a Load handler.
 */
using System;
using System.Windows.Forms;
using Hmi.Core;
using Hmi.Project;
using Hmi.Project.Enums;

namespace Hmi.Units.Component.FunctionKey
{
    /// <summary>线圈操作功能按钮</summary>
    public class SetCoilKeyForm : Hmi.Units.Component.FunctionDomain.SetCoilForm
    {
        /// <summary>The function this dialog edits.</summary>
        public SetCoilKeyFunc Func { get; set; }

        /// <summary>
        /// The base constructor receives func before this body runs, so the base form is set up
        /// before InitializeComponent here.
        /// </summary>
        public SetCoilKeyForm(SetCoilKeyFunc func) : base(func)
        {
            InitializeComponent();

            Load += SetCoilKeyForm_Load;

            Func = func;
        }
		void SetCoilKeyForm_Load(object sender, EventArgs e){}	

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        /// <summary>
        /// This InitializeComponent only suspends and resumes layout and sets no Name.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
			//
            // SetCoilKeyForm
            //
            this.ResumeLayout(false);
        }
	}
}
