/*
 * Edits a CharacterInputUnit, copying its text settings, password display, keyboard, notices,
 * appearance, access rights and window position between the controls and the unit. OnApply runs
 * the Set methods in turn and then, when no variable bit name is entered, pushes the bit settings
 * into every bit label and bits-pointer label. Format changes from the rule combo, from DvRead,
 * from the font or from the bit-variable radio button all end in DvRead_RegCountChanged. That
 * method sets the bit-length range, resizes pointer children, renumbers bit variables for
 * "Bits..." formats and resets default values. The unit and its FmtStr must be non-null while
 * these handlers run.
 */
using System;
using System.Collections.Generic;
using Hmi.UI;
using Hmi.UI.Forms;
using System.Drawing;
using System.Windows.Forms;
using Hmi.Project;
using System.Linq;
using Hmi.BaseTool;

namespace Hmi.Units.Component.CharacterInput
{
	public partial class CharacterInputForm : HMIBaseForm
	{
		public CharacterInputUnit CharacterInputObject{
			get;
			set;
		}

		public CharacterInputForm(CharacterInputUnit characterInputUnit, UpdatePropertyDel updateHandler, bool isOnCreate)
		{
			InitializeComponent ();
			OnInit (characterInputUnit, updateHandler, isOnCreate);
			CharacterInputObject = characterInputUnit;
			// Only an existing unit gets the Load handler, which syncs the dependent controls and
			// wires the change handlers.
			if (!isOnCreate) {
				this.Load += CharacterInputForm_Load;
			}
			Icon = UnitResource.Hmi_UnitsIcon;
			// BtnBitVar_Click passes this button to DvRead.CalltBackBtnVarClick as sender, so this
			// tag string travels with that call.
			BtnBitVar.Tag = "InputBitSelect";
		}
        	
        private void CharacterInputForm_Load(object sender, EventArgs e)
		{
			// The CheckedChanged handlers are called directly with the stored values, so the
			// dependent states and limits are recomputed.
			RdoBitVar_CheckedChanged (null, null);
			ChkPsw_CheckedChanged (null, null);

			// Removing each handler before adding it keeps one subscription per handler even if
			// Load runs again.
			DvRead.CmBoxRead.SelectedIndexChanged -= DvRead_SelectedTypeChanged;
			DvRead.RegCountChanged -= DvRead_RegCountChanged;
			DvRead.CmBoxRead.SelectedIndexChanged += DvRead_SelectedTypeChanged;					
			DvRead.RegCountChanged += DvRead_RegCountChanged;										

			CmbRule.SelectedIndexChanged -= CmbRule_SelectedIndexChanged;
			CmbRule.SelectedIndexChanged += CmbRule_SelectedIndexChanged;							

			FontVal.ValueUpdated -= FontValue_ValueUpdated;
			FontVal.ValueUpdated += FontValue_ValueUpdated;	
		}

		protected override void OnOk(){
			OnApply();
			ParentForm.Close ();
		}

		protected override void OnApply(){
			SetObjectModule ();
			SetInputModule ();
			SetNoticeModule ();
			SetAppearModule ();
			SetSafetyModule ();
			SetPosModule ();
			var isBitVar = RdoBitVar.Checked;
			var isbit = ChkBit.Checked;
			
	 // 一键修改操作
			if(TxtVarBitName.Text.Trim()=="") {
				List<Label> lables = new List<Label> ();
				CharacterInputObject.GetLabelsForModification (lables);
				foreach (Label label in lables){
					if(label is BitsPointerLabel){
						BitsPointerLabel bitslabel = label as BitsPointerLabel;
						List<Label> bitslables = bitslabel.GetDynamicChildren();
						List<BitLabel> bitlabels = bitslables.OfType<BitLabel>().ToList();
						LabelInfo.ModifyMultiBitsLabel(bitslabel, bitlabels, isBitVar, isbit);
					}else if(label is BitLabel){
						BitLabel bitlabel = label as BitLabel;
						LabelInfo.ModifyOneBitLabel(bitlabel, isBitVar, isbit);
					}
				}
			}
		}

		private void SetObjectModule(){
			CharacterInputObject.Name = TxtObjNam.Text.Trim();
			CharacterInputObject.Enable = ChkEnable.Checked;
			CharacterInputObject.Password = TxtApperaPw.Text.Trim();
			CharacterInputObject.ShowPW = ChkPsw.Checked;
			CharacterInputObject.ShowKeyboard = ChkKyBord.Checked;
			CharacterInputObject.KeyboardType = Keys.MATHC_Number;//固有属性
		}

