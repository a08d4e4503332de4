/*
 * Edits a ChineseInputUnit, copying its text settings, password display, keyboard, notices,
 * appearance, access rights and position between the controls and the unit. OnApply runs the Set
 * methods and then bulk-updates the bit labels when no variable bit name is entered.
 * DvRead_RegCountChanged rebuilds the format string from the rule combo and the register count,
 * sends it through FontVal, reselects the combo entry that matches, and then resets the bit-length
 * range, the pointer children, the bit labels and the default bit. A change of rule sets DvRead's
 * read type and can lead back into that refresh.
 */
using System;
using System.Collections.Generic;
using Hmi.UI;
using Hmi.UI.Controls;
using Hmi.UI.Forms;
using System.Windows.Forms;
using Hmi.Project;
using Hmi.Project.Devices;
using Hmi.Project.Labels;
using System.Linq;
using Hmi.Informationize.Global;
using Hmi.BaseTool;

namespace Hmi.Units.Component.ChineseInput
{
	public partial class ChineseInputForm : HMIBaseForm
	{
		public ChineseInputUnit ChineseInputObject{
			get;
			set;
		}

		public ChineseInputForm(ChineseInputUnit chineseInputUnit, UpdatePropertyDel updateHandler, bool isOnCreate)
		{
			InitializeComponent ();
			OnInit (chineseInputUnit, updateHandler, isOnCreate);
			ChineseInputObject = chineseInputUnit;
			if (!isOnCreate) {
				this.Load += ChineseInputForm_Load;
			}

			BtnBitVar.Tag = "InputBitSelect";												                                    //变量选择器跳转识别码
		}
        	
