/*
 * Edits a CallWindowAdvFunction through a dialog. The constructor loads the project's window list
 * into two combo boxes. A caller must then run InitNew or Init, which sets the shared
 * CallWindowAdvFunction field and copies its mode, window number and password flag into the
 * controls. Three radio buttons pick mode 0 (switch), 1 (open) or 2 (return), and each shows only
 * the combo that applies to it. OnOk reads the controls back, rejects a missing window in modes 0
 * and 1, and writes the values into that same object.
 */
using System;
using System.Collections.Generic;

namespace Hmi.Units.Component.AdvanceFunctionSet
{
    public partial class CallWindowAdvFuncForm : Hmi.UI.Forms.HMIBaseForm
    {
        /// <summary>
        /// Set only by InitNew or Init. SetForm and OnOk both dereference it, so one of those two
        /// must run before the dialog is confirmed.
        /// </summary>
        public Project.Units.AdvanceFunction.CallWindowAdvFunction CallWindowAdvFunction;
        /// <summary>
        /// Loaded once in the constructor. Its order matches the items of both combos, so an index
        /// found with FindIndex is a valid combo index.
        /// </summary>
        List<Hmi.Project.Modules.FormDisplayUnit.WindowsMessage> windowMessages;
        public CallWindowAdvFuncForm()
        {
            InitializeComponent();
            BaseTool.LanguageHelper.Ins.SetControlLaunguage(this);
            BindingEvent();
            // Must run before InitNew or Init, because SetForm searches windowMessages.
            InitWindwoList();
        }

        private void BindingEvent()
        {
            rdbSwitchWindow.CheckedChanged += Rdb_CheckedChanged;
            rdbOpenWindow.CheckedChanged += Rdb_CheckedChanged;
            rdbReturnLastWindow.CheckedChanged += Rdb_CheckedChanged;
        }

        /// <summary>
        /// CheckedChanged also fires on the button that loses its check, so only the newly checked
        /// button acts. The case labels must match the Name values set in the designer. In mode 2
        /// neither combo is visible.
        /// </summary>
        private void Rdb_CheckedChanged(object sender, EventArgs e)
        {
            System.Windows.Forms.RadioButton radioButton = sender as System.Windows.Forms.RadioButton;
            if (radioButton.Checked)
            {
                switch (radioButton.Name)
                {
                    case "rdbSwitchWindow":
                        xjInputOpenWindowNumber.Visible = false;
                        xjInputSwitchWindowNumber.Visible = true;
                        break;
                    case "rdbOpenWindow":
                        xjInputOpenWindowNumber.Visible = true;
                        xjInputSwitchWindowNumber.Visible = false;
                        break;
                    case "rdbReturnLastWindow":
                        xjInputOpenWindowNumber.Visible = false;
                        xjInputSwitchWindowNumber.Visible = false;
                        break;
                }
            }
        }

        /// <summary>
        /// The open-window combo gets a copy of the list. Two ComboBoxes bound to the same list
        /// object share one binding position, so picking a window in one would move the other.
        /// </summary>
        private void InitWindwoList()
        {
            windowMessages = Project.Control.ProjectControl.Instance.ProjectPagesControl.GetWindowsMessages();
            (xjInputSwitchWindowNumber.InputBox as System.Windows.Forms.ComboBox).DataSource = windowMessages;
            (xjInputSwitchWindowNumber.InputBox as System.Windows.Forms.ComboBox).DisplayMember = "DisplayMessage";
            (xjInputSwitchWindowNumber.InputBox as System.Windows.Forms.ComboBox).ValueMember = "WindowNumber";

            (xjInputOpenWindowNumber.InputBox as System.Windows.Forms.ComboBox).DataSource = new List<Project.Modules.FormDisplayUnit.WindowsMessage>(windowMessages);
            (xjInputOpenWindowNumber.InputBox as System.Windows.Forms.ComboBox).DisplayMember = "DisplayMessage";
            (xjInputOpenWindowNumber.InputBox as System.Windows.Forms.ComboBox).ValueMember = "WindowNumber";
        }

        public void InitNew()
        {
            this.CallWindowAdvFunction = new Project.Units.AdvanceFunction.CallWindowAdvFunction()
            {
                FunctionName = "CallWindow",
                FunctionType = Project.Units.AdvanceFunction.AdvanceFunctionType.CallWindow,
            };
            SetForm();
        }