		private void GetObjectModule(){
			// With no unit the text boxes are empty, Enable is checked, and the password and
			// keyboard boxes are unchecked.
			TxtObjNam.Text = CharacterInputObject == null ? "" : CharacterInputObject.Name;
			ChkEnable.Checked = CharacterInputObject == null ? true : CharacterInputObject.Enable;
			TxtApperaPw.Text = CharacterInputObject == null ? "" : CharacterInputObject.Password;
			ChkPsw.Checked = CharacterInputObject == null? false : CharacterInputObject.ShowPW;
			ChkKyBord.Checked = CharacterInputObject == null ? false : CharacterInputObject.ShowKeyboard;
		}

		private void ChkPsw_CheckedChanged(object sender, EventArgs e){
			// One checkbox drives three controls together: the picture module, the alphabet module
			// and KeyPadPanel's numeric pad flag all follow ChkPsw.
			PicModule.Enabled = ChkPsw.Checked ? true : false;
			AbcModulee.Enabled = ChkPsw.Checked ? true : false;
			this.KeyPadPanel.NumericPadUsed = ChkPsw.Checked ? true : false;
		}
		
		private string SetFmtstr() {
			return CmbRule.SelectedIndex == 0 ? "Hex" + (DvRead.RegCount*2) :
				   CmbRule.SelectedIndex == 1 ? "Float" :
				   CmbRule.SelectedIndex == 2 ? "UnsignedInteger" :
				   CmbRule.SelectedIndex == 3 ? "SignedInteger" :
				   CmbRule.SelectedIndex == 4 ? "BitString" :
				   CmbRule.SelectedIndex == 5 ? "BinaryPointer" : "BitsPointer";
		}
		
		private void CmbRule_SelectedIndexChanged(object sender, EventArgs e){
			if (CmbRule.Items.Count == 0) {
				return;
			}
            // The refresh runs once, RegCount is adjusted, and then the refresh runs again.
            // RegCount becomes 2 for any value containing "Float", 4 for "BitString",
            // "BinaryPointer" and "BitsPointer", and is otherwise left unchanged. SelectedItem
            // must be a ComboBoxInfo.
            DvRead_RegCountChanged(null, null);
            var item = CmbRule.SelectedItem as ComboBoxInfo;
			string fmtstr = item.StrValue;
			DvRead.RegCount = fmtstr.Contains("Float") ? 2 :
							  fmtstr == "BitString" ? 4 :
							  fmtstr == "BinaryPointer" ? 4 :
							  fmtstr == "BitsPointer" ? 4 : DvRead.RegCount;
			DvRead_RegCountChanged (null, null);

		    // Formats containing "Hex" enable DvRead's type data bit option and all others disable
		    // it; for example, choosing "Float" turns it off.
		    if (!fmtstr.Contains("Hex"))
		    {
		        DvRead.enableTypeDataBit(false);
		    }
		    else
		    {
		        DvRead.enableTypeDataBit(true);
		    }
		}

		/// <summary>
		/// Every item is painted with the display name of its own format, or of the unit's current
		/// FmtStr when there is no item index, in blue at the item's top-left corner. The unit's
		/// FmtStr must be non-null.
		/// </summary>
		private void CmbRule_DrawItem(object sender, DrawItemEventArgs e) {
			e.DrawBackground ();
			e.PaintOverride ();
			e.DrawFocusRectangle();
			string labelTest = FontManager.GetDataFormatName (e.Index >= 0 ? (CmbRule.Items[e.Index] as ComboBoxInfo).StrValue : CharacterInputObject.FmtStr);
			e.Graphics.DrawString (labelTest,CmbRule.Font,Brushes.Blue,e.Bounds.Left,e.Bounds.Top);

		}

		private void DvRead_SelectedTypeChanged(object sender, EventArgs e) {
		    DvRead_MemberCommonChanged(null, null);
		}

