/*
 * Edits a function domain's script queue. The constructor may attach an update handler and, for a
 * new domain, replaces each queued function with its clone. Load binds the list to Functions and
 * syncs the two work-mode check boxes from what the queue holds. The add, delete and move buttons
 * change Functions through base methods, with extra steps for some added functions. The mode
 * buttons open setting dialogs on the unit or on the function a check box carries in its Tag.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Hmi.Project;
using Hmi.UI;
using Hmi.UI.Forms;
using Hmi.UI.Tables;
using Hmi.Units.Component.FunctionKey;
using Hmi.Units.Component.ScreatchFlick;

namespace Hmi.Units.Component.FunctionDomain
{
    public partial class FunctionDomainForm : HMIBaseForm
    {
        public FunctionDomainUnit FunctionDomainObject { get; set; }
        public FunctionDomainForm(FunctionDomainUnit functionDomainUnit, UpdatePropertyDel updateHandler,
            bool isOnCreate)
        {
            InitializeComponent();

            FunctionDomainObject = functionDomainUnit;
#pragma warning disable CS0253
            if (updateHandler != null) Update += updateHandler;
#pragma warning restore CS0253
            // FunctionDomainObject is the unit passed in, so each entry of Functions is replaced
            // by its clone within the same list; BaseStyleCtrl is cleared only in this creating
            // case.
            if (isOnCreate)
            {
                base.BaseStyleCtrl = null;
                for (var i = 0; i < functionDomainUnit.Functions.Count; ++i)
                {
                    FunctionDomainObject.Functions[i] = (BaseFuncRes)functionDomainUnit.Functions[i].Clone();
                }
            }
        }

        /// <summary>
        /// Each time the window handle is made, one extra extended-style bit is ORed into the base
        /// creation parameters.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams mCP = base.CreateParams;
                mCP.ExStyle |= 0x02000000;
                return mCP;
            }
        }

        /// <summary>
        /// The binding comes before UpdateUsedCtrl, which reads the same Functions list; the add
        /// button also calls this handler to redo both steps.
        /// </summary>
        private void FunctionDomainForm_Load(object sender, EventArgs e)
        {
            SetBindingSource(FunctionDomainObject.Functions);
            UpdateUsedCtrl(FunctionDomainObject.Functions);
        }


        protected override void OnOk()
        {
            // An empty queue shows a warning and returns before State and base.OnOk, so nothing is
            // accepted.
            if (FunctionDomainObject.Functions.Count == 0)
            {
                var message = UIStringManager.GetInstance().GetUIString("Add at least one script");
                UITable.CustomMessageBox.ShowDialog(message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning, 5);
                return;
            }
            // The key pairs are ESC with 27 and Back with 8; either match only warns, and saving
            // goes on.
            if(FunctionDomainObject.ShortcutInfo !=null )//防止前面的功能键被保存需要判断
            {
                if((FunctionDomainObject.ShortcutInfo.ResourceName == "ESC"&&FunctionDomainObject.ShortcutInfo.Key == 27)||
                    (FunctionDomainObject.ShortcutInfo.ResourceName == "Back"&&FunctionDomainObject.ShortcutInfo.Key == 8))
                {
                    var message = UIStringManager.GetInstance().GetUIString("ESC key and Back key are in conflict with the function domain, the function of the function domain will be unavailable.");
                    UITable.CustomMessageBox.ShowDialog(message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning, 5);
                }
            }
            State = ManagerState.Ok;
            base.OnOk();
        }
        protected override void OnApply()
        {
            // Apply keeps the empty-queue rule but skips the key warning.
            if (FunctionDomainObject.Functions.Count == 0)
            {
                var message = UIStringManager.GetInstance().GetUIString("Add at least one script");
                UITable.CustomMessageBox.ShowDialog(message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning, 5);
                return;
            }
            State = ManagerState.Ok;
            base.OnApply();
        }

        private void UpdateUsedCtrl(BindingList<BaseFuncRes> reses)
        {
            forNextCheck();
            // A null list just clears both boxes; their Tags keep whatever they held.
            if (reses == null)
            {
                chkTimeDisplay.Checked = false;
                chkCoilLmt.Checked = false;
                return;
            }
            //遍历函数队列
            chkTimeDisplay.Checked = false;
            chkCoilLmt.Checked = false;
            // Both boxes start unchecked and are set by a scan of the queue. A later time function
            // overrides an earlier one, so the last NumericLogicCondition or ShowTimeAttributeFunc
            // decides chkTimeDisplay and its Tag. For example, a ShowTimeAttributeFunc with
            // NoDisplay followed by a coil limit function leaves time unchecked, and coil checked
            // with that function in its Tag.
            for (var i = 0; i < reses.Count; ++i)
            {
                var res = reses[i];
                if (res is NumericLogicCondition numericLogicCondition)
                {
                    chkTimeDisplay.Checked = numericLogicCondition.DisplayTime != UITimeParam.NoDisplay;
                    chkTimeDisplay.Tag = numericLogicCondition;
                    continue;
                }
                if (res is ShowTimeAttributeFunc showTimeAttribute)
                {
                    chkTimeDisplay.Checked = showTimeAttribute.DisplayTime != UITimeParam.NoDisplay;
                    chkTimeDisplay.Tag = showTimeAttribute;
                    continue;
                }
                // Any coil limit function ticks the box, and nothing in the loop unticks it.
                if (res is NineTwelveCoilLimitFunc elevenCoilLimitFunc)
                {
                    chkCoilLmt.Checked = true;
                    chkCoilLmt.Tag = elevenCoilLimitFunc;
                }
            }
            forNextCheck();
        }
        private void SetActionMode(int opt)
        {
            FunctionDomainObject.ActionMode = (FunctionDomainActionMode)opt;
        }
        private int GetActionMode()
        {
            return (int)FunctionDomainObject.ActionMode;
        }

        private void RdoBtn_CheckedChanged(object sender, EventArgs e)
        {
            var curBtn = (RadioButton)sender;
            // CheckedChanged also fires for the button losing its check, so only the newly checked
            // one sets the mode, parsed from its Tag text, 0 or 1 in the designer.
            if (curBtn.Checked)
                SetActionMode(int.Parse(curBtn.Tag.ToString()));
        }

        private void ChkCoilLmt_CheckedChanged(object sender, EventArgs e)
        {
            // Both check boxes have AutoCheck off, so their state changes only from code, and
            // these handlers show or hide the matching button.
            btnCoilLmt.Visible = chkCoilLmt.Checked;
        }

        private void ChkTimeDisplay_CheckedChanged(object sender, EventArgs e)
        {
            btnTimeDisplay.Visible = chkTimeDisplay.Checked;
        }

        private void BtnTrigger_Click(object sender, EventArgs e)
        {
            // ActionModeParam is set before the shared ActionModeSetForm opens on the unit; the
            // numeric button sets NumericalShow there instead.
            FunctionDomainObject.ActionModeParam = FunctionDomainObject.NotificationToDisplay;
            var dlg = new ActionModeSetForm();
            dlg.OwnerUnit = FunctionDomainObject;
            dlg.ShowDialog();
        }

        private void BtnNumericLogicCondition_Click(object sender, EventArgs e)
        {
            FunctionDomainObject.ActionModeParam = FunctionDomainObject.NumericalShow;
            var dlg = new ActionModeSetForm();
            dlg.OwnerUnit = FunctionDomainObject;
            dlg.ShowDialog();
        }

        private void BtnCoilLmt_Click(object sender, EventArgs e)
        {
            // The Tag must hold the NineTwelveCoilLimitFunc that UpdateUsedCtrl stored; the button
            // is only visible while the box is checked.
            var coilLimitFunc = (NineTwelveCoilLimitFunc)chkCoilLmt.Tag;
            var showForm = new CoilLimitForm(coilLimitFunc);
            showForm.ShowDialog(this);
        }

        private void BtnTimeDisplay_Click(object sender, EventArgs e)
        {
            // Uses the time-attribute function kept in chkTimeDisplay.Tag by UpdateUsedCtrl.
            var showForm = new ShowTimeAttributeForm(chkTimeDisplay.Tag as ShowTimeAttributeFunc);
            showForm.ShowDialog(this);
        }

        private void BtnAdd_MouseClick(object sender, MouseEventArgs e)
        {
            // The new function is appended to Functions before any check. Ids 3 and 4 leave it in
            // the queue, open the middle-variable dialog and return without base.AddButton.
            var effectConditionFunc = CreateFuncRes(-1) as EffectConditionFunc;
            if (effectConditionFunc != null && (effectConditionFunc.Id == 3 || effectConditionFunc.Id == 4))
            {
                System.Diagnostics.Debug.Assert(FunctionDomainObject.OwnerUnit != null);
                // An empty Location is filled from ModuleSymbol before that dialog opens.
                if (string.IsNullOrEmpty(FunctionDomainObject.Location))
                {
                    FunctionDomainObject.Location = FunctionDomainObject.ModuleSymbol;
                }

                var dlg = new FunctionDomainMiddleVarForm(effectConditionFunc);
                dlg.ShowDialog();
                return;
            }
            base.AddButton(e);
            // Ids 5 and 19 tick their boxes and rerun the load handler, which rebinds the list and
            // rechecks both boxes from the queue.
            if (effectConditionFunc != null)
            {
                if (effectConditionFunc.Id == 5)
                {
                    chkTimeDisplay.Checked = true;
                    FunctionDomainForm_Load(null, null);
                }
                else if (effectConditionFunc.Id == 19)
                {
                    chkCoilLmt.Checked = true;
                    FunctionDomainForm_Load(null, null);
                }
            }
            // The id is rewritten only after the checks above: 29 for a
            // Jump_to_the_previous_screen shortcut, the Default argument for any other shortcut,
            // and left as it is when there is no shortcut.
            if (null != FunctionDomainObject.ShortcutInfo)
            {
                switch (FunctionDomainObject.ShortcutInfo.ResourceName)
                {
                    case "Jump_to_the_previous_screen":
                        if (effectConditionFunc != null)
                            effectConditionFunc.Id = 29;
                        break;
                    default:
                        if (effectConditionFunc != null)
                            effectConditionFunc.Id = (int)EffectConditionFunArgument.Default;
                        break;
                }
            }
        }


        /// <summary>
        /// Asks ResourcesManager for the function of the given number and appends it to Functions
        /// before returning it.
        /// </summary>
        private BaseFuncRes CreateFuncRes(int func)
        {
            var baseFuncRes = ResourcesManager.GetInstance().GetFuncRes(func);
            FunctionDomainObject.Functions.Add(baseFuncRes);
            return baseFuncRes;
        }

        private void BtnDel_MouseClick(object sender, MouseEventArgs e)
        {
            // Layout is suspended around each base list operation and resumed with a forced layout
            // once it is done.
            SuspendLayout();
            DelButton(e);
            ResumeLayout(true);
        }

        private void BtnUp_MouseClick(object sender, MouseEventArgs e)
        {
            SuspendLayout();
            UpButton(e);
            ResumeLayout(true);
        }

        private void BtnDown_MouseClick(object sender, MouseEventArgs e)
        {
            SuspendLayout();
            DownButton(e);
            ResumeLayout(true);
        }

        private void LstSel_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // With no selection there is nothing to copy.
            if (lstSel.SelectedIndex < 0)
                return;
            var res = (BaseFuncRes)lstSel.Items[lstSel.SelectedIndex];
            // Each case puts the item's Id, read through the type the case names, on the clipboard
            // as text, and the list is rebound afterwards.
            switch (res.Id)
            {
                case -1:
                    Clipboard.SetText(((FuncResIfElse)res).Id.ToString());
                    break;
                case (int)Funcs.NumericLogicCondition:
                    Clipboard.SetText(((NumericLogicCondition)res).Id.ToString());
                    break;
                case (int)Funcs.JumpToAnotherScreen:
                    Clipboard.SetText(((JumpToAnotherScreenFunc)res).Id.ToString());
                    break;
                case (int)Funcs.CallFunction:
                    Clipboard.SetText(((FunctionCallFunc)res).Id.ToString());
                    break;
                case (int)Funcs.SetVariablebit2:case (int)Funcs.SetWord2:case (int)Funcs.SetDoubleWord2:
                    Clipboard.SetText(((SetDataFunc)res).Id.ToString());
                    break;
                default:
                    Clipboard.SetText(res.Id.ToString());
                    break;
            }
            SetBindingSource(FunctionDomainObject.Functions);
        }
        private void LstSel_DrawItem(object sender, DrawItemEventArgs e)
        {
            every_item = e; mytext.AttachListBox(lstSel);
        }
        private void LstSel_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            // Every row of the owner-drawn list gets a fixed height of 16 pixels.
            e.ItemHeight = 16;
        }

        private void LstFuncs_DrawItem(object sender, DrawItemEventArgs e)
        {
            every_item = e; mytext.AttachListBox(lstFuncs);
        }

        private void LstFuncs_MouseMove(object sender, MouseEventArgs e)
        {
        }
        private void LstFuncs_MouseLeave(object sender, EventArgs e)
        {
            // The selection is checked against the count of Functions so a stale index cannot read
            // past the list; the tooltip on lstSel then shows that function's DomainScript.
            if (lstSel.SelectedIndex < 0 || lstSel.SelectedIndex >= FunctionDomainObject.Functions.Count)
                return;
            this.toolTip.SetToolTip(this.lstSel, FunctionDomainObject.Functions[lstSel.SelectedIndex].DomainScript);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.chkTimeDisplay = new System.Windows.Forms.DDHMICheckBox();
            this.chkCoilLmt = new System.Windows.Forms.DDHMICheckBox();
            this.grp3 = new System.Windows.Forms.GroupBox();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.grp4 = new System.Windows.Forms.GroupBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnCoilLmt = new System.Windows.Forms.DDHMIButton();
            this.btnNumericLogicCondition = new System.Windows.Forms.DDHMIButton();
            this.btnTimeDisplay = new System.Windows.Forms.DDHMIButton();
            this.btnTrigger = new System.Windows.Forms.DDHMIButton();
            ((System.ComponentModel.ISupportInitialize)(this.bpChange)).BeginInit();
            this.grpFuncList.SuspendLayout();
            this.grp3.SuspendLayout();
            this.grp4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(8, 158);
            this.btnAdd.SetProperties(new Hmi.UI.ImageButtonProperties("", "", "", "b", "", "", "", true, 1, 0));
            // 
            // btnDel
            // 
            this.btnDel.Location = new System.Drawing.Point(8, 192);
            this.btnDel.SetProperties(new Hmi.UI.ImageButtonProperties("", "", "", "删", "", "", "", true, 1, 0));
            // 
            // btnUp
            // 
            this.btnUp.Location = new System.Drawing.Point(8, 226);
            this.btnUp.SetProperties(new Hmi.UI.ImageButtonProperties("", "", "", "top", "", "", "", true, 1, 0));
            // 
            // btnDown
            // 
            this.btnDown.Location = new System.Drawing.Point(8, 260);
            this.btnDown.SetProperties(new Hmi.UI.ImageButtonProperties("", "", "", "down", "", "", "", true, 1, 0));
            // 
            // grpFuncList
            // 
            this.grpFuncList.BotColor = System.Drawing.Color.Gainsboro;
            this.grpFuncList.Border = true;
            this.grpFuncList.BorderColor = System.Drawing.Color.Black;
            this.grpFuncList.Controls.Add(this.groupBox1);
            this.grpFuncList.Controls.Add(this.radioButton4);
            this.grpFuncList.Controls.Add(this.radioButton3);
            this.grpFuncList.Controls.Add(this.radioButton2);
            this.grpFuncList.Controls.Add(this.radioButton1);
            this.grpFuncList.Controls.Add(this.chkTimeDisplay);
            this.grpFuncList.Controls.Add(this.chkCoilLmt);
            this.grpFuncList.Controls.Add(this.grp3);
            this.grpFuncList.Controls.Add(this.grp4);
            this.grpFuncList.Size = new System.Drawing.Size(672, 299);
            this.grpFuncList.TabTopColor = System.Drawing.Color.SeaGreen;
            this.grpFuncList.Controls.SetChildIndex(this.btnAdd, 0);
            this.grpFuncList.Controls.SetChildIndex(this.btnDel, 0);
            this.grpFuncList.Controls.SetChildIndex(this.btnUp, 0);
            this.grpFuncList.Controls.SetChildIndex(this.btnDown, 0);
            this.grpFuncList.Controls.SetChildIndex(this.grp4, 0);
            this.grpFuncList.Controls.SetChildIndex(this.grp3, 0);
            this.grpFuncList.Controls.SetChildIndex(this.chkCoilLmt, 0);
            this.grpFuncList.Controls.SetChildIndex(this.chkTimeDisplay, 0);
            this.grpFuncList.Controls.SetChildIndex(this.radioButton1, 0);
            this.grpFuncList.Controls.SetChildIndex(this.radioButton2, 0);
            this.grpFuncList.Controls.SetChildIndex(this.radioButton3, 0);
            this.grpFuncList.Controls.SetChildIndex(this.radioButton4, 0);
            this.grpFuncList.Controls.SetChildIndex(this.groupBox1, 0);
            this.grpFuncList.IconTabText = "";
            // 
            // radioButton4
            // 
            this.radioButton4.BackColor = System.Drawing.Color.Transparent;
            this.radioButton4.Location = new System.Drawing.Point(142, 21);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new System.Drawing.Size(42, 19);
            this.radioButton4.TabIndex = 7;
            this.radioButton4.Tag = "0";
            this.radioButton4.Text = "所有画面";
            this.radioButton4.Visible = false;
            // 
            // radioButton3
            // 
            this.radioButton3.BackColor = System.Drawing.Color.Transparent;
            this.radioButton3.Location = new System.Drawing.Point(98, 21);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(38, 19);
            this.radioButton3.TabIndex = 6;
            this.radioButton3.Tag = "0";
            this.radioButton3.Text = "本窗";
            this.radioButton3.Visible = false;
            // 
            // radioButton2
            // 
            this.radioButton2.BackColor = System.Drawing.Color.Transparent;
            this.radioButton2.Location = new System.Drawing.Point(183, 46);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(65, 19);
            this.radioButton2.TabIndex = 5;
            this.radioButton2.Tag = "1";
            this.radioButton2.Text = "即时显示";
            this.radioButton2.Visible = false;
            // 
            // chkTimeDisplay
            // 
            this.chkTimeDisplay.AutoCheck = false;
            this.chkTimeDisplay.BackColor = System.Drawing.Color.Transparent;
            this.chkTimeDisplay.Location = new System.Drawing.Point(183, 69);
            this.chkTimeDisplay.Name = "chkTimeDisplay";
            this.chkTimeDisplay.Size = new System.Drawing.Size(97, 19);
            this.chkTimeDisplay.SmallBlock = true;
            this.chkTimeDisplay.TabIndex = 9;
            this.chkTimeDisplay.Text = "显示时段";
            this.chkTimeDisplay.CheckedChanged += new System.EventHandler(this.ChkTimeDisplay_CheckedChanged);
            // 
            // chkCoilLmt
            // 
            this.chkCoilLmt.AutoCheck = false;
            this.chkCoilLmt.BackColor = System.Drawing.Color.Transparent;
            this.chkCoilLmt.Location = new System.Drawing.Point(139, 92);
            this.chkCoilLmt.Name = "chkCoilLmt";
            this.chkCoilLmt.Size = new System.Drawing.Size(136, 19);
            this.chkCoilLmt.SmallBlock = true;
            this.chkCoilLmt.TabIndex = 10;
            this.chkCoilLmt.Text = "线圈动作限制";
            this.chkCoilLmt.CheckedChanged += new System.EventHandler(this.ChkCoilLmt_CheckedChanged);
            // 
            // grp3
            // 
            this.grp3.BackColor = System.Drawing.Color.Transparent;
            this.grp3.Controls.Add(this.lstSel);
            this.grp3.Location = new System.Drawing.Point(96, 145);
            this.grp3.Name = "grp3";
            this.grp3.Size = new System.Drawing.Size(160, 139);
            this.grp3.TabIndex = 7;
            this.grp3.TabStop = false;
            this.grp3.Text = "执行队列";
            // 
            // radioButton1
            // 
            this.radioButton1.BackColor = System.Drawing.Color.Transparent;
            this.radioButton1.Location = new System.Drawing.Point(139, 46);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(38, 19);
            this.radioButton1.TabIndex = 4;
            this.radioButton1.Tag = "1";
            this.radioButton1.Text = "闪烁";
            this.radioButton1.Visible = false;
            // 
            // grp4
            // 
            this.grp4.BackColor = System.Drawing.Color.Transparent;
            this.grp4.Controls.Add(this.mylst);
            this.grp4.ForeColor = System.Drawing.Color.Red;
            this.grp4.Location = new System.Drawing.Point(96, 6);
            this.grp4.Name = "grp4";
            this.grp4.Size = new System.Drawing.Size(474, 129);
            this.grp4.TabIndex = 8;
            this.grp4.TabStop = false;
            this.grp4.Text = "功能集";
            // 
            // toolTip
            // 
            this.toolTip.BackColor = System.Drawing.Color.White;
            this.toolTip.ForeColor = System.Drawing.Color.Black;
            this.toolTip.OwnerDraw = true;
            this.toolTip.Popup += new System.Windows.Forms.PopupEventHandler(this.toolTip_Popup);
            this.toolTip.Draw += new System.Windows.Forms.DrawToolTipEventHandler(this.toolTip_Draw);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.btnCoilLmt);
            this.groupBox1.Controls.Add(this.btnNumericLogicCondition);
            this.groupBox1.Controls.Add(this.btnTimeDisplay);
            this.groupBox1.Controls.Add(this.btnTrigger);
            this.groupBox1.ForeColor = System.Drawing.Color.Red;
            this.groupBox1.Location = new System.Drawing.Point(281, 145);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(290, 139);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "工作模式";
            // 
            // btnCoilLmt
            // 
            this.btnCoilLmt.Location = new System.Drawing.Point(123, 47);
            this.btnCoilLmt.Name = "btnCoilLmt";
            this.btnCoilLmt.SetSvgImage("");
            this.btnCoilLmt.Size = new System.Drawing.Size(99, 23);
            this.btnCoilLmt.SvgSize = new System.Drawing.Size(24, 24);
            this.btnCoilLmt.TabIndex = 12;
            this.btnCoilLmt.Text = "动作限制";
            this.btnCoilLmt.UseVisualStyleBackColor = true;
            this.btnCoilLmt.Click += new System.EventHandler(this.BtnCoilLmt_Click);
            // 
            // btnNumericLogicCondition
            // 
            this.btnNumericLogicCondition.Location = new System.Drawing.Point(16, 46);
            this.btnNumericLogicCondition.Name = "btnNumericLogicCondition";
            this.btnNumericLogicCondition.SetSvgImage("");
            this.btnNumericLogicCondition.Size = new System.Drawing.Size(99, 26);
            this.btnNumericLogicCondition.SvgSize = new System.Drawing.Size(24, 24);
            this.btnNumericLogicCondition.TabIndex = 11;
            this.btnNumericLogicCondition.Text = "判式显示";
            this.btnNumericLogicCondition.Click += new System.EventHandler(this.BtnNumericLogicCondition_Click);
            // 
            // btnTimeDisplay
            // 
            this.btnTimeDisplay.Location = new System.Drawing.Point(230, 47);
            this.btnTimeDisplay.Name = "btnTimeDisplay";
            this.btnTimeDisplay.SetSvgImage("");
            this.btnTimeDisplay.Size = new System.Drawing.Size(99, 23);
            this.btnTimeDisplay.SvgSize = new System.Drawing.Size(24, 24);
            this.btnTimeDisplay.TabIndex = 10;
            this.btnTimeDisplay.Text = "时段属性";
            this.btnTimeDisplay.UseVisualStyleBackColor = true;
            this.btnTimeDisplay.Click += new System.EventHandler(this.BtnTimeDisplay_Click);
            // 
            // btnTrigger
            // 
            this.btnTrigger.Location = new System.Drawing.Point(16, 16);
            this.btnTrigger.Name = "btnTrigger";
            this.btnTrigger.SetSvgImage("");
            this.btnTrigger.Size = new System.Drawing.Size(99, 24);
            this.btnTrigger.SvgSize = new System.Drawing.Size(24, 24);
            this.btnTrigger.TabIndex = 9;
            this.btnTrigger.Text = "触发显示";
            this.btnTrigger.UseVisualStyleBackColor = true;
            this.btnTrigger.Visible = false;
            this.btnTrigger.Click += new System.EventHandler(this.BtnTrigger_Click);
            // 
            // FunctionDomainForm
            // 
            this.ClientSize = new System.Drawing.Size(674, 299);
            this.Font = new System.Drawing.Font("宋体", 9.75F);
            this.Load += new System.EventHandler(this.FunctionDomainForm_Load);
            this.Controls.SetChildIndex(this.btnAdd, 0);
            this.Controls.SetChildIndex(this.btnDel, 0);
            this.Controls.SetChildIndex(this.btnUp, 0);
            this.Controls.SetChildIndex(this.btnDown, 0);
            this.Controls.SetChildIndex(this.btnDefault, 0);
            this.Controls.SetChildIndex(this.btnCopyProp, 0);
            this.Controls.SetChildIndex(this.btnPasteProp, 0);
            this.Controls.SetChildIndex(this.grpFuncList, 0);
            ((System.ComponentModel.ISupportInitialize)(this.bpChange)).EndInit();
            this.grpFuncList.ResumeLayout(false);
            this.grp3.ResumeLayout(false);
            this.grp4.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        /// <summary>
        /// Fills a white-to-red gradient box at the top left and a yellow-to-white one below it,
        /// then draws the system shield icon at the origin.
        /// </summary>
        private void DrawGradientBackground(object sende, PaintEventArgs e)
        {
            Graphics graphics = e.Graphics;
            System.Drawing.Drawing2D.LinearGradientBrush mybrush = new System.Drawing.Drawing2D.LinearGradientBrush(new System.Drawing.Point(20, 0), new System.Drawing.Point(100, 40), System.Drawing.Color.White, Color.Red);
            graphics.FillRectangle(mybrush, new Rectangle(0, 0, 115, 40));
            graphics.FillRectangle(
            new System.Drawing.Drawing2D.LinearGradientBrush(new System.Drawing.Point(55, 50), new System.Drawing.Point(70, 80), System.Drawing.Color.Yellow, System.Drawing.Color.White), new Rectangle(30, 40, 150, 150));
            graphics.DrawImage(System.Drawing.SystemIcons.Shield.ToBitmap(), 0, 0);

        }
    }
}
