/*
 * Edits a recipe-transfer unit in a tabbed property dialog. The constructor subscribes the
 * handlers, the Load handler copies the unit's settings into the controls, and OnOk writes them
 * back. OnApply runs OnOk, passes the unit to the update callback, and then carries on with a
 * fresh clone. Variables picked with the variable buttons wait in the four DataVarInfo fields
 * until OnOk stores them on the unit's reference objects. Per-state text styles are edited in the
 * tmpStyles copy, indexed by status, which the status combo, the image panel and the sync button
 * all share; that copy becomes the unit's Css only in OnOk.
 */
using DotNet.Utilities;
using Hmi.BaseTool;
using Hmi.Core.Tool;
using Hmi.Project;
using Hmi.Project.DataTables;
using Hmi.Project.Units.Style;
using Hmi.Project.Var;
using Hmi.UI;
using Hmi.UI.Forms;
using Hmi.UI.UI.UserControls;
using Hmi.Units.Component.BasePanelHandle;
using Hmi.OBVITEC.Core.Tool;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Hmi.Units.Component.Recipe
{
    public partial class RecipeTransferForm : HMIBaseForm
    {
        /// <summary>
        /// The unit being edited. OnOk writes into it directly, and OnApply replaces it with a deep
        /// clone after handing it on.
        /// </summary>
        private RecipeTransferUnit recipeTransferUnit;

        public RecipeTransferUnit RecipeTransferObject
        {
            get { return recipeTransferUnit; }
            set { recipeTransferUnit = value; }
        }

        /// <summary>
        /// Recipe table from the current project, captured once here. Both the Load handler and the
        /// recipe editor button bind the combo to its Get() result.
        /// </summary>
        private RecipeDT recipeDt;

        /// <summary>
        /// Pending trigger variables for register control. Index 0 is download to PLC and index 1
        /// is upload from PLC, matching TransmitVarIdRefs and TriggerFunc. Each slot is passed by
        /// ref to PartHelper in Load and BtnVar_Click.
        /// </summary>
        private DataVarInfo[] transmitVarInfos;
        /// <summary>
        /// Pending recipe-id variable. OnOk stores it only while chkRecipeVar is checked and it is
        /// non-null; otherwise the unit's reference is cleared.
        /// </summary>
        private DataVarInfo recipeIdVarInfo;
        /// <summary>
        /// Pending transfer-complete flag variable. OnOk writes it to CompleteVarIdRef only while
        /// chkComplete is checked.
        /// </summary>
        private DataVarInfo completeVarInfo;

        /// <summary>
        /// Working copy of the per-state styles, one entry per entry of Css, so status indexes it
        /// directly.
        /// </summary>
        private StringStyle[] tmpStyles;
        //界面状态
        private int status = 0;
        /// <summary>
        /// Called by OnApply with the unit and 0. It may be null, which is why the call uses the
        /// null-conditional operator.
        /// </summary>
        private UpdatePropertyDel updateHandler = null;

        /// <summary>
        /// Created in the Load handler, so OnApply and the status handler both rely on Load having
        /// run first.
        /// </summary>
        private MutiFontControl _mutiFont;

        /// <summary>
        /// No control is filled with values here; that waits for the Load handler. As a result,
        /// every handler fired during Load already finds the unit and the callback stored.
        /// </summary>
        public RecipeTransferForm(RecipeTransferUnit recipeTransferUnit, UpdatePropertyDel updateHandler)
        {
            InitializeComponent();

            LanguageHelper.Ins.SetControlLaunguage(this);

            this.recipeTransferUnit = recipeTransferUnit;
            this.updateHandler = updateHandler;
            this.recipeDt = Hmi.UI.UIHelper.Ins.Project.DataTables.XJRecipeDT;

            // Two slots, one per transfer direction. Both are null until Load passes them to
            // PartHelper.
            this.transmitVarInfos = new DataVarInfo[2];

            this.Load += new EventHandler(RecipeTransferForm_Load);

            // The three radios share one handler that switches on the sender's Name. The Name
            // strings in these handlers must therefore match the designer names.
            this.rdoDownToPLC.CheckedChanged += new EventHandler(RdoBtn_CheckedChanged);
            this.rdoUpFromPLC.CheckedChanged += new EventHandler(RdoBtn_CheckedChanged);
            this.rdoVarControl.CheckedChanged += new EventHandler(RdoBtn_CheckedChanged);

            this.chkDownToPLC.CheckedChanged += new EventHandler(ChkBox_CheckedChanged);
            this.chkUpFromPLC.CheckedChanged += new EventHandler(ChkBox_CheckedChanged);

            this.cmbRecipe.SelectedIndexChanged += new EventHandler(CmbRecipe_SelectedIndexChanged);
            this.btnEditRecipe.Click += new EventHandler(BtnEditRecipe_Click);
            this.chkRecipeVar.CheckedChanged += new EventHandler(ChkRecipeVar_CheckedChanged);
            this.btnRecipeVar.Click += new EventHandler(BtnVar_Click);

            this.chkComplete.CheckedChanged += new EventHandler(ChkComplete_CheckedChanged);

            // These three buttons and btnRecipeVar share BtnVar_Click, which also dispatches on
            // Name.
            this.btnDownToPLC.Click += new EventHandler(BtnVar_Click);
            this.btnUpFromPLC.Click += new EventHandler(BtnVar_Click);
            this.btnCompleteVar.Click += new EventHandler(BtnVar_Click);

            this.btnSync.MouseClick += new MouseEventHandler(BtnSync_MouseClick);

            // The three group boxes are repainted through GrpHelper on every Paint event.
            this.grpTransferDir.Paint += delegate (object sender, PaintEventArgs e)
            {
                GrpHelper.Paint(grpTransferDir);
            };
            this.grpPlcAddr.Paint += delegate (object sender, PaintEventArgs e)
            {
                GrpHelper.Paint(grpPlcAddr);
            };
            this.grpFont.Paint += delegate (object sender, PaintEventArgs e)
            {
                GrpHelper.Paint(grpFont);
            };
        }

        /// <summary>
        /// Order matters here. The radio is set before the check boxes, so their visibility
        /// handlers see the final mode. The recipe list is bound before its Text is set, so the
        /// stored name can select a matching item. cmbStatus is bound before status is read from
        /// it.
        /// </summary>
        private void RecipeTransferForm_Load(object sender, EventArgs e)
        {
            this.ctrlDescPanel.SetCtrlIdAndDesc(recipeTransferUnit);

            // An out-of-range Action leaves cmbAction unselected instead of throwing. For example,
            // 2 with two items is skipped.
            if (this.recipeTransferUnit.Action >= 0 && this.recipeTransferUnit.Action < this.cmbAction.Items.Count)
                this.cmbAction.SelectedIndex = this.recipeTransferUnit.Action;

            // A TransmitMode other than 0, 1 or 2 leaves all three radios unchecked. OnOk would
            // then save it as 2, because neither of the first two radios is checked.
            switch (this.recipeTransferUnit.TransmitMode)
            {
                case 0:
                    this.rdoDownToPLC.Checked = true;
                    break;
                case 1:
                    this.rdoUpFromPLC.Checked = true;
                    break;
                case 2:
                    this.rdoVarControl.Checked = true;
                    break;
            }
            // The check box is ticked when the stored reference is non-empty, which raises
            // ChkBox_CheckedChanged.
            this.chkDownToPLC.Checked = !this.recipeTransferUnit.TransmitVarIdRefs[0].IsEmpty;
            PartHelper.InitControlByVar(this.recipeTransferUnit.TransmitVarIdRefs[0], ref transmitVarInfos[0], 1, this.btnDownToPLC);
            // TriggerFunc values index the two-entry edge combo directly. Any value outside -1 to
            // 1 would make the SelectedIndex setter throw.
            this.cmbDownToPLC.SelectedIndex = this.recipeTransferUnit.TriggerFunc[0];

            this.chkUpFromPLC.Checked = !this.recipeTransferUnit.TransmitVarIdRefs[1].IsEmpty;
            PartHelper.InitControlByVar(this.recipeTransferUnit.TransmitVarIdRefs[1], ref transmitVarInfos[1], 1, this.btnUpFromPLC);
            this.cmbUpFromPLC.SelectedIndex = this.recipeTransferUnit.TriggerFunc[1];

            this.cmbRecipe.DataSource = this.recipeDt.Get();
            this.cmbRecipe.DisplayMember = "RecipeTag";
            this.cmbRecipe.Text = recipeTransferUnit.RecipeId;

            this.chkRecipeVar.Checked = !this.recipeTransferUnit.RecipeIdVarId.IsEmpty;
            PartHelper.InitControlByVar(this.recipeTransferUnit.RecipeIdVarId, ref recipeIdVarInfo, 0, this.btnRecipeVar);

            // The length is shown only when the stored RecipeId matched an entry in the list.
            if (cmbRecipe.SelectedItem != null)
                this.txtRecipeLen.Text = ((RecipeTable)cmbRecipe.SelectedItem).RecipeLen.ToString();

            // These two dvPlc flags override the designer values before the panel is initialized.
            // The stored PLC address is loaded only if InitialAddrPanel returns true.
            this.dvPlc.IsSupportChar = true;
            this.dvPlc.IsLabelArray = true;
            if (dvPlc.InitialAddrPanel())
                this.dvPlc.SetAddr(this.recipeTransferUnit.PlcVarIdRef, null, 0);

            this.chkComplete.Checked = !this.recipeTransferUnit.CompleteVarIdRef.IsEmpty;
            PartHelper.InitControlByVar(this.recipeTransferUnit.CompleteVarIdRef, ref completeVarInfo, 1, this.btnCompleteVar);

            this.imgPanel.CtrlName = recipeTransferUnit.CtrlName;
            this.imgPanel.WinNo = (ushort)recipeTransferUnit.WinNo;
            // The second argument is true only when both of the first two Keys are non-empty.
            this.imgPanel.Init(recipeTransferUnit.Keys, recipeTransferUnit.Keys[0].IsEmpty == false && recipeTransferUnit.Keys[1].IsEmpty == false);
            this.imgPanel.SetStrings(recipeTransferUnit.Txt.DefaultText, recipeTransferUnit.Css);
            this.imgPanel.SelectedStateChanged += new ImageSetPanel.StateHandler(ImgPanel_SelectedStateChanged);

            // 界面状态初始化
            this.cmbStatus.DataSource = Enumerable.Range(0, recipeTransferUnit.Css.Length).ToList();
            // Subscribed only after binding. Binding selects an item, and the handler would
            // otherwise call _mutiFont before it is created below. With three styles, for example,
            // the combo lists 0, 1 and 2.
            this.cmbStatus.SelectedIndexChanged += new EventHandler(CmbStatus_SelectedIndexChanged);
            //实际操作的界面状态
            this.status = this.cmbStatus.SelectedIndex;
            // Deep copy, so style edits do not reach the unit until OnOk assigns the copy to Css.
            this.tmpStyles = SerializableHelper.DeepCopyByBinary(recipeTransferUnit.Css);

            _mutiFont = new MutiFontControl(this.multiLangsPanel, this.stringPanel, this.imgPanel, null, null);
            _mutiFont.SetStyle(this.tmpStyles[this.status], -1);

            this.multiLangsPanel.LoadMultiLanguagePanel(recipeTransferUnit.Txt, recipeTransferUnit.Css[this.status], null);

            this.securityPanel.SetSecureProperty(recipeTransferUnit.Perm);
            this.locationPanel.SetControlSize(recipeTransferUnit);
        }

        /// <summary>
        /// base.OnOk always runs first. If no recipe is selected and no register supplies the id, a
        /// notice is shown and DialogResult is set to None, so the dialog stays open and nothing is
        /// written. Otherwise every tab is written back into the unit.
        /// </summary>
        protected override void OnOk()
        {
            base.OnOk();

            if (this.cmbRecipe.SelectedItem == null && !chkRecipeVar.Checked)
            {
                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("请设置配方源"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.DialogResult = DialogResult.None;
                return;
            }

            this.locationPanel.GetControlSize(recipeTransferUnit);
            recipeTransferUnit.CtrlDescription = ctrlDescPanel.CtrlDesc;

            this.recipeTransferUnit.Action = this.cmbAction.SelectedIndex;

            // Mode from the radios: download is 0, upload is 1, and anything else is 2.
            this.recipeTransferUnit.TransmitMode = this.rdoDownToPLC.Checked ? 0 : (this.rdoUpFromPLC.Checked ? 1 : 2);
            // Only register-control mode keeps trigger variables. A direction stores its variable
            // only when its box is ticked and a variable was chosen; otherwise null is passed.
            // Other modes clear both references.
            if (this.recipeTransferUnit.TransmitMode == 2)
            {
                PartHelper.UpdateVarIdRef(this.recipeTransferUnit.TransmitVarIdRefs[0], this.chkDownToPLC.Checked && transmitVarInfos[0]!=null ? transmitVarInfos[0] : null,
                    this.recipeTransferUnit.CtrlName, this.recipeTransferUnit.WinNo);
                PartHelper.UpdateVarIdRef(this.recipeTransferUnit.TransmitVarIdRefs[1], this.chkUpFromPLC.Checked && transmitVarInfos[1]!=null ? transmitVarInfos[1] : null,
                    this.recipeTransferUnit.CtrlName, this.recipeTransferUnit.WinNo);
            }
            else
            {
                if (!this.recipeTransferUnit.TransmitVarIdRefs[0].IsEmpty)
                {
                    this.recipeTransferUnit.TransmitVarIdRefs[0].Clear();
                }
                if (!this.recipeTransferUnit.TransmitVarIdRefs[1].IsEmpty)
                {
                    this.recipeTransferUnit.TransmitVarIdRefs[1].Clear();
                }
            }
            // The edge choices are saved in every mode, even when the triggers were just cleared.
            this.recipeTransferUnit.TriggerFunc[0] = this.cmbDownToPLC.SelectedIndex;
            this.recipeTransferUnit.TriggerFunc[1] = this.cmbUpFromPLC.SelectedIndex;

            this.recipeTransferUnit.RecipeId = this.cmbRecipe.Text;

            // Records this control, by name and window, as a user of the selected recipe.
            UIHelper.Ins.Project.DataTables.XJRecipeDT.UpdateUsedCtrl(recipeTransferUnit.RecipeId, recipeTransferUnit.CtrlName, recipeTransferUnit.WinNo);

            // The PLC address is left unchanged when dvPlc.OnOK returns false.
            if (dvPlc.OnOK(this.recipeTransferUnit.CtrlName, -10))
            {
                this.recipeTransferUnit.PlcVarIdRef = dvPlc.GetAddr();
            }

            // Stamps the control name and window onto the chosen variable and onto any offset
            // variable. It does this before attaching the variable, and again through the unit's
            // reference afterwards.
            if (chkRecipeVar.Checked && this.recipeIdVarInfo != null)
            {
                this.recipeIdVarInfo.CtrlName = this.recipeTransferUnit.CtrlName;
                this.recipeIdVarInfo.WinNo = (ushort)this.recipeTransferUnit.WinNo;

                if (this.recipeIdVarInfo.OffsetDataVar != null)
                {
                    this.recipeIdVarInfo.OffsetDataVar.CtrlName = this.recipeTransferUnit.CtrlName;
                    this.recipeIdVarInfo.OffsetDataVar.WinNo = (ushort)this.recipeTransferUnit.WinNo;
                }

                recipeTransferUnit.RecipeIdVarId.VarInfo = recipeIdVarInfo;

                if (recipeTransferUnit.RecipeIdVarId.VarInfo.OffsetDataVar != null)
                {
                    recipeTransferUnit.RecipeIdVarId.VarInfo.OffsetDataVar.CtrlName = this.recipeTransferUnit.CtrlName;
                    recipeTransferUnit.RecipeIdVarId.VarInfo.OffsetDataVar.WinNo = (ushort)this.recipeTransferUnit.WinNo;
                }
            }
            else
            {
                this.recipeTransferUnit.RecipeIdVarId.Clear();
            }

            //更新关联配方个数
            recipeTransferUnit.RecipeCount = PartHelper.GetRecipeCount(recipeTransferUnit.RecipeId, recipeTransferUnit.PlcVarIdRef);
            // The recipe count, derived from the recipe id and the PLC address, is copied onto the
            // PLC variable's Count.
            recipeTransferUnit.PlcVarIdRef.VarInfo.Count = recipeTransferUnit.RecipeCount;
            if (recipeTransferUnit.PlcVarIdRef.VarInfo.UsedLabelType == LabelUsedType.UsedUserLabel)
            {
                recipeTransferUnit.PlcVarIdRef.VarInfo.LabelType = 1;
            }
            //配方变量关联PLC地址，固定不可配置偏移变量
            recipeTransferUnit.PlcVarIdRef.VarInfo.IsAllowFraming = false;

            //配方传输完成标识
            if (this.chkComplete.Checked)
            {
                PartHelper.UpdateVarIdRef(recipeTransferUnit.CompleteVarIdRef, completeVarInfo,
                    recipeTransferUnit.CtrlName, recipeTransferUnit.WinNo);
            }
            else
            {
                if (!recipeTransferUnit.CompleteVarIdRef.IsEmpty)
                {
                    recipeTransferUnit.CompleteVarIdRef.VarInfo = null;
                }
            }

            // Both Txt and Css must be set before the text is measured below.
            recipeTransferUnit.Txt = this.multiLangsPanel.GetStringRes();

            _mutiFont.OnOK(tmpStyles, true);

            // The tmpStyles array itself becomes Css. Until OnApply copies it again, any later
            // edit to tmpStyles would go straight into the unit.
            recipeTransferUnit.Css = tmpStyles;

            //显示对象的实际大小（根据图形文字大小和显示对象大小自动调整）
            using (Graphics g = CreateGraphics())
            {
                // The minimum size is measured from the text of all states. Width and height only
                // ever grow: for example, a 40x20 unit with 60x18 text becomes 60x20.
                var m = PartHelper.GetTextSizeMuti(g, recipeTransferUnit.Txt, recipeTransferUnit.Css);

                recipeTransferUnit.MinSize = m;

                this.recipeTransferUnit.Width = Math.Max(this.recipeTransferUnit.Width, m.Width);
                this.recipeTransferUnit.Height = Math.Max(this.recipeTransferUnit.Height, m.Height);
            }
            // The image keys are replaced only when imgPanel.OnOk, given the final size, returns
            // true.
            if (this.imgPanel.OnOk(this.recipeTransferUnit.Width, this.recipeTransferUnit.Height))
            {
                recipeTransferUnit.Keys = this.imgPanel.GetResIdRefs();
            }

            // Called after Txt and Css have been assigned, so it checks the values just saved.
            FontHelper.VerifyFont(recipeTransferUnit.Txt, tmpStyles.ToList());

            this.securityPanel.GetSecureProperty(recipeTransferUnit.Perm, recipeTransferUnit.CtrlName);
        }

        /// <summary>
        /// First invalidates the old bounds with a 10-pixel margin on each side; for example, X=100
        /// and Width=50 cover 90 to 160. Then it saves, notifies the caller, switches to a clone,
        /// invalidates the new bounds without a margin, and disables Apply.
        /// </summary>
        protected override void OnApply()
        {
            base.OnApply();

            Rectangle rect = new Rectangle(recipeTransferUnit.X - 10, recipeTransferUnit.Y - 10, recipeTransferUnit.Width + 20, recipeTransferUnit.Height + 20);
            HMIApp.Ins.CurObvitec.ObvitecCore.InvalidateRectWithShapes(rect);

            OnOk();

            this.updateHandler?.Invoke(recipeTransferUnit, 0);

            // From here on the dialog edits a deep clone and a copy of its styles, which the font
            // panel is pointed at, so the object just handed to updateHandler is not touched by
            // later edits or Apply or OK clicks; a caller reading RecipeTransferObject after Apply
            // gets the clone.
            recipeTransferUnit = ObjectClone.DeepClone(recipeTransferUnit);
            this.tmpStyles = SerializableHelper.DeepCopyByBinary(recipeTransferUnit.Css);
            _mutiFont.SetStyle(this.tmpStyles[this.status], this.status);
            rect = new Rectangle(recipeTransferUnit.X, recipeTransferUnit.Y, recipeTransferUnit.Width, recipeTransferUnit.Height);
            HMIApp.Ins.CurObvitec.ObvitecCore.InvalidateRectWithShapes(rect);

            SetBtnApplyEnable(false);
        }

        /// <summary>
        /// Changing a radio raises this handler twice, once for the radio losing its check and once
        /// for the one gaining it. The Checked guards let only the newly checked radio relabel the
        /// captions, while the visibility block gives the same result both times.
        /// </summary>
        private void RdoBtn_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rdoBtn = sender as RadioButton;
            switch (rdoBtn.Name)
            {
                case "rdoDownToPLC":
                    if (rdoDownToPLC.Checked)
                    {
                        this.lblRecipe.Text = LanguageHelper.Ins.GetValueFromText("配 方  源");
                        this.grpPlcAddr.Text = LanguageHelper.Ins.GetValueFromText("PLC地址");
                    }
                    break;
                case "rdoUpFromPLC":
                    if (rdoUpFromPLC.Checked)
                    {
                        this.lblRecipe.Text = LanguageHelper.Ins.GetValueFromText("配      方");
                        this.grpPlcAddr.Text = LanguageHelper.Ins.GetValueFromText("PLC源地址");
                    }
                    break;
                case "rdoVarControl":
                    if (rdoVarControl.Checked)
                    {
                        this.lblRecipe.Text = LanguageHelper.Ins.GetValueFromText("配      方");
                        this.grpPlcAddr.Text = LanguageHelper.Ins.GetValueFromText("PLC地址");
                    }
                    break;
            }
            // Action controls are hidden in register mode. Trigger check boxes are shown only in
            // register mode, and their button and edge combo only when the box is also ticked.
            this.lblAction.Visible = !this.rdoVarControl.Checked;
            this.cmbAction.Visible = !this.rdoVarControl.Checked;

            this.chkDownToPLC.Visible = this.rdoVarControl.Checked;
            this.btnDownToPLC.Visible = this.rdoVarControl.Checked & this.chkDownToPLC.Checked;
            this.cmbDownToPLC.Visible = this.rdoVarControl.Checked & this.chkDownToPLC.Checked;
            this.chkUpFromPLC.Visible = this.rdoVarControl.Checked;
            this.btnUpFromPLC.Visible = this.rdoVarControl.Checked & this.chkUpFromPLC.Checked;
            this.cmbUpFromPLC.Visible = this.rdoVarControl.Checked & this.chkUpFromPLC.Checked;
        }

        /// <summary>
        /// Shows or hides one direction's variable button and edge combo as its box is ticked.
        /// </summary>
        private void ChkBox_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox chkBox = sender as CheckBox;
            switch (chkBox.Name)
            {
                case "chkDownToPLC":
                    this.btnDownToPLC.Visible = this.chkDownToPLC.Checked;
                    this.cmbDownToPLC.Visible = this.chkDownToPLC.Checked;
                    break;
                case "chkUpFromPLC":
                    this.btnUpFromPLC.Visible = this.chkUpFromPLC.Checked;
                    this.cmbUpFromPLC.Visible = this.chkUpFromPLC.Checked;
                    break;
            }
        }

        /// <summary>
        /// A null selection, for example while the list is being rebound, leaves the length text as
        /// it is.
        /// </summary>
        private void CmbRecipe_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 更新配方长度

            if (this.cmbRecipe.SelectedItem == null)
                return;

            RecipeTable recipe = this.cmbRecipe.SelectedItem as RecipeTable;
            this.txtRecipeLen.Text = recipe.RecipeLen.ToString();
        }

        /// <summary>
        /// Opens the recipe manager on the current recipe. On OK it sets DataSource to null first
        /// so the list is rebound from scratch, then selects the name the manager returns. An empty
        /// name clears the length instead.
        /// </summary>
        private void BtnEditRecipe_Click(object sender, EventArgs e)
        {
            RecipeManagerForm recipeForm = new RecipeManagerForm(recipeTransferUnit.CtrlName, recipeTransferUnit.WinNo)
            {
                RecipeName = cmbRecipe.Text
            };

            if (recipeForm.ShowDialog() == DialogResult.OK)
            {
                //更新配方列表信息
                cmbRecipe.DataSource = null;
                cmbRecipe.DataSource = this.recipeDt.Get();
                cmbRecipe.DisplayMember = "RecipeTag";

                // 判断是否为删除配方
                if (!String.IsNullOrEmpty(recipeForm.RecipeName))
                {
                    this.cmbRecipe.Text = recipeForm.RecipeName;
                    RecipeTable selectRecipe = (RecipeTable)this.cmbRecipe.SelectedItem;
                    this.txtRecipeLen.Text = selectRecipe.RecipeLen.ToString();
                }
                else
                {
                    this.txtRecipeLen.Clear();
                }
            }
        }

        /// <summary>
        /// A register-specified id disables the recipe combo and hides the length. OnOk still saves
        /// the combo's text as RecipeId.
        /// </summary>
        private void ChkRecipeVar_CheckedChanged(object sender, EventArgs e)
        {
            this.btnRecipeVar.Visible = this.chkRecipeVar.Checked;

            this.txtRecipeLen.Visible = !this.chkRecipeVar.Checked;
            lblRecipeLen.Visible = !this.chkRecipeVar.Checked;

            this.cmbRecipe.Enabled = !this.chkRecipeVar.Checked;
        }

        private void ChkComplete_CheckedChanged(object sender, EventArgs e)
        {
            this.btnCompleteVar.Visible = this.chkComplete.Checked;
        }

        /// <summary>
        /// Each field is passed by ref, so the chosen variable lands in the matching pending field.
        /// The recipe-id variable uses 0 where the others use 1, as in Load.
        /// </summary>
        private void BtnVar_Click(object sender, EventArgs e)
        {
            Button btn = sender as Button;
            switch (btn.Name)
            {
                case "btnDownToPLC":
                    PartHelper.SetControlByVar(ref transmitVarInfos[0], 1, btn, false);
                    break;
                case "btnUpFromPLC":
                    PartHelper.SetControlByVar(ref transmitVarInfos[1], 1, btn, false);
                    break;
                case "btnRecipeVar":
                    PartHelper.SetControlByVar(ref recipeIdVarInfo, 0, btn, false);
                    break;
                case "btnCompleteVar":
                    PartHelper.SetControlByVar(ref completeVarInfo, 1, btn, false);
                    break;
            }
        }

        /// <summary>
        /// Rejects -1 and any stale index before touching tmpStyles. Then it points the font panel
        /// at the selected state's style.
        /// </summary>
        private void CmbStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cmbStatus.SelectedIndex < 0 || this.cmbStatus.SelectedIndex >= this.cmbStatus.Items.Count)
                return;

            this.status = this.cmbStatus.SelectedIndex;

            _mutiFont.SetStyle(this.tmpStyles[status], this.status);
        }

        /// <summary>
        /// Takes the current state's font from the panel, then gives every other state its own deep
        /// clone, so later per-state edits stay independent. For example, with three states and
        /// status 1, slots 0 and 2 become clones of slot 1.
        /// </summary>
        private void BtnSync_MouseClick(object sender, MouseEventArgs e)
        {
            // 同步字体到所有状态
            this.tmpStyles[status] = this.stringPanel.GetFontProperty();

            for (int i = 0; i < this.tmpStyles.Length; i++)
            {
                if (i != this.status)
                {
                    this.tmpStyles[i] = ObjectClone.DeepClone(this.tmpStyles[status]);
                }
            }
        }

        /// <summary>
        /// Keeps the status combo in step with the image panel. Setting the index raises
        /// CmbStatus_SelectedIndexChanged, which updates status and the font panel.
        /// </summary>
        private void ImgPanel_SelectedStateChanged(object sender, EventArgs e)
        {
            if (this.cmbStatus.SelectedIndex != this.imgPanel.Status)
                this.cmbStatus.SelectedIndex = this.imgPanel.Status;
        }
    }
}