		private void DvRead_RegCountChanged(object sender, EventArgs e) {
            DvRead_MemberCommonChanged(null, null);
            // Whether a DefaultBit exists is checked here, before the updates below; only when it
            // exists are its format and value reset at the end.
            var isBitDftVal = CharacterInputObject.DefaultBit != null;
			var maxLgth = TxtMaxLgth.Text.Trim().ToInt32();
			var isBitVar = RdoBitVar.Checked;
			var isBit = ChkBit.Checked;
			// Only a sender of type ListCtrl.DataTypeCategory copies DvRead's format into the
			// unit; the calls from this form pass null and keep FmtStr.
			if (sender is ListCtrl.DataTypeCategory)
			{
			    CharacterInputObject.FmtStr = DvRead.GetDataFormat();
			}

			// The allowed bit length depends on two choices. With a bit variable it is 1 to 64 for
			// a BitString format and 1 to 32 otherwise; without one it is 1 to 16 for BitString
			// and 1 to 8 otherwise. The range comes from the unit's FmtStr, while the reset below
			// checks DvRead's current format.
			if(isBitVar){
				NumBitLgth.MinValue = 1;
				NumBitLgth.MaxValue = CharacterInputObject.FmtStr.Contains("BitString") ? 64 : 32;
				// Outside BitString formats, DvRead's bit option is cleared and its length is
				// taken from the unit's format.
				if (!DvRead.GetDataFormat().Contains("BitString"))
				{
					DvRead.ChkBit = false;
					DvRead.dataFormatLength = FontManager.GetDataFormatLength(this.CharacterInputObject.FmtStr);
				}
			}else{
				NumBitLgth.MinValue = 1;
				NumBitLgth.MaxValue = CharacterInputObject.FmtStr.Contains("BitString") ? 16 : 8;
				if (!DvRead.GetDataFormat().Contains("BitString"))
				{
					DvRead.ChkBit = false;
					DvRead.dataFormatLength = FontManager.GetDataFormatLength(this.CharacterInputObject.FmtStr);
				}
			}

				// Removing and then re-adding keeps one subscription, so a change to the dynamic
				// children reruns this method once.
				CharacterInputObject.DynamicChildrenChanged -= DvRead_RegCountChanged;
				CharacterInputObject.DynamicChildrenChanged += DvRead_RegCountChanged;
				LabelInfo.AutoResetPointerChildrenAndMaxLength(CharacterInputObject.DynamicChildren.ToList(), CharacterInputObject.FmtStr, maxLgth,isBitVar, isBit);

			    // For "Bits..." formats, each BitLabel under every BitsPointerLabel gets
			    // consecutive bit variables starting at DvRead.BVar; for example, "5" with two
			    // children gives 5 and 6. The project's bit variable with each Id is removed and a
			    // new one is added with the generated name and description. Each BitLabel needs at
			    // least one binding for First to succeed.
			    if (CharacterInputObject.FmtStr.StartsWith("Bits"))
			    {
			        //对BitsPointerLabel的子标签变量重新分配，否则会影响存储
			        int bvar = DvRead.BVar.Text.Trim().ToInt32();
			        List<Label> lables = new List<Label>();
			        CharacterInputObject.GetLabelsForModification(lables);
			        foreach (Label item in lables)
			        {
			            if (item is BitsPointerLabel)
			            {
			                BitsPointerLabel bitslabel = item as BitsPointerLabel;
			                List<Label> bitslables = bitslabel.GetDynamicChildren();
			                List<BitLabel> bitlabels = bitslables.OfType<BitLabel>().ToList();
			                foreach (BitLabel label in bitlabels)
			                {
			                    var var = label.Bind.First();
			                    var.VarIdInt = bvar;
			                    var.VarName = Variable.GetBitVarName(bvar);
			                    var.VarDesc = Variable.GetBitVarDesc(bvar);
			                    var.AttrInt = 1;
			                    var vm = ProjectManager.Instance.BitVariables;
			                    vm.Remove(vm.Find(z => z.Id == var.VarIdInt));
			                    var vr = ProjectManager.Instance.AddVar(
			                        VariableType.Bit,
			                        1,
			                        var.VarDesc,
			                        var.VarName);
			                    bvar++;
			                }
			            }
			        }
			    }
				// After renumbering, the current bit-variable settings are reapplied to all
				// pointer and bit labels.
				List<Label> lables0 = new List<Label> ();
				CharacterInputObject.GetLabelsForModification (lables0);
				foreach (Label item in lables0){
					if(item is BitsPointerLabel) {
						BitsPointerLabel bitslabel = item as BitsPointerLabel;
						List<Label> bitslables = bitslabel.GetDynamicChildren();
						List<BitLabel> bitlabels = bitslables.OfType<BitLabel>().ToList();
						LabelInfo.ModifyMultiBitsLabel(bitslabel, bitlabels, isBitVar, isBit);
					}else if(item is BitLabel) {
						BitLabel bitlabel = item as BitLabel;
						LabelInfo.ModifyOneBitLabel(bitlabel, isBitVar, isBit);
					}
				}
				
				// DefaultBit takes the unit's format and the value "0". The DefaultChild values
				// below are then set to empty strings whether or not a DefaultBit exists.
				if(isBitDftVal){
					CharacterInputObject.DefaultBit.DataFormat = CharacterInputObject.FmtStr;
					CharacterInputObject.DefaultBit.DefaultValue = CharacterInputObject.DefaultBit.DataFormat.Contains("Float") ? "0" : "0";
					CharacterInputObject.DefaultBit.HmiDefaultValue = CharacterInputObject.DefaultBit.DefaultValue;
				}

				CharacterInputObject.DefaultChild.DefaultValue = "";
				CharacterInputObject.DefaultChild.HmiDefaultValue = "";
		}

