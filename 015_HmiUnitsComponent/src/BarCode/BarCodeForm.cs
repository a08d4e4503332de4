/*
 * Provides a tabbed dialog that edits a BarCodeUnit's display, security and position settings. The
 * constructor copies the unit's values into the controls through the Set* methods. OK or Apply
 * first validates a fixed text through CheckStringInput and the native VerifyBarCodeParam check,
 * then writes the controls back into the unit through the Get* methods. The radio-button and combo
 * handlers call one another to keep the code type, encoding choice and visible controls
 * consistent. Apply hands the unit to the update delegate and then keeps editing a deep clone.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Hmi.BaseTool;
using Hmi.Project.Units;
using Hmi.Project.Units.Comm;
using Hmi.Project.Var;
using Hmi.UI;
using Hmi.UI.Forms;
using Hmi.OBVITEC.Core.Tool;

namespace Hmi.Units.Component.BarCode
{
    public class BarCodeForm : HMIBaseForm
    {
        private BarCodeUnit barCode;
        private bool okPassed;
        private TabControl tabControl1;
        private TabPage tbpDisplay;
        private TabPage tbpSecurity;
        private TabPage tbpPosition;
        private TableLayoutPanel tableLayoutPanel1;
        private ControlDescPanel controlDescPanel;
        private GroupBox groupBox1;
        private RadioButton rdbOneDimension;
        private RadioButton rdbTwoDimension;
        private GroupBox groupBox2;
        private ComboBox cboBarCodeType;
        private Label label1;
        private Label labelEncodingRule;
        private RadioButton rdbUniCode;
        private RadioButton rdbAscII;
        private GroupBox groupBox3;
        private RadioButton rdbRegisterValue;
        private RadioButton rdbConstValue;
        private Panel panelConstValue;
        private Panel panelRegisterValue;
        private GeneralAddrPanel dvRead;
        private TextBox txtboxConstValue;
        private ComboBox cboCorrectError;
        private Label labelCorrectError;
        private Label labelInputErrorMessage;
        private SecurityPanel securityPanel1;
        private Hmi.UI.UserControls.LocationPanel locationPanel1;

        /// <summary>
        /// Passes the combo's selected index as dimensionType and the text length as size. A return
        /// of 0 means the parameters are accepted, and OnOk maps the codes 5, 6 and 7 to messages.
        /// </summary>
        static int VerifyBarCodeParam(int dimensionType, bool twoDimen, string codevalue, int size) => HmiRenderLib.RenderLib.VerifyBarCodeParam(dimensionType, twoDimen, codevalue, size);
		
		/// <summary>
		/// Lazily creates an empty unit, so the Set* methods never dereference a null unit even
		/// when the constructor is given null.
		/// </summary>
		public BarCodeUnit BarCode
        {
            get
            {
                if (barCode == null)
                    barCode = new BarCodeUnit();
                return barCode;
            }
            set { barCode = value; }
            
        }

		private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The unit must be assigned before LoadBarCodeSetting, which reads it into the controls.
        /// Apply is disabled while a new control is being created, because there is no placed
        /// control to update yet.
        /// </summary>
        public BarCodeForm(BarCodeUnit barcode, UpdatePropertyDel updateProperty, bool isOnCreat)
        {
            BarCode = barcode;
			InitializeComponent();
			LanguageHelper.Ins.SetControlLaunguage(this);
            LoadBarCodeSetting();
            SetBtnApplyEnable(!isOnCreat);

            this.updatePropertyDel = updateProperty;
            this.Shown += BarCodeForm_Shown;
        }

        /// <summary>
        /// Re-runs the type-change logic once the form is visible. This sets the error-level
        /// visibility, the encoding choice and the input error label for the loaded type.
        /// </summary>
        void BarCodeForm_Shown(object sender, EventArgs e)
        {
            cboBarCodeType_SelectedIndexChanged(null,null);
        }
        
        private void LoadBarCodeSetting()
        {
            SetDisplayModule();
            SetSecurityModule();
            SetPositionModule();
        }
        /// <summary>
        /// OnOk may set DialogResult, so it is forced back to None to keep the dialog open. The
        /// unit is pushed only when validation passed. The deep clone then detaches further edits
        /// from the object just handed to the delegate, and the controls are reloaded from that
        /// copy.
        /// </summary>
        protected override void OnApply()
        {
            OnOk();
            DialogResult = System.Windows.Forms.DialogResult.None;
            if (!okPassed) return;
            updatePropertyDel(BarCode, 0);
            BarCode = ObjectClone.DeepClone(BarCode);
            LoadBarCodeSetting();
            HMIApp.Ins.CurObvitec.ObvitecCore.RefreshSelRectWithShapesInvalid();
        }


        #region OnOk

        /// <summary>
        /// Clears okPassed first, so any early return leaves Apply without pushing. Both validation
        /// steps run only for fixed content, because register content is not known at design time.
        /// </summary>
        protected override void OnOk()
        {
            okPassed = false;
            //验证
            if (this.rdbConstValue.Checked)
            {
                bool checkSuccessful = false;               
                string message = CheckStringInput(out checkSuccessful);
                //格式不正确, 不关闭该窗口.
                if (!checkSuccessful)
                {
                    MessageBox.Show(message);
                    DialogResult = System.Windows.Forms.DialogResult.None;
                    return;
                }
            }

            #region 增加验证功能
            
            if(this.rdbConstValue.Checked)
            {
                // With no type selected, the method returns without saving or calling base.OnOk,
                // so the dialog stays open.
                if (cboBarCodeType.SelectedIndex < 0) return;
                try
                {
                    const int ERRORLEN = 5, ERRORDATA = 6, ERROROPTION =7;
                    int nRet = VerifyBarCodeParam(this.cboBarCodeType.SelectedIndex, rdbTwoDimension.Checked, txtboxConstValue.Text, txtboxConstValue.Text.Length);
                    // A nonzero code other than 5, 6 or 7 leaves strRet empty, so only the prefix
                    // is shown. Either way DialogResult is reset and nothing is saved.
                    if (nRet != 0)
                    {//0 succ 
                        string strRet = string.Empty;
                        switch (nRet)
                        {
                            case ERRORLEN: strRet = LanguageHelper.Ins.GetValueFromText("输入数据的长度不正确"); break;
                            case ERRORDATA: strRet = LanguageHelper.Ins.GetValueFromText("输入数据不正确"); break;
                            case ERROROPTION: strRet = LanguageHelper.Ins.GetValueFromText("错误的选项"); break;
                        }
                        MessageBox.Show(LanguageHelper.Ins.GetValueFromText("验证错误:" + strRet));
                        DialogResult = System.Windows.Forms.DialogResult.None;
                        return;
                    }
                }
                catch (System.EntryPointNotFoundException )
                {
                }
            }
           
            #endregion
            // IsOnlySquare mirrors the dimension choice: 0 for one-dimensional codes and 1 for
            // two-dimensional codes.
            if (this.rdbOneDimension.Checked)
            {
                this.BarCode.IsOnlySquare = 0;   
            }
            else if (this.rdbTwoDimension.Checked)
            {
                this.BarCode.IsOnlySquare = 1;
            }
            GetDisplayModule();
            GetSecurityModule();
            GetPositionModule();
            okPassed = true;
            base.OnOk();
        }


        /// <summary>
        /// Chooses the rule from the combo's display text and always returns that type's message.
        /// Callers show the message only when CheckResult is false. For example, a 61-character
        /// Code128 text fails the 60-character limit. Whitespace-only text passes for every type
        /// except QRCode, and an unknown type always fails.
        /// </summary>
        private string CheckStringInput(out bool CheckResult)
        {
            string typeString = this.cboBarCodeType.Text;
            string message = string.Empty;
            CheckResult = false;
            switch (typeString)
            {
                case "QRCode":
                    CheckResult = !string.IsNullOrWhiteSpace(txtboxConstValue.Text) && txtboxConstValue.Text.Length <= 200;
                    message = LanguageHelper.Ins.GetValueFromText("二维码长度在1-200"); break;
                case "DataMatrix":
                    CheckResult = StringHelper.IsAscII(txtboxConstValue.Text) && txtboxConstValue.Text.Length <= 200;
                    message = LanguageHelper.Ins.GetValueFromText("请输入ascii字符,且长度在1-200"); break;
                case "PDF417":
                    CheckResult = StringHelper.IsAscII(txtboxConstValue.Text) && txtboxConstValue.Text.Length <= 200;
                    message = LanguageHelper.Ins.GetValueFromText("请输入ascii字符,且长度在1-200"); break;
                case "EAN13":
                    CheckResult = StringHelper.IsEAN13(txtboxConstValue.Text);
                    message = LanguageHelper.Ins.GetValueFromText("输入数据只能为0-9,长度为13"); break;
                case "Code39":
                    CheckResult = StringHelper.IsCode39(txtboxConstValue.Text);
                    message = LanguageHelper.Ins.GetValueFromText("输入只能是a-z,A-Z,0-9,.*+%-空格符号，长度1-80。"); break;
                case "Code128":
                    CheckResult = StringHelper.IsAscII(txtboxConstValue.Text) && txtboxConstValue.Text.Length <= 60;
                    message = LanguageHelper.Ins.GetValueFromText("输入只能是ascii字符，且长度在1-60."); break;
                default:
                    CheckResult = false;
                    message = LanguageHelper.Ins.GetValueFromText("位置二维码种类"); break;
            }
            return message;
        }
        #endregion

        #region DisplayModule

        private void SetDisplayModule()
        {
            controlDescPanel.SetCtrlIdAndDesc(BarCode);
            SetDimensionGroup();
            SetEncodingRuleGroup();
            SetUsedValueGroup();
        }

        private void GetDisplayModule()
        {
            BarCode.CtrlDescription = controlDescPanel.CtrlDesc;
            GetDimensionAndEncoding();
            GetUsedValue();
        }

        /// <summary>
        /// Checking a radio button runs its CheckedChanged handler, which replaces the combo's
        /// DataSource. The index must be set afterwards, or the rebind would override it. Any
        /// Dimension other than 0 is treated as two-dimensional. The enum value matches the combo
        /// item only while the enum's values equal their positions in the Enum.GetValues list.
        /// </summary>
        private void SetDimensionGroup()
        {
            switch (BarCode.Dimension)
            {
                case 0:
                    rdbOneDimension.Checked = true;
                    cboBarCodeType.SelectedIndex = (int)BarCode.OneDimensionType;
                    break;
                case 1:
                    rdbTwoDimension.Checked = true;
                    cboBarCodeType.SelectedIndex = (int)BarCode.TwoDimensionType;
                    break;
                default:
                    rdbTwoDimension.Checked = true;
                    cboBarCodeType.SelectedIndex = (int)BarCode.TwoDimensionType;
                    break;
            }
        }

        /// <summary>
        /// Convert.ToInt32 turns the two-dimension check into 1, or into 0 for one-dimensional
        /// codes. Enum.Parse relies on the combo text being an enum name, which holds because the
        /// combo is bound to Enum.GetValues. EncodingRule becomes 1 whenever AscII is not checked.
        /// The error level is stored only for QRCode and otherwise keeps its previous value.
        /// </summary>
        private void GetDimensionAndEncoding()
        {
            BarCode.Dimension = Convert.ToInt32(rdbTwoDimension.Checked);
            if (BarCode.Dimension == 0)
            {
                BarCode.OneDimensionType = (OneDimensionCodeType)Enum.Parse(typeof(OneDimensionCodeType), this.cboBarCodeType.Text);
                BarCode.EncodingRule = Convert.ToInt32(!rdbAscII.Checked);
            }
            else
            {
                BarCode.TwoDimensionType = (TwoDimensionCodeType)Enum.Parse(typeof(TwoDimensionCodeType), this.cboBarCodeType.Text);
                BarCode.EncodingRule = Convert.ToInt32(!rdbAscII.Checked);
                if (BarCode.TwoDimensionType == TwoDimensionCodeType.QRCode)
                {
                    BarCode.CorrectErrorLevel = cboCorrectError.SelectedIndex;
                }
            }
        }

        /// <summary>
        /// An EncodingRule other than 0 or 1 leaves both buttons unchanged. The field is read
        /// directly here because the BarCode getter has already created it.
        /// </summary>
        private void SetEncodingRuleGroup()
        {
            switch (BarCode.EncodingRule)
            {
                case 0:
                    rdbAscII.Checked = true;
                    break;
                case 1:
                    rdbUniCode.Checked = true;
                    break;
            }

            cboCorrectError.SelectedIndex = barCode.CorrectErrorLevel;
        }

        /// <summary>
        /// Both radio buttons are set explicitly, so the matching panel handler runs whichever way
        /// UseConstValue points. The address panel is reset before the stored variable is loaded
        /// into it.
        /// </summary>
        private void SetUsedValueGroup()
        {
            rdbConstValue.Checked = BarCode.UseConstValue;
            rdbRegisterValue.Checked = !BarCode.UseConstValue;
            txtboxConstValue.Text = BarCode.ConstString;
            dvRead.InitialAddrPanel();
            dvRead.SetAddr(BarCode.ReadVar, GeneralAddrPanelInitData.CreatNew(isOpenFirst, BarCode.GetType()), 0);
        }

        /// <summary>
        /// The fixed text is kept even in register mode. In register mode the address panel commits
        /// its input under the control's name before the address is read back. In fixed mode only
        /// the variable info is cleared, and the ReadVar object stays in place.
        /// </summary>
        private void GetUsedValue()
        {
            BarCode.UseConstValue = rdbConstValue.Checked;
            BarCode.ConstString = txtboxConstValue.Text;
            if (rdbRegisterValue.Checked)
            {
                dvRead.OnOK(BarCode.CtrlName);
                BarCode.ReadVar = dvRead.GetAddr();
            }
            else
            {
                BarCode.ReadVar.VarInfo = null;
            }
        }
        #endregion

        #region Security
        private void SetSecurityModule()
        {
            securityPanel1.SetSecureProperty(BarCode.Perm);
        }

        private void GetSecurityModule()
        {
            securityPanel1.GetSecureProperty(BarCode.Perm, BarCode.CtrlName);
        }
        #endregion

        #region Position
        private void SetPositionModule()
        {
            locationPanel1.SetControlSize(BarCode);
        }

        private void GetPositionModule()
        {
            locationPanel1.GetControlSize(BarCode);
        }
        #endregion

        #region evt

        /// <summary>
        /// Only the button that becomes checked rebinds the list. Rebinding the DataSource changes
        /// the selection, which runs cboBarCodeType_SelectedIndexChanged.
        /// </summary>
        private void rdbTwoDimension_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbTwoDimension.Checked)
            {
                cboBarCodeType.DataSource = Enum.GetValues(typeof(TwoDimensionCodeType));
                SetCodeVisiable();
            }
        }

        private void rdbOneDimension_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbOneDimension.Checked)
            {
                cboBarCodeType.DataSource = Enum.GetValues(typeof(OneDimensionCodeType));
                SetCodeVisiable();
            }
        }

        /// <summary>
        /// UniCode is shown only for a two-dimensional QRCode. AscII is hidden only for a
        /// two-dimensional QRCode with fixed content. When AscII is hidden, UniCode moves into
        /// AscII's position at x 157; otherwise it returns to its designer position at x 253.
        /// </summary>
        private void SetCodeVisiable()
        {
            rdbUniCode.Visible = rdbTwoDimension.Checked && TwoDimensionCodeType.QRCode.ToString().Equals(cboBarCodeType.SelectedItem?.ToString());
            rdbAscII.Visible = !(rdbTwoDimension.Checked && rdbConstValue.Checked) || !TwoDimensionCodeType.QRCode.ToString().Equals(cboBarCodeType.SelectedItem?.ToString());
            if (rdbAscII.Visible==false)
            {
                rdbUniCode.Location = new Point(157, 55);
            }
            else
            {
                rdbUniCode.Location = new Point(253, 55);
            }
        }

        /// <summary>
        /// UniCode is forced on for fixed content. For a non-QRCode type, rdbUniCode_CheckedChanged
        /// immediately switches it back to AscII.
        /// </summary>
        private void rdbConstValue_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbConstValue.Checked)
            {
                panelRegisterValue.Hide();
                panelConstValue.Show();
                rdbUniCode.Checked = true;
                SetCodeVisiable();
           }
        }

        private void rdbRegisterValue_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbRegisterValue.Checked)
            {
                panelConstValue.Hide();
                panelRegisterValue.Show();
                SetCodeVisiable();
            }
        }

        /// <summary>
        /// Runs on both check and uncheck. For QRCode, the assignment keeps UniCode checked when
        /// content is fixed or it was already checked. For other types, AscII is checked, which
        /// unchecks UniCode and re-enters this handler once, with no further change.
        /// </summary>
        private void rdbUniCode_CheckedChanged(object sender, EventArgs e)
        {
            string typeString = this.cboBarCodeType.SelectedItem.ToString();
            switch (typeString)
            {
                case "QRCode":
                    rdbUniCode.Checked = rdbConstValue.Checked || rdbUniCode.Checked;break;
                default:
                    rdbAscII.Checked = true;break;
            }
        }

        /// <summary>
        /// Also called with null arguments from the Shown handler. The error-correction controls
        /// are shown only for QRCode. The encoding is adjusted before SetCodeVisiable runs, so the
        /// visibility reflects the final encoding state.
        /// </summary>
        private void cboBarCodeType_SelectedIndexChanged(object sender, EventArgs e)
        {
            string typeString = this.cboBarCodeType.SelectedItem.ToString();
            if (typeString == "QRCode")
            {
                labelCorrectError.Show();
                cboCorrectError.Show();
            }
            else
            {
                labelCorrectError.Hide();
                cboCorrectError.Hide();
            }
            ChangeEncodingRuleByType(typeString);
            bool checkResult = false;
            string message = CheckStringInput(out checkResult);
            labelInputErrorMessage.Text = checkResult ? string.Empty : message;
            SetCodeVisiable();
        }

        private void ChangeEncodingRuleByType(string typestring)
        {
            switch (typestring)
            {
                case "QRCode":
                    ChangeQRCodeEncodingRuleByType();
                    break;
                default:
                    rdbAscII.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// In register mode the current encoding choice is left as it is.
        /// </summary>
        private void ChangeQRCodeEncodingRuleByType()
        {
            if (rdbConstValue.Checked)
            {
                this.rdbUniCode.Checked = true;
            }
        }

        /// <summary>
        /// Revalidates on every keystroke and shows the message, or clears it, without blocking
        /// input.
        /// </summary>
        private void txtboxConstValue_TextChanged(object sender, EventArgs e)
        {
            bool checkResult = false;               
            string message = CheckStringInput(out checkResult);
            labelInputErrorMessage.Text = checkResult ? string.Empty : message;
        }
        #endregion
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

		/// <summary>
		/// Builds three tabs: display, security and position. It wires the CheckedChanged and
		/// SelectedIndexChanged handlers, so the later assignments in the Set* methods run those
		/// handlers. No radio button starts checked, so the first assignment always raises an
		/// event. The error-level combo lists four levels, whose positions are stored as
		/// CorrectErrorLevel.
		/// </summary>
		private void InitializeComponent()
		{
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tbpDisplay = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.controlDescPanel = new Hmi.UI.ControlDescPanel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdbOneDimension = new System.Windows.Forms.RadioButton();
            this.rdbTwoDimension = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cboCorrectError = new System.Windows.Forms.ComboBox();
            this.labelCorrectError = new System.Windows.Forms.Label();
            this.labelEncodingRule = new System.Windows.Forms.Label();
            this.rdbUniCode = new System.Windows.Forms.RadioButton();
            this.rdbAscII = new System.Windows.Forms.RadioButton();
            this.cboBarCodeType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.rdbRegisterValue = new System.Windows.Forms.RadioButton();
            this.rdbConstValue = new System.Windows.Forms.RadioButton();
            this.panelConstValue = new System.Windows.Forms.Panel();
            this.labelInputErrorMessage = new System.Windows.Forms.Label();
            this.txtboxConstValue = new System.Windows.Forms.TextBox();
            this.panelRegisterValue = new System.Windows.Forms.Panel();
            this.dvRead = new Hmi.UI.GeneralAddrPanel();
            this.tbpSecurity = new System.Windows.Forms.TabPage();
            this.securityPanel1 = new Hmi.UI.SecurityPanel();
            this.tbpPosition = new System.Windows.Forms.TabPage();
            this.locationPanel1 = new Hmi.UI.UserControls.LocationPanel();
            this.tabControl1.SuspendLayout();
            this.tbpDisplay.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.panelConstValue.SuspendLayout();
            this.panelRegisterValue.SuspendLayout();
            this.tbpSecurity.SuspendLayout();
            this.tbpPosition.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tbpDisplay);
            this.tabControl1.Controls.Add(this.tbpSecurity);
            this.tabControl1.Controls.Add(this.tbpPosition);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabControl1.ItemSize = new System.Drawing.Size(80, 22);
            this.tabControl1.Location = new System.Drawing.Point(3, 5);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(503, 588);
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl1.TabIndex = 1;
            // 
            // tbpDisplay
            // 
            this.tbpDisplay.Controls.Add(this.tableLayoutPanel1);
            this.tbpDisplay.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbpDisplay.Location = new System.Drawing.Point(4, 26);
            this.tbpDisplay.Name = "tbpDisplay";
            this.tbpDisplay.Padding = new System.Windows.Forms.Padding(3);
            this.tbpDisplay.Size = new System.Drawing.Size(501, 563);
            this.tbpDisplay.TabIndex = 0;
            this.tbpDisplay.Text = "基本属性";
            this.tbpDisplay.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.controlDescPanel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.groupBox1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.groupBox2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.groupBox3, 0, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 72F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 141F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 201F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(495, 557);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // controlDescPanel
            // 
            this.controlDescPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlDescPanel.Location = new System.Drawing.Point(3, 3);
            this.controlDescPanel.Name = "controlDescPanel";
            this.controlDescPanel.Size = new System.Drawing.Size(489, 66);
            this.controlDescPanel.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rdbOneDimension);
            this.groupBox1.Controls.Add(this.rdbTwoDimension);
            this.groupBox1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox1.Location = new System.Drawing.Point(3, 75);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(447, 50);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "类型选择";
            // 
            // rdbOneDimension
            // 
            this.rdbOneDimension.AutoSize = true;
            this.rdbOneDimension.Location = new System.Drawing.Point(259, 20);
            this.rdbOneDimension.Name = "rdbOneDimension";
            this.rdbOneDimension.Size = new System.Drawing.Size(62, 21);
            this.rdbOneDimension.TabIndex = 1;
            this.rdbOneDimension.TabStop = true;
            this.rdbOneDimension.Text = "条形码";
            this.rdbOneDimension.UseVisualStyleBackColor = true;
            this.rdbOneDimension.CheckedChanged += new System.EventHandler(this.rdbOneDimension_CheckedChanged);
            // 
            // rdbTwoDimension
            // 
            this.rdbTwoDimension.AutoSize = true;
            this.rdbTwoDimension.Location = new System.Drawing.Point(93, 20);
            this.rdbTwoDimension.Name = "rdbTwoDimension";
            this.rdbTwoDimension.Size = new System.Drawing.Size(62, 21);
            this.rdbTwoDimension.TabIndex = 0;
            this.rdbTwoDimension.TabStop = true;
            this.rdbTwoDimension.Text = "二维码";
            this.rdbTwoDimension.UseVisualStyleBackColor = true;
            this.rdbTwoDimension.CheckedChanged += new System.EventHandler(this.rdbTwoDimension_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cboCorrectError);
            this.groupBox2.Controls.Add(this.labelCorrectError);
            this.groupBox2.Controls.Add(this.labelEncodingRule);
            this.groupBox2.Controls.Add(this.rdbUniCode);
            this.groupBox2.Controls.Add(this.rdbAscII);
            this.groupBox2.Controls.Add(this.cboBarCodeType);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox2.Location = new System.Drawing.Point(3, 131);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(447, 135);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "编码选择";
            // 
            // cboCorrectError
            // 
            this.cboCorrectError.AutoCompleteCustomSource.AddRange(new string[] {
            "L(7%)",
            "M(15%)",
            "Q(25%)",
            "H(30%)"});
            this.cboCorrectError.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCorrectError.FormattingEnabled = true;
            this.cboCorrectError.Items.AddRange(new object[] {
            "L(7%)",
            "M(15%)",
            "Q(25%)",
            "H(30%)"});
            this.cboCorrectError.Location = new System.Drawing.Point(158, 87);
            this.cboCorrectError.Name = "cboCorrectError";
            this.cboCorrectError.Size = new System.Drawing.Size(121, 25);
            this.cboCorrectError.TabIndex = 6;
            // 
            // labelCorrectError
            // 
            this.labelCorrectError.AutoSize = true;
            this.labelCorrectError.Location = new System.Drawing.Point(65, 90);
            this.labelCorrectError.Name = "labelCorrectError";
            this.labelCorrectError.Size = new System.Drawing.Size(56, 17);
            this.labelCorrectError.TabIndex = 5;
            this.labelCorrectError.Text = "校正标准";
            // 
            // labelEncodingRule
            // 
            this.labelEncodingRule.AutoSize = true;
            this.labelEncodingRule.Location = new System.Drawing.Point(65, 58);
            this.labelEncodingRule.Name = "labelEncodingRule";
            this.labelEncodingRule.Size = new System.Drawing.Size(56, 17);
            this.labelEncodingRule.TabIndex = 4;
            this.labelEncodingRule.Text = "编码方式";
            // 
            // rdbUniCode
            // 
            this.rdbUniCode.AutoSize = true;
            this.rdbUniCode.Location = new System.Drawing.Point(253, 55);
            this.rdbUniCode.Name = "rdbUniCode";
            this.rdbUniCode.Size = new System.Drawing.Size(76, 21);
            this.rdbUniCode.TabIndex = 3;
            this.rdbUniCode.TabStop = true;
            this.rdbUniCode.Text = "UniCode";
            this.rdbUniCode.UseVisualStyleBackColor = true;
            this.rdbUniCode.CheckedChanged += new System.EventHandler(this.rdbUniCode_CheckedChanged);
            // 
            // rdbAscII
            // 
            this.rdbAscII.AutoSize = true;
            this.rdbAscII.Location = new System.Drawing.Point(157, 55);
            this.rdbAscII.Name = "rdbAscII";
            this.rdbAscII.Size = new System.Drawing.Size(54, 21);
            this.rdbAscII.TabIndex = 2;
            this.rdbAscII.TabStop = true;
            this.rdbAscII.Text = "AscII";
            this.rdbAscII.UseVisualStyleBackColor = true;
            // 
            // cboBarCodeType
            // 
            this.cboBarCodeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBarCodeType.FormattingEnabled = true;
            this.cboBarCodeType.Location = new System.Drawing.Point(157, 23);
            this.cboBarCodeType.Name = "cboBarCodeType";
            this.cboBarCodeType.Size = new System.Drawing.Size(121, 25);
            this.cboBarCodeType.TabIndex = 1;
            this.cboBarCodeType.SelectedIndexChanged += new System.EventHandler(this.cboBarCodeType_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(65, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "条码种类";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.rdbRegisterValue);
            this.groupBox3.Controls.Add(this.rdbConstValue);
            this.groupBox3.Controls.Add(this.panelConstValue);
            this.groupBox3.Controls.Add(this.panelRegisterValue);
            this.groupBox3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox3.Location = new System.Drawing.Point(3, 272);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(447, 195);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "内容";
            // 
            // rdbRegisterValue
            // 
            this.rdbRegisterValue.AutoSize = true;
            this.rdbRegisterValue.Location = new System.Drawing.Point(249, 16);
            this.rdbRegisterValue.Name = "rdbRegisterValue";
            this.rdbRegisterValue.Size = new System.Drawing.Size(86, 21);
            this.rdbRegisterValue.TabIndex = 1;
            this.rdbRegisterValue.TabStop = true;
            this.rdbRegisterValue.Text = "寄存器指定";
            this.rdbRegisterValue.UseVisualStyleBackColor = true;
            this.rdbRegisterValue.CheckedChanged += new System.EventHandler(this.rdbRegisterValue_CheckedChanged);
            // 
            // rdbConstValue
            // 
            this.rdbConstValue.AutoSize = true;
            this.rdbConstValue.Location = new System.Drawing.Point(79, 16);
            this.rdbConstValue.Name = "rdbConstValue";
            this.rdbConstValue.Size = new System.Drawing.Size(74, 21);
            this.rdbConstValue.TabIndex = 0;
            this.rdbConstValue.TabStop = true;
            this.rdbConstValue.Text = "固定内容";
            this.rdbConstValue.UseVisualStyleBackColor = true;
            this.rdbConstValue.CheckedChanged += new System.EventHandler(this.rdbConstValue_CheckedChanged);
            // 
            // panelConstValue
            // 
            this.panelConstValue.Controls.Add(this.labelInputErrorMessage);
            this.panelConstValue.Controls.Add(this.txtboxConstValue);
            this.panelConstValue.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelConstValue.Location = new System.Drawing.Point(3, 44);
            this.panelConstValue.Name = "panelConstValue";
            this.panelConstValue.Size = new System.Drawing.Size(441, 148);
            this.panelConstValue.TabIndex = 2;
            // 
            // labelInputErrorMessage
            // 
            this.labelInputErrorMessage.AutoSize = true;
            this.labelInputErrorMessage.ForeColor = System.Drawing.Color.Red;
            this.labelInputErrorMessage.Location = new System.Drawing.Point(3, 130);
            this.labelInputErrorMessage.Name = "labelInputErrorMessage";
            this.labelInputErrorMessage.Size = new System.Drawing.Size(0, 17);
            this.labelInputErrorMessage.TabIndex = 2;
            // 
            // txtboxConstValue
            // 
            this.txtboxConstValue.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtboxConstValue.Location = new System.Drawing.Point(0, 0);
            this.txtboxConstValue.Multiline = true;
            this.txtboxConstValue.Name = "txtboxConstValue";
            this.txtboxConstValue.Size = new System.Drawing.Size(441, 127);
            this.txtboxConstValue.TabIndex = 1;
            this.txtboxConstValue.TextChanged += new System.EventHandler(this.txtboxConstValue_TextChanged);
            // 
            // panelRegisterValue
            // 
            this.panelRegisterValue.Controls.Add(this.dvRead);
            this.panelRegisterValue.Location = new System.Drawing.Point(1, 42);
            this.panelRegisterValue.Name = "panelRegisterValue";
            this.panelRegisterValue.Size = new System.Drawing.Size(462, 152);
            this.panelRegisterValue.TabIndex = 1;
            // 
            // dvRead
            // 
            this.dvRead.AllowBit = true;
            this.dvRead.DataTypeAttributes = "Byte,Word,DWord,DDWord,String";
            this.dvRead.Dock = System.Windows.Forms.DockStyle.Top;
            this.dvRead.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dvRead.FormatEnabled = true;
            this.dvRead.IsAllowIndirect = true;
            this.dvRead.IsAllowUseLabel = true;
            this.dvRead.LabelUsed = Hmi.Project.Var.LabelUsedType.None;
            this.dvRead.Location = new System.Drawing.Point(0, 0);
            this.dvRead.Name = "dvRead";
            this.dvRead.OffsetVarInfo = null;
            this.dvRead.PlcDevice = "";
            this.dvRead.Size = new System.Drawing.Size(462, 89);
            this.dvRead.TabIndex = 1;
            this.dvRead.TypeEnabled = true;
            // 
            // tbpSecurity
            // 
            this.tbpSecurity.Controls.Add(this.securityPanel1);
            this.tbpSecurity.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbpSecurity.Location = new System.Drawing.Point(4, 26);
            this.tbpSecurity.Name = "tbpSecurity";
            this.tbpSecurity.Padding = new System.Windows.Forms.Padding(3);
            this.tbpSecurity.Size = new System.Drawing.Size(495, 558);
            this.tbpSecurity.TabIndex = 1;
            this.tbpSecurity.Text = "安全设置";
            this.tbpSecurity.UseVisualStyleBackColor = true;
            // 
            // securityPanel1
            // 
            this.securityPanel1.ConfirmDelayUsed = false;
            this.securityPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.securityPanel1.EnabledControlUsed = false;
            this.securityPanel1.HideConfirmTime = false;
            this.securityPanel1.IsChkHide = true;
            this.securityPanel1.IsComfirm = false;
            this.securityPanel1.IskeyDelay = false;
            this.securityPanel1.IsPopwin = false;
            this.securityPanel1.Location = new System.Drawing.Point(3, 3);
            this.securityPanel1.Name = "securityPanel1";
            this.securityPanel1.ShownControlUsed = true;
            this.securityPanel1.Size = new System.Drawing.Size(489, 552);
            this.securityPanel1.TabIndex = 0;
            this.securityPanel1.UserPermUsed = true;
            // 
            // tbpPosition
            // 
            this.tbpPosition.Controls.Add(this.locationPanel1);
            this.tbpPosition.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbpPosition.Location = new System.Drawing.Point(4, 26);
            this.tbpPosition.Name = "tbpPosition";
            this.tbpPosition.Size = new System.Drawing.Size(459, 552);
            this.tbpPosition.TabIndex = 2;
            this.tbpPosition.Text = "位置";
            this.tbpPosition.UseVisualStyleBackColor = true;
            // 
            // locationPanel1
            // 
            this.locationPanel1.CanScale = true;
            this.locationPanel1.CanScaleH = true;
            this.locationPanel1.CanScaleW = true;
            this.locationPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.locationPanel1.Location = new System.Drawing.Point(0, 0);
            this.locationPanel1.MinHeight = 1;
            this.locationPanel1.MinWidth = 1;
            this.locationPanel1.Name = "locationPanel1";
            this.locationPanel1.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.locationPanel1.Size = new System.Drawing.Size(459, 409);
            this.locationPanel1.TabIndex = 0;
            // 
            // BarCodeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(509, 633);
            this.Controls.Add(this.tabControl1);
            this.Name = "BarCodeForm";
            this.Padding = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.Text = "二维码";
            this.Controls.SetChildIndex(this.tabControl1, 0);
            this.tabControl1.ResumeLayout(false);
            this.tbpDisplay.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.panelConstValue.ResumeLayout(false);
            this.panelConstValue.PerformLayout();
            this.panelRegisterValue.ResumeLayout(false);
            this.tbpSecurity.ResumeLayout(false);
            this.tbpPosition.ResumeLayout(false);
            this.ResumeLayout(false);

		}
	}
}
