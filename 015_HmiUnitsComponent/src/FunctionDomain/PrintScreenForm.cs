/*
 * Edits a screen-print function. InitializeComponent builds a check box, a window number box
 * limited to 0..65535 and a variable button through PartHelper. Load fills them from the function,
 * and OnOk writes the source, window number and variable back.
 */
using System;
using System.Windows.Forms;

namespace Hmi.Units.Component.FunctionDomain
{
    // 打印功能块界面
    public partial class PrintScreenForm : UI.Forms.HMIBaseForm
    {
        private readonly PrintScreenFunc printFunc;

        public PrintScreenForm(PrintScreenFunc printFunc)
        {
            InitializeComponent();
            this.printFunc = printFunc;
        }

        void PrintScreenForm_Load(object sender, EventArgs e)
        {
            // Screen source 0 prints the window numbered here, 1 the window a variable names.
            chkScreen.Checked = printFunc.ScreenSrc == 0;
            tbWindow.Value = printFunc.WinNo;
            PartHelper.InitAddrButton(btnScreenVar, printFunc.ScreenVarIdRef, 0);
        }


        /// <summary>
        /// A window given by number must be named; whitespace counts as empty. The failure shows an
        /// error and returns before base.OnOk, so the dialog stays open.
        /// </summary>
        protected override void OnOk()
        {
            // 检查参数输入
            if (chkScreen.Checked && string.IsNullOrWhiteSpace(tbWindow.Text))
            {
                string msg = @"""打印画面"" 的值不能为空";
                MessageBox.Show(Hmi.BaseTool.LanguageHelper.Ins.GetValueFromText(msg), "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
                DialogResult = DialogResult.None;
                return;
            }

            base.OnOk();
            // WinNo and the variable are both stored whichever source the box selects, so the
            // unused one keeps its last value.
            printFunc.ScreenSrc = chkScreen.Checked ? 0 : 1;
            printFunc.WinNo = (int)tbWindow.Value;
            printFunc.ScreenVarIdRef.VarInfo = (Hmi.Project.Var.DataVarInfo)btnScreenVar.Tag;
        }


        #region designer code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion designer code

        
		
		#region Pinter
        void InitializeComponent()
        {
            this.chkScreen = new System.Windows.Forms.CheckBox { Name = "chkScreen", Text = "指定画面", Location = new System.Drawing.Point(6, 12), AutoSize = true };
            this.Controls.Add(this.chkScreen);
            this.tbWindow = PartHelper.AddRow(this, null, new NumericUpDown { Name = "tbWindow", Maximum = 65535 }, 0);
            this.btnScreenVar = PartHelper.AddRow(this, "画面地址", new Button { Name = "btnScreenVar" }, 1);
            this.btnScreenVar.Click += PartHelper.AddrButton_Click;
            this.ClientSize = new System.Drawing.Size(374, 116);
            this.Name = "PrintScreenForm";
            this.Text = "画面打印";
            this.Load += new System.EventHandler(this.PrintScreenForm_Load);
        }
		#endregion
    }
}