		private void SetInputModule(){
			// The geometry and MaxLength are parsed from trimmed text. TxtMaxLgth is the same box
			// that DvRead_RegCountChanged reads to size the pointer children.
			CharacterInputObject.XCrd = TxtXDot.Text.Trim().ToInt32();
			CharacterInputObject.YCrd = TxtYDot.Text.Trim().ToInt32();
			CharacterInputObject.Width = TxtWidth.Text.Trim().ToInt32();
			CharacterInputObject.Height = TxtHeight.Text.Trim().ToInt32();
			CharacterInputObject.MaxLength = TxtMaxLgth.Text.Trim().ToInt32();

			CharacterInputObject.IsBitVar = RdoBitVar.Checked;
			CharacterInputObject.IsBit = ChkBit.Checked;
		}

		private void GetInputModule() {
			TxtXDot.Text = CharacterInputObject == null ? "" : CharacterInputObject.XCrd.ToString();
			TxtYDot.Text = CharacterInputObject == null ? "" : CharacterInputObject.YCrd.ToString();
			TxtWidth.Text = CharacterInputObject == null ? "" : CharacterInputObject.Width.ToString();
			TxtHeight.Text = CharacterInputObject == null ? "" : CharacterInputObject.Height.ToString();
			TxtMaxLgth.Text = CharacterInputObject == null ? "" : CharacterInputObject.MaxLength.ToString();

			RdoBitVar.Checked = CharacterInputObject == null ? false : CharacterInputObject.IsBitVar;
			ChkBit.Checked = CharacterInputObject == null ? false : CharacterInputObject.IsBit;
		}
		
		
		/// <summary>
		/// The name and description boxes and the select button are editable only while RdoBitVar
		/// is checked, and ChkBit stays enabled either way. The refresh reruns because the
		/// NumBitLgth range depends on this choice.
		/// </summary>
		private void RdoBitVar_CheckedChanged(object sender, EventArgs e){
			this.TxtVarBitName.ReadOnly = RdoBitVar.Checked ? false : true;
			this.TxtVarBitDescribe.ReadOnly = RdoBitVar.Checked ? false : true;
			this.BtnBitVar.Enabled = RdoBitVar.Checked ? true : false;
			this.ChkBit.Enabled = true;
			DvRead_RegCountChanged (null, null);
		}

		private void BtnBitVar_Click(object sender, EventArgs e){
			this.DvRead.CalltBackBtnVarClick(sender,e);
		}

		private void SetNoticeModule(){
			//键入时通知
			CharacterInputObject.NoticeWhenEntering.NoticeAddress =this.NoticeWhenEntryPenal.NoticeBitAddress;
			CharacterInputObject.NoticeWhenEntering.Value = this.NoticeWhenEntryPenal.Value;
			//输入完成通知
			CharacterInputObject.NoticeAtCompletion.NoticeAddress = this.NoticeAtComplete.NoticeWheAsyncValue;
			CharacterInputObject.NoticeAtCompletion.Value = this.NoticeAtComplete.Value;
		}