        public void Init(Project.Units.AdvanceFunction.CallWindowAdvFunction callWindowAdvFunction)
        {
            this.CallWindowAdvFunction = callWindowAdvFunction;
            SetForm();
        }

        /// <summary>
        /// FindIndex returns -1 when the stored number is not in the list, which leaves the combo
        /// with no selection. The combo of the other mode is cleared with -1. A mode outside 0 to 2
        /// checks no radio button, and OnOk would then save mode 2.
        /// </summary>
        private void SetForm()
        {
            advanceFunctionTrigPanel1.SetTrig(CallWindowAdvFunction);
            switch (this.CallWindowAdvFunction.CallWindowMode)
            {
                case 0:
                    rdbSwitchWindow.Checked = true;
                    (xjInputSwitchWindowNumber.InputBox as System.Windows.Forms.ComboBox).SelectedIndex = windowMessages.FindIndex(x => x.WindowNumber == this.CallWindowAdvFunction.WindowNumber);
                    (xjInputOpenWindowNumber.InputBox as System.Windows.Forms.ComboBox).SelectedIndex = -1;
                    break;
                case 1:
                    rdbOpenWindow.Checked = true;
                    (xjInputOpenWindowNumber.InputBox as System.Windows.Forms.ComboBox).SelectedIndex = windowMessages.FindIndex(x => x.WindowNumber == this.CallWindowAdvFunction.WindowNumber);
                    (xjInputSwitchWindowNumber.InputBox as System.Windows.Forms.ComboBox).SelectedIndex = -1;
                    break;
                case 2:
                    rdbReturnLastWindow.Checked = true;
                    (xjInputOpenWindowNumber.InputBox as System.Windows.Forms.ComboBox).SelectedIndex = -1;
                    (xjInputSwitchWindowNumber.InputBox as System.Windows.Forms.ComboBox).SelectedIndex = -1;
                    break;
            }

            chkOpenPasswordWindow.Checked = CallWindowAdvFunction.IsShowPasswordWindow;
        }

        /// <summary>
        /// An empty combo gives a null SelectedValue, which Convert.ToInt32 turns into 0, so the
        /// &lt;= 0 check catches it. Setting DialogResult to None keeps the dialog open, and
        /// nothing is written. Mode 2 skips the check and stores the -1 from GetWindowNumber.
        /// </summary>
        protected override void OnOk()
        {
            int callWindowMode = this.GetCallWindowMode();
            int windowNumber = this.GetWindowNumber();
            if (callWindowMode == 0 || callWindowMode == 1)
            {
                if (windowNumber <= 0)
                {
                    System.Windows.Forms.MessageBox.Show(BaseTool.LanguageHelper.Ins.GetValueFromText("请选择一个用户窗体"));
                    this.DialogResult = System.Windows.Forms.DialogResult.None;
                    return;
                }
            }
            this.CallWindowAdvFunction.CallWindowMode = callWindowMode;
            this.CallWindowAdvFunction.FunctionType = Project.Units.AdvanceFunction.AdvanceFunctionType.CallWindow;
            this.CallWindowAdvFunction.WindowNumber = windowNumber;
            this.CallWindowAdvFunction.IsShowPasswordWindow = chkOpenPasswordWindow.Checked;
            // Pairs with the SetTrig call in SetForm.
            advanceFunctionTrigPanel1.GetTrig();
            base.OnOk();
        }

        /// <summary>
        /// Reads only the combo of the checked mode. For example, with rdbOpenWindow checked and
        /// window 5 picked, it returns 5. With return-to-last checked, it returns -1.
        /// </summary>
        private int GetWindowNumber()
        {
            if (rdbSwitchWindow.Checked)
            {
                return Convert.ToInt32((xjInputSwitchWindowNumber.InputBox as System.Windows.Forms.ComboBox).SelectedValue);
            }
            else if (rdbOpenWindow.Checked)
            {
                return Convert.ToInt32((xjInputOpenWindowNumber.InputBox as System.Windows.Forms.ComboBox).SelectedValue);
            }
            return -1;
        }

        /// <summary>
        /// Returns 2 whenever neither of the first two buttons is checked, including when no button
        /// is checked.
        /// </summary>
        private int GetCallWindowMode()
        {
            if (rdbSwitchWindow.Checked)
            {
                return 0;
            }
            else if (rdbOpenWindow.Checked)
            {
                return 1;
            }
            return 2;
        }
    }
}