		private void ChineseInputForm_Load(object sender, EventArgs e)
		{
			// Clearing and then setting makes Checked actually change, so a CheckedChanged handler
			// runs even when the box was already checked; both boxes end checked whatever the unit
			// stored. ChkPsw's handler is also called directly afterwards.
			RdoBitVar.Checked = false;
			RdoBitVar.Checked = true;												                                            //初始化启动窗口位号对象绑定
			ChkPsw.Checked = false;
			ChkPsw.Checked = true;												                                                //初始密码隐藏启动
			ChkPsw_CheckedChanged (null, null);

			// Removing each handler before adding it keeps one subscription per handler even if
			// Load runs again.
			DvRead.CmBoxRead.SelectedIndexChanged -= DvRead_SelectedTypeChanged;
			DvRead.RegCountChanged -= DvRead_RegCountChanged;
			DvRead.CmBoxRead.SelectedIndexChanged += DvRead_SelectedTypeChanged;					                            //多字格式交互
			DvRead.RegCountChanged += DvRead_RegCountChanged;										                            //多字节格式交互

			CmbRule.SelectedIndexChanged -= CmbRule_SelectedIndexChanged;
			CmbRule.SelectedIndexChanged += CmbRule_SelectedIndexChanged;							                            //格式交互

			FontVal.ValueUpdated -= FontValue_ValueUpdated;
			FontVal.ValueUpdated += FontValue_ValueUpdated;											                            //字体改变交互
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
			SetSecurityModule ();
			SetPositionModule ();
			var isBitVar = RdoBitVar.Checked;
			var isbit = ChkBit.Checked;
			
	 // 一键修改操作
			if(TxtVarBitName.Text.Trim()=="") {
				List<Label> lables = new List<Label> ();
				ChineseInputObject.GetLabelsForModification (lables);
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
			ChineseInputObject.Name = TxtObjNam.Text.Trim();
			ChineseInputObject.Enable = ChkEnable.Checked;
			ChineseInputObject.Password = TxtApperaPw.Text.Trim();
			ChineseInputObject.ShowPW = ChkPsw.Checked;
			ChineseInputObject.ShowKeyboard = ChkKyBord.Checked;
			// The keyboard type is fixed to the Chinese keyboard, whatever the controls show.
			ChineseInputObject.KeyboardType = Keys.C_Chinese;
		}

		private void GetObjectModule(){
			// With no unit the text boxes are empty, Enable is checked, and the password and
			// keyboard boxes are unchecked.
			TxtObjNam.Text = ChineseInputObject == null ? "" : ChineseInputObject.Name;
			ChkEnable.Checked = ChineseInputObject == null ? true : ChineseInputObject.Enable;
			TxtApperaPw.Text = ChineseInputObject == null ? "" : ChineseInputObject.Password;
			ChkPsw.Checked = ChineseInputObject == null? false : ChineseInputObject.ShowPW;
			ChkKyBord.Checked = ChineseInputObject == null ? false : ChineseInputObject.ShowKeyboard;
		}

		private void CmbRule_SelectedIndexChanged(object sender, EventArgs e){
			if (CmbRule.Items.Count == 0) {
				return;
			}
			// The format is read before the refresh, and the refresh runs with DvRead's old read
			// type, before the type is changed below. SelectedItem must be a ComboBoxInfo.
			var item = CmbRule.SelectedItem as ComboBoxInfo;
			string fmtStr = item.StrValue;
			DvRead_RegCountChanged (null, null);
			// Only exactly "Hex1" disables DvRead's type data bit; every other format, including
			// other Hex sizes, enables it.
			DvRead.enableTypeDataBit(fmtStr != "Hex1");
			// The read type follows the format: "Float" gives Int32 with RegCount 2,
			// "SignedInteger" and "BitString" give Int32, and "UnsignedInteger", "BinaryPointer"
			// and "BitsPointer" give UInt32. "Hex1" and unknown values leave the type as it is.
			if(fmtStr == "Hex1"){
				// 16进制 子节数不变
			}else if(fmtStr == "Float"){
				DvRead.SelectedType = DeviceReadType.Int32;
				DvRead.RegCount = 2;
			} else if (fmtStr == "UnsignedInteger") {
				DvRead.SelectedType = DeviceReadType.UInt32;
			} else if (fmtStr == "SignedInteger") {
				DvRead.SelectedType = DeviceReadType.Int32;
			} else if (fmtStr == "BitString") {
				DvRead.SelectedType = DeviceReadType.Int32;
			} else if (fmtStr == "BinaryPointer") {
				DvRead.SelectedType = DeviceReadType.UInt32;
			} else if (fmtStr == "BitsPointer") {
				DvRead.SelectedType = DeviceReadType.UInt32;
			}
			// RdoBitVar mirrors the Bits flag of the NumericLabelV font entry. When that changes
			// its Checked value, its CheckedChanged handler can rerun the refresh.
			if (FontVal.LabelFonts[FontLabelOption.NumericLabelV].Bits) {
				RdoBitVar.Checked = true;
			} else {
				RdoBitVar.Checked = false;
			}
		}

		/// <summary>
		/// Maps the combo index to a format name. Index 0 gives "Hex" followed by twice the
		/// register count, so RegCount 3 gives "Hex6". Indexes 1 to 5 give fixed names, and any
		/// other index, including -1, gives "BitsPointer".
		/// </summary>
		private string SetFmtstr() {
			return CmbRule.SelectedIndex == 0 ? "Hex" + (DvRead.RegCount*2) :
				   CmbRule.SelectedIndex == 1 ? "Float" :
				   CmbRule.SelectedIndex == 2 ? "UnsignedInteger" :
				   CmbRule.SelectedIndex == 3 ? "SignedInteger" :
				   CmbRule.SelectedIndex == 4 ? "BitString" :
				   CmbRule.SelectedIndex == 5 ? "BinaryPointer" : "BitsPointer";
		}

		private void DvRead_RegCountChanged(object sender, EventArgs e) {
			Label label = Label.CreateLabel ("Numeric");
			// The index-0 branch repeats SetFmtstr's own Hex case, so the result always equals
			// SetFmtstr().
			label.FmtStr = CmbRule.SelectedIndex == 0 ? "Hex" + (DvRead.RegCount*2) : SetFmtstr();
			// FontVal's format string decides which combo entry is selected. Setting SelectedIndex
			// raises SelectedIndexChanged only when the index actually changes, and that handler
			// calls this method again, so the cycle ends once the combo and the format agree.
			FontVal.Format = FontManager.GetFontStyleStr(label.FmtStr);
			if(FontVal.Format.Contains("Hex")){
				this.CmbRule.SelectedIndex = 0;
			}else if(FontVal.Format.Contains("Float")){
				this.CmbRule.SelectedIndex = 1;
			}else if(FontVal.Format == "UnsignedInteger"){
				this.CmbRule.SelectedIndex = 2;
			}else if(FontVal.Format == "SignedInteger"){
				this.CmbRule.SelectedIndex = 3;
			}else if(FontVal.Format == "BitString"){
				this.CmbRule.SelectedIndex = 4;
			}else if(FontVal.Format == "BinaryPointer"){
				this.CmbRule.SelectedIndex = 5;
			}else if(FontVal.Format == "BitsPointer"){
				this.CmbRule.SelectedIndex = 6;
			}
			
			// Whether a DefaultBit exists is checked before the updates below, and it decides the
			// reset at the end.
			var isBitDftVal = this.ChineseInputObject.DefaultBit != null;
			var maxLgth = TxtMaxLgth.Text.Trim().ToInt32();
			var isBitVar = RdoBitVar.Checked;
			var isBit = ChkBit.Checked;

			// The bit length range is 1 to 64 or 1 to 32 with a bit variable, and 1 to 16 or 1 to
			// 8 without one; the larger bound in each pair applies to BitString formats.
			if(isBitVar){
				NumBitLgth.MinValue = 1;
				NumBitLgth.MaxValue = label.FmtStr.Contains("BitString") ? 64 : 32;
			}else{
				NumBitLgth.MinValue = 1;
				NumBitLgth.MaxValue = label.FmtStr.Contains("BitString") ? 16 : 8;
			}
			// Removing and then re-adding keeps one subscription, so a change to the dynamic
			// children reruns this method once.
			ChineseInputObject.DynamicChildrenChanged -= DvRead_RegCountChanged;
			ChineseInputObject.DynamicChildrenChanged += DvRead_RegCountChanged;
			LabelInfo.AutoResetPointerChildrenAndMaxLength(ChineseInputObject.DynamicChildren.ToList(), label.FmtStr, maxLgth,isBitVar, isBit);
			
				// After the pointer children are reset, the bit settings are reapplied to every
				// pointer and bit label.
				List<Label> lables = new List<Label> ();
				ChineseInputObject.GetLabelsForModification (lables);
				foreach (Label item in lables){
					if(item is BitsPointerLabel){
						BitsPointerLabel bitslabel = item as BitsPointerLabel;
						List<Label> bitslables = bitslabel.GetDynamicChildren();
						List<BitLabel> bitlabels = bitslables.OfType<BitLabel>().ToList();
						LabelInfo.ModifyMultiBitsLabel(bitslabel, bitlabels, isBitVar, isBit);
					}else if(item is BitLabel){
						BitLabel bitlabel = item as BitLabel;
						LabelInfo.ModifyOneBitLabel(bitlabel, isBitVar, isBit);
					}
				}
			
			
			// DefaultBit takes the freshly built format and the value "0", which is copied to its
			// HMI value.
			if(isBitDftVal){
				ChineseInputObject.DefaultBit.DataFormat = label.FmtStr;
				ChineseInputObject.DefaultBit.DefaultValue = ChineseInputObject.DefaultBit.DataFormat.Contains("Float") ? "0" : "0";
				ChineseInputObject.DefaultBit.HmiDefaultValue = ChineseInputObject.DefaultBit.DefaultValue;
			}
		}

		private void DvRead_SelectedTypeChanged(object sender, EventArgs e) {
		}

		private void SetInputModule(){
			ChineseInputObject.XCrd = TxtXDot.Text.Trim().ToInt32();
			ChineseInputObject.YCrd = TxtYDot.Text.Trim().ToInt32();
			ChineseInputObject.Width = TxtWidth.Text.Trim().ToInt32();
			ChineseInputObject.Height = TxtHeight.Text.Trim().ToInt32();
			// TxtMaxLgth is the same box that DvRead_RegCountChanged reads to size the pointer
			// children.
			ChineseInputObject.MaxLength = TxtMaxLgth.Text.Trim().ToInt32();
			ChineseInputObject.IsBitVar = RdoBitVar.Checked;
			ChineseInputObject.IsBit = ChkBit.Checked;
		}
			
		private void GetInputModule() {
			TxtXDot.Text = ChineseInputObject == null ? "" : ChineseInputObject.XCrd.ToString();
			TxtYDot.Text = ChineseInputObject == null ? "" : ChineseInputObject.YCrd.ToString();
			TxtWidth.Text = ChineseInputObject == null ? "" : ChineseInputObject.Width.ToString();
			TxtHeight.Text = ChineseInputObject == null ? "" : ChineseInputObject.Height.ToString();
			TxtMaxLgth.Text = ChineseInputObject == null ? "" : ChineseInputObject.MaxLength.ToString();
			RdoBitVar.Checked = ChineseInputObject == null ? false : ChineseInputObject.IsBitVar;
			ChkBit.Checked = ChineseInputObject == null ? false : ChineseInputObject.IsBit;
		}

		/// <summary>
		/// One checkbox drives the picture module, the alphabet module and KeyPadPanel's numeric
		/// pad flag together.
		/// </summary>
		private void ChkPsw_CheckedChanged(object sender, EventArgs e){
			PicModule.Enabled = ChkPsw.Checked ? true : false;
			AbcModulee.Enabled = ChkPsw.Checked ? true : false;
			this.KeyPadPanel.NumericPadUsed = ChkPsw.Checked ? true : false;
		}

		/// <summary>
		/// The name and description boxes and the select button are editable only while RdoBitVar
		/// is checked, and ChkBit stays enabled. The refresh reruns because the bit-length range
		/// depends on this choice.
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

		private void KeyPadPanel_KeyBoardUsedChanged(object sender, EventArgs e){
		}
		private void SetNoticeModule(){
			//键入时通知
			ChineseInputObject.NoticeWhenEntering.NoticeAddress =this.NoticeWhenEntryPenal.NoticeBitAddress;
			ChineseInputObject.NoticeWhenEntering.Value = this.NoticeWhenEntryPenal.Value;
			//输入完成通知
			ChineseInputObject.NoticeAtCompletion.NoticeAddress = this.NoticeAtComplete.NoticeWheAsyncValue;
			ChineseInputObject.NoticeAtCompletion.Value = this.NoticeAtComplete.Value;
		}

		/// <summary>
		/// Unlike the other Get methods, this one reads the unit without a null check, so it needs
		/// a unit.
		/// </summary>
		private void GetNoticeModule(){
			//键入时通知
			this.NoticeWhenEntryPenal.NoticeBitAddress = this.ChineseInputObject.NoticeWhenEntering.NoticeAddress;
			this.NoticeWhenEntryPenal.Value =this.ChineseInputObject.NoticeWhenEntering.Value;
			//输入完成通知
			this.NoticeAtComplete.NoticeWheAsyncValue = this.ChineseInputObject.NoticeAtCompletion.NoticeAddress;
			this.NoticeAtComplete.Value = this.ChineseInputObject.NoticeAtCompletion.Value;
		}

		private void SetAppearModule(){
			ChineseInputObject.DarkColor = ColorCtrl.BackColor.GetDarkColor ();
			ChineseInputObject.DarkReverseColor = ColorCtrl.BackColor.GetDarkReverseColor ();
			ChineseInputObject.LightColor = ColorCtrl.FrontColor.BackColor;
			ChineseInputObject.LightReverseColor = ColorCtrl.FrontColor.BackColor.GetLightReverseColor ();
			ChineseInputObject.ChangeFont(FontVal.LabelFont);
			ChineseInputObject.AlignMode = TxtLang.Mode;
			ChineseInputObject.scale_size = TxtScale.Scale;
			ChineseInputObject.ByteSpace = byteSpace.ByteSpaceValue;
		}

		private void GetAppearModule() {
			if(ChineseInputObject != null){
				ColorCtrl.FrontColor.BackColor = ChineseInputObject.LightColor;
				ColorCtrl.BackColor.BackColor = ChineseInputObject.DarkColor;
				pnlPreview.BackColor = MainForm.BackgroundColor;
				FontVal.LabelFont = ChineseInputObject.LabelFont;
				TxtLang.Mode = ChineseInputObject.AlignMode;
				TxtScale.Scale = ChineseInputObject.scale_size;
				byteSpace.ByteSpaceValue = ChineseInputObject.ByteSpace;
			}else{
				// The foreground takes the reverse of the background control's color before that
				// color is replaced, so the order of these lines matters.
				ColorCtrl.FrontColor.BackColor = ColorCtrl.BackColor.BackColor.GetDarkReverseColor ();
				ColorCtrl.BackColor.BackColor = MainForm.BackgroundColor.GetLightReverseColor ();
				pnlPreview.BackColor = MainForm.BackgroundColor;
			}
		}

		private void FontValue_ValueUpdated(object sender, EventArgs e){
		}

		private void SetSecurityModule() {
			ChineseInputObject.AccessRights.Mode = TxtGrantMode.Mode;
			ChineseInputObject.AccessRights.User =  TxtPermissionLevel.Text.Trim().ToInt32();
		}

		private void GetSecurityModule() {
			if (this.ChineseInputObject != null) {
				this.TxtGrantMode.Mode = this.ChineseInputObject.AccessRights.Mode;
				this.TxtPermissionLevel.Text = this.ChineseInputObject.AccessRights.User.ToString();
			} else {
				this.TxtGrantMode.Mode = AccessMode.Disabled;
				this.TxtPermissionLevel.Text = "0";
			}
		}
	
		private void SetPositionModule() {
			ChineseInputObject.PositionDetail.Type = CbxOpenWay.GetPosition ();
			ChineseInputObject.PositionDetail.XCrd = TxtWinX.Text.Trim().ToInt32 ();
			ChineseInputObject.PositionDetail.YCrd = TxtWinY.Text.Trim().ToInt32 ();
		}

		private void GetPositionMudule() {
			if (ChineseInputObject == null) {
				CbxOpenWay.SetPosition (PositionTypes.Window);
				TxtWinX.Text ="";
				TxtWinY.Text ="";
				// Setting Checked to true and then false leaves RadioButton2 unchecked while still
				// letting anything that reacts to its changes run.
				CbxOpenWay.RadioButton2.Checked = true;
				CbxOpenWay.RadioButton2.Checked = false;
			} else {
				CbxOpenWay.SetPosition (ChineseInputObject.PositionDetail.Type);
				TxtWinX.Text = ChineseInputObject.PositionDetail.XCrd.ToString ();
				TxtWinY.Text = ChineseInputObject.PositionDetail.YCrd.ToString ();
			}
		}
	}
}
