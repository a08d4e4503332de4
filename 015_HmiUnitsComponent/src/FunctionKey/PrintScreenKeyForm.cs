/*
 * A print-screen key dialog built on PrintScreenForm. The function is passed to the base
 * constructor and is also kept in this class's own Func property. A Load handler is attached, and
 * InitializeComponent sets only the form's Name.
 */
using System;
using System.Windows.Forms;
using Hmi.Core;
using Hmi.Project;
using Hmi.Project.Enums;

namespace Hmi.Units.Component.FunctionKey
{
    /// <summary>打印屏幕功能按键</summary>
    public class PrintScreenKeyForm : Hmi.Units.Component.FunctionDomain.PrintScreenForm
    {
        /// <summary>The function this dialog edits.</summary>
        public PrintScreenKeyFunc Func { get; set; }

        /// <summary>
        /// base(func) runs before this body, so the base form has the function before
        /// InitializeComponent here runs.
        /// </summary>
        public PrintScreenKeyForm(PrintScreenKeyFunc func) : base(func)
        {
            InitializeComponent();

            Load += PrintScreenKeyForm_Load;

            // Func is assigned after the Load subscription; this order does not matter because
            // Load fires only when the form is shown.
            Func = func;
        }
        void PrintScreenKeyForm_Load(object sender, EventArgs e){}

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // PrintScreenKeyForm
            //
            this.Name = "PrintScreenKeyForm";
            this.ResumeLayout(false);
        }
	}
}
