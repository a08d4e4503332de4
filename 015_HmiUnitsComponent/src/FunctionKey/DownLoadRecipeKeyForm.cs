using System;
using System.Windows.Forms;
using Hmi.Core;
using Hmi.Project;
using Hmi.Project.Enums;

namespace Hmi.Units.Component.FunctionKey
{
    /// <summary>配方下载功能按键</summary>
    public class DownLoadRecipeKeyForm : Hmi.UI.Forms.HMIBaseForm
    {
        /// <summary>The function this dialog edits.</summary>
        public DownLoadRecipeKeyFunc Func { get; set; }

        public DownLoadRecipeKeyForm(DownLoadRecipeKeyFunc func)
        {
            InitializeComponent();

            // The handler runs only once the form is shown, which is always after Func is assigned
            // below.
            Load += DownLoadRecipeKeyForm_Load;

            Func = func;
        }
        void DownLoadRecipeKeyForm_Load(object sender, EventArgs e){}

        protected override void OnOk(){}
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // DownLoadRecipeKeyForm
            //
            this.Name = "DownLoadRecipeKeyForm";
            this.ResumeLayout(false);

        }

    }
}