		/// <summary>
		/// Unlike the other Get methods, this one reads the unit without a null check, so it needs
		/// a unit.
		/// </summary>
		private void GetNoticeModule(){
			//键入时通知
			this.NoticeWhenEntryPenal.NoticeBitAddress = this.CharacterInputObject.NoticeWhenEntering.NoticeAddress;
			this.NoticeWhenEntryPenal.Value =this.CharacterInputObject.NoticeWhenEntering.Value;
			//输入完成通知
			this.NoticeAtComplete.NoticeWheAsyncValue = this.CharacterInputObject.NoticeAtCompletion.NoticeAddress;
			this.NoticeAtComplete.Value = this.CharacterInputObject.NoticeAtCompletion.Value;
		}

		private void SetAppearModule(){
			// The dark colors derive from the background color control and the light colors from
			// the foreground; the reverse colors are computed rather than chosen.
			CharacterInputObject.DarkColor = ColorCtrl.BackColor.GetDarkColor ();
			CharacterInputObject.DarkReverseColor = ColorCtrl.BackColor.GetDarkReverseColor ();
			CharacterInputObject.LightColor = ColorCtrl.FrontColor.BackColor;
			CharacterInputObject.LightReverseColor = ColorCtrl.FrontColor.BackColor.GetLightReverseColor ();
			CharacterInputObject.ChangeFont(FontVal.LabelFont);
            CharacterInputObject.AlignMode = TxtLang.Mode;
            CharacterInputObject.scale_size = TxtScale.Scale;
            CharacterInputObject.ByteSpace = byteSpace.ByteSpaceValue;

		}

		private void GetAppearModule(){
			if(CharacterInputObject!=null){
				ColorCtrl.FrontColor.BackColor = CharacterInputObject.LightColor;
				ColorCtrl.BackColor.BackColor = CharacterInputObject.DarkColor;
				pnlPreview.BackColor = MainForm.BackgroundColor;
				FontVal.LabelFont = CharacterInputObject.LabelFont;
                TxtLang.Mode = CharacterInputObject.AlignMode;
                TxtScale.Scale = CharacterInputObject.scale_size;
                byteSpace.ByteSpaceValue = CharacterInputObject.ByteSpace;
			}else{
				// The foreground takes the reverse of the background control's color before that
				// color is replaced, so the order of these lines matters.
				ColorCtrl.FrontColor.BackColor = ColorCtrl.BackColor.BackColor.GetDarkReverseColor ();
				ColorCtrl.BackColor.BackColor = MainForm.BackgroundColor.GetLightReverseColor ();
				pnlPreview.BackColor = MainForm.BackgroundColor;
			}
		}

		private void FontValue_ValueUpdated(object sender, EventArgs e){
			// The font refresh passes null as sender, so DvRead's format is not copied into
			// FmtStr.
			DvRead_RegCountChanged (null, null);
		}

		private void SetSafetyModule() {
			CharacterInputObject.AccessRights.Mode = TxtGrantMode.Mode;
			CharacterInputObject.AccessRights.User =  TxtPermissionLevel.Text.Trim().ToInt32();
		}

		private void GetSafetyModule() {
			if (this.CharacterInputObject != null) {
				this.TxtGrantMode.Mode = this.CharacterInputObject.AccessRights.Mode;
				this.TxtPermissionLevel.Text = this.CharacterInputObject.AccessRights.User.ToString();
			} else {
				this.TxtGrantMode.Mode = AccessMode.Disabled;
				this.TxtPermissionLevel.Text = "0";
			}
		}
	
		private void SetPosModule() {
			CharacterInputObject.PositionDetail.Type = CbxOpenWay.GetPosition ();
			CharacterInputObject.PositionDetail.XCrd = TxtWinX.Text.Trim().ToInt32 ();
			CharacterInputObject.PositionDetail.YCrd = TxtWinY.Text.Trim().ToInt32 ();
		}

		private void GetPosMudule() {
			if (CharacterInputObject == null) {
				CbxOpenWay.SetPosition (PositionTypes.Window);
				TxtWinX.Text ="";
				TxtWinY.Text ="";
				// Setting Checked to true and then false leaves RadioButton2 unchecked while still
				// letting anything that reacts to its changes run.
				CbxOpenWay.RadioButton2.Checked = true;
				CbxOpenWay.RadioButton2.Checked = false;
			} else {
				CbxOpenWay.SetPosition (CharacterInputObject.PositionDetail.Type);
				TxtWinX.Text = CharacterInputObject.PositionDetail.XCrd.ToString ();
				TxtWinY.Text = CharacterInputObject.PositionDetail.YCrd.ToString ();
			}
		}
	}
}
