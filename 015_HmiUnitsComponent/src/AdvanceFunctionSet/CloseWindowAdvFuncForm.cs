/*
 * Edits a CloseWindowAdvFunction through a dialog. The constructor fills one combo with the user
 * windows followed by the system windows. InitNew or Init sets the shared CloseWindowAdvFunction
 * field and shows its mode and target window. OnOk writes the chosen mode and window back, after
 * checking that mode 1 has a window. Mode 0 is close all windows; mode 1 is close the window
 * picked.
 */
using System;
using System.Collections.Generic;

namespace Hmi.Units.Component.AdvanceFunctionSet
{
    public partial class CloseWindowAdvFuncForm : Hmi.UI.Forms.HMIBaseForm
    {
        /// <summary>
        /// Must be set by InitNew or Init before OnOk runs, since OnOk writes into it.
        /// </summary>
        public Project.Units.AdvanceFunction.CloseWindowAdvFunction CloseWindowAdvFunction;

        /// <summary>
        /// This same list object is the combo's DataSource, so an index that FindIndex finds in it
        /// is a valid combo index.
        /// </summary>
        List<Hmi.Project.Modules.FormDisplayUnit.WindowsMessage> windowMessages;

        public CloseWindowAdvFuncForm()
        {
            InitializeComponent();
            BaseTool.LanguageHelper.Ins.SetControlLaunguage(this);
            InitWindwoList();
        }

        private void InitWindwoList()
        {
            //用户窗口
            windowMessages = Project.Control.ProjectControl.Instance.ProjectPagesControl.GetWindowsMessages(Project.ProjectPages.PageType.UserWindow);
            //密码窗口
            windowMessages.AddRange(Project.Control.ProjectControl.Instance.ProjectPagesControl.GetWindowsMessages(Project.ProjectPages.PageType.SysWindow));

            (xjInputWindowNumber.InputBox as System.Windows.Forms.ComboBox).DataSource = windowMessages;
            (xjInputWindowNumber.InputBox as System.Windows.Forms.ComboBox).DisplayMember = "DisplayMessage";
            (xjInputWindowNumber.InputBox as System.Windows.Forms.ComboBox).ValueMember = "WindowNumber";
        }

        public void InitNew()
        {
            this.CloseWindowAdvFunction = new Project.Units.AdvanceFunction.CloseWindowAdvFunction()
            {
                FunctionName = "CloseWindow",
                FunctionType = Project.Units.AdvanceFunction.AdvanceFunctionType.CloseWindow,
            };
            SetForm();
        }

        public void Init(Project.Units.AdvanceFunction.CloseWindowAdvFunction closeWindowAdvFunction)
        {
            this.CloseWindowAdvFunction = closeWindowAdvFunction;
            SetForm();
        }

        /// <summary>
        /// The combo selection is restored in both modes. A number not in the list gives -1, which
        /// leaves the combo with no selection. Other mode values check no radio button, and OnOk
        /// then saves mode 1.
        /// </summary>
        private void SetForm()
        {
            advanceFunctionTrigPanel1.SetTrig(CloseWindowAdvFunction);
            switch (CloseWindowAdvFunction.CloseWindowMode)
            {
                case 0:
                    rdbCloseAllWindow.Checked = true;
                    break;
                case 1:
                    rdbCloseWindow.Checked = true;
                    break;
            }

            (xjInputWindowNumber.InputBox as System.Windows.Forms.ComboBox).SelectedIndex = windowMessages.FindIndex(x => x.WindowNumber == CloseWindowAdvFunction.AssignCloseWindowNumber);
        }

        /// <summary>
        /// The window number is read and stored in mode 0 as well. With nothing picked, the null
        /// value converts to 0. Only mode 1 rejects 0, and it keeps the dialog open by setting
        /// DialogResult to None.
        /// </summary>
        protected override void OnOk()
        {
            int closeWindowMode = this.GetCloseWindowMode();
            int assignCloseWindowNumber = Convert.ToInt32((xjInputWindowNumber.InputBox as System.Windows.Forms.ComboBox).SelectedValue);
            if (closeWindowMode == 1)
            {
                if (assignCloseWindowNumber <= 0)
                {
                    System.Windows.Forms.MessageBox.Show(BaseTool.LanguageHelper.Ins.GetValueFromText("请选择一个用户窗体"));
                    this.DialogResult = System.Windows.Forms.DialogResult.None;
                    return;
                }
            }
            this.CloseWindowAdvFunction.CloseWindowMode = closeWindowMode;
            this.CloseWindowAdvFunction.AssignCloseWindowNumber = assignCloseWindowNumber;
            advanceFunctionTrigPanel1.GetTrig();
            base.OnOk();
        }

        /// <summary>
        /// Any state other than close-all being checked, including no button checked, counts as
        /// mode 1.
        /// </summary>
        private int GetCloseWindowMode()
        {
            if (rdbCloseAllWindow.Checked)
            {
                return 0;
            }
            return 1;
        }
    }
}
