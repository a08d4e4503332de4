/*
 * Edits a ChineseDisplayUnit through paired Set and Get methods. OnApply writes the name, the
 * appearance (including the read format and the alignment string), the access rights and the
 * position, then bulk-updates the bit labels when no variable bit name is entered. The constructor
 * wires the format, register-count, font and member-change handlers. DvRead_RegCountChanged
 * applies DvRead's current format to the unit's dynamic children and bit labels. The rule combo
 * only sets the unit's Format when the unit is also a Label.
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

namespace Hmi.Units.Component.ChineseDisplay
{
    public partial class ChineseDisplayForm : HMIBaseForm
	{
		public ChineseDisplayUnit ChineseDisplayObject{
			get;
			set;
		}

        public ChineseDisplayForm(ChineseDisplayUnit chineseDisplayUnit, UpdatePropertyDel updateHandler, bool isOnCreate)
		{
			InitializeComponent ();
			OnInit (chineseDisplayUnit, updateHandler, isOnCreate);
			ChineseDisplayObject = chineseDisplayUnit;
			if (!isOnCreate) {
				this.Load += ChineseDisplayForm_Load;
			}
			// These handlers are attached for new and existing units alike. Load removes and
			// re-adds only the two DvRead handlers, so each still has exactly one subscription.
			DvRead.CmBoxRead.SelectedIndexChanged += DvRead_SelectedTypeChanged;				//多字格式交互
			DvRead.RegCountChanged += DvRead_RegCountChanged;										//多字节格式交互
			CmbRule.SelectedIndexChanged += CmbRule_SelectedIndexChanged;							//格式交互
			FontVal.ValueUpdated += FontValue_ValueUpdated;										//字体改变交互
			DvRead.MemberCommonChanged += DvRead_MemberCommonChanged;
			
		}

		private void AvoidTlpFlash(TableLayoutPanel panel) {
			var prop = panel.GetType ().GetProperty ("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
			prop.SetValue (panel, true, null);
		}
		
		private void ChineseDisplayForm_Load(object sender, EventArgs e)
		{
			// Each remove-then-add pair leaves the subscription count of that handler at one.
			DvRead.CmBoxRead.SelectedIndexChanged -= DvRead_SelectedTypeChanged;
			DvRead.RegCountChanged -= DvRead_RegCountChanged;
			DvRead.CmBoxRead.SelectedIndexChanged += DvRead_SelectedTypeChanged;				//多字格式交互
			DvRead.RegCountChanged += DvRead_RegCountChanged;		
		}

		protected override void OnOk(){
			OnApply();
			ParentForm.Close ();
		}

		protected override void OnApply(){
			SetObjectModule ();
			
			SetAppearModule ();
			SetSecurityModule ();
			SetPositionModule ();

			var isBitVar = RdoBitVar.Checked;
            var isBit = ChkBit.Checked;
			// When no variable bit name was entered, the bit settings go to every
			// BitsPointerLabel, together with its BitLabel children, and to every standalone
			// BitLabel.
			if (TxtVarBitName.Text.Trim() == "" || TxtVarBitName.Text.Trim() == null)
			{
                List<Label> lables = new List<Label>();
                
                ChineseDisplayObject.GetLabelsForModification(lables);
                foreach (Label item in lables)
                {
                    if (item is BitsPointerLabel)
                    {
                        BitsPointerLabel bitslabel = item as BitsPointerLabel;
                        List<Label> bitslables = bitslabel.GetDynamicChildren();
                        List<BitLabel> bitlabels = bitslables.OfType<BitLabel>().ToList();
                        LabelInfo.ModifyMultiBitsLabel(bitslabel, bitlabels, isBitVar, isBit);
                    }
                    else if (item is BitLabel)
                    {
                        BitLabel bitlabel = item as BitLabel;
                        LabelInfo.ModifyOneBitLabel(bitlabel, isBitVar, isBit);
                    }
                }
            }
		}

		private void SetObjectModule(){
			ChineseDisplayObject.Name = TxtObjNam.Text.Trim();
			ChineseDisplayObject.Enable = ChkEnable.Checked;
		}

		private void GetObjectModule(){
			// With no unit the name is empty and Enable is checked.
			TxtObjNam.Text = ChineseDisplayObject == null ? "" : ChineseDisplayObject.Name;
			ChkEnable.Checked = ChineseDisplayObject == null ? true : ChineseDisplayObject.Enable;
		}
		
		private void CmbRule_SelectedIndexChanged(object sender, EventArgs e){
			if (CmbRule.Items.Count == 0) {
				return;
			}
		    // The combo writes its StrValue into Format only when the unit is also a Label; other
		    // units keep their Format. SelectedItem must be a ComboBoxInfo.
		    DvRead_MemberCommonChanged(null, null);
            if (ChineseDisplayObject is Label)
            {
                var item = CmbRule.SelectedItem as ComboBoxInfo;
                ChineseDisplayObject.Format = item.StrValue;
            }
		}

		private void DvRead_RegCountChanged(object sender, EventArgs e) {

		    DvRead_MemberCommonChanged(null, null);
            // The temporary Text label only carries the format from SetFmtStr, which is DvRead's
            // current data format.
            var label = Label.CreateLabel("Text");
			label.FmtStr = SetFmtStr();
			// Removing and then re-adding keeps one subscription, so a change to the dynamic
			// children reruns this method once.
			ChineseDisplayObject.DynamicChildrenChanged -= DvRead_RegCountChanged;
			ChineseDisplayObject.DynamicChildrenChanged += DvRead_RegCountChanged;
			var maxLgth = TxtMaxLgth.Text.Trim().ToInt32();
			var isBitVar = RdoBitVar.Checked;
			var isBit = ChkBit.Checked;
			// The pointer children are reset using the maximum length from TxtMaxLgth and the
			// current bit-variable and bit choices.
			LabelInfo.AutoResetPointerChildrenAndMaxLength(ChineseDisplayObject.DynamicChildren.ToList(), label.FmtStr, maxLgth,isBitVar, isBit);

			// After the children are reset, the bit settings are reapplied to every pointer and
			// bit label.
			List<Label> lables = new List<Label>();
            ChineseDisplayObject.GetLabelsForModification(lables);
            foreach (Label item in lables)
            {
                if (item is BitsPointerLabel)
                {
                    BitsPointerLabel bitslabel = item as BitsPointerLabel;
                    List<Label> bitslables = bitslabel.GetDynamicChildren();
                    List<BitLabel> bitlabels = bitslables.OfType<BitLabel>().ToList();
                    LabelInfo.ModifyMultiBitsLabel(bitslabel, bitlabels, isBitVar, isBit);
                }
                else if (item is BitLabel)
                {
                    BitLabel bitlabel = item as BitLabel;
                    LabelInfo.ModifyOneBitLabel(bitlabel, isBitVar, isBit);
                }
            }

			if (label.FmtStr == DataFormat.Hex1) {
				ChineseDisplayObject.DefaultChild.DefaultValue = "AA";
				ChineseDisplayObject.DefaultChild.HmiDefaultValue = "170";
			} else{
				ChineseDisplayObject.DefaultChild.DefaultValue = (ChineseDisplayObject.DefaultChild.DataFormat.Contains("Float") ? "0.0" : DefaultNumberFormatter.GetDftNum (ChineseDisplayObject.DefaultChild.DataFormat));
				ChineseDisplayObject.DefaultChild.HmiDefaultValue = ChineseDisplayObject.DefaultChild.DefaultValue;
			}
			ChineseDisplayObject.DefaultChild.DefaultValue = "";
			ChineseDisplayObject.DefaultChild.HmiDefaultValue = "";
		}

		private void DvRead_SelectedTypeChanged(object sender, EventArgs e) {
		    DvRead_MemberCommonChanged(null, null);
           
		}
		/// <summary>
		/// The format always comes from DvRead rather than from the rule combo.
		/// </summary>
		private string SetFmtStr()
		{
		    return DvRead.GetDataFormat();
			
		}
		private void SetAppearModule(){

			ChineseDisplayObject.DarkColor = ColorCtrl.BackColor.GetDarkColor ();
			ChineseDisplayObject.DarkReverseColor = ColorCtrl.BackColor.GetDarkReverseColor ();
			ChineseDisplayObject.LightColor = ColorCtrl.FrontColor.BackColor;
			ChineseDisplayObject.LightReverseColor = ColorCtrl.FrontColor.BackColor.GetLightReverseColor ();
			ChineseDisplayObject.ChangeFont(FontVal.LabelFont);
            ChineseDisplayObject.AlignMode = TxtLang.Mode;
            ChineseDisplayObject.scale_size = TxtScale.Scale;
            ChineseDisplayObject.ByteSpace = byteSpace.ByteSpaceValue;
            // The read format is stored together with the appearance settings.
            ChineseDisplayObject.FmtStr = DvRead.GetDataFormat();//将读取的格式也保存
            // Alignment packs the layout and the rolling mode as "<layout>_<rolling>"; for
            // example, layout 1 with rolling "Up" gives "1_Up". GetAppearModule splits it back on
            // '_'.
            ChineseDisplayObject.Alignment = TxtLayout.Value + "_" + TxtRollingWay.ValueStr;
            ChineseDisplayObject.LayoutSpace = TxtLayoutSpacing.Value;
            ChineseDisplayObject.RollingSpace = TxtRollingSpacing.Value.ToInt();
            
		}

		private void GetAppearModule(){
			if(ChineseDisplayObject != null){
				ColorCtrl.FrontColor.BackColor = ChineseDisplayObject.LightColor;
				ColorCtrl.BackColor.BackColor = ChineseDisplayObject.DarkColor;
				pnlPreview.BackColor = MainForm.BackgroundColor;
				FontVal.LabelFont = ChineseDisplayObject.LabelFont;
                TxtLang.Mode = ChineseDisplayObject.AlignMode;
                TxtScale.Scale = ChineseDisplayObject.scale_size;
                byteSpace.ByteSpaceValue = ChineseDisplayObject.ByteSpace;

                // Layout 0 and "Disable" remain when Alignment equals the default style string or
                // cannot be parsed, because any exception is swallowed.
                TxtLayout.Value = 0;
                TxtRollingWay.ValueStr = "Disable";
                try {
                    string dispMode = ChineseDisplayObject.Alignment;
                    if(dispMode!=FontManager.DefaultLabelStyleStr)
                    {
                        string[] modeSplit = dispMode.Split('_');
                        TxtLayout.Value = modeSplit[0].Trim().ToInt32();
                        TxtRollingWay.ValueStr = modeSplit[1].Trim();
                    }
                }
                catch
                {                  
                }
                TxtLayoutSpacing.Value = ChineseDisplayObject.LayoutSpace;
                TxtRollingSpacing.Value = ChineseDisplayObject.RollingSpace.ToString();

                if ((this.ChineseDisplayObject as Label).Bits == false)
                {
                    this.RdoByte.Checked = true;
                    this.RdoByte.Checked = false;
                }
                if ((this.ChineseDisplayObject as Label).Bits == true)
                {
                    this.RdoByte.Checked = true;
                    this.RdoByte.Checked = false;
                }
			} else {
				FontVal.LabelFont = FontManager.DefaultLabelStyleStr;
				// The foreground takes the reverse of the background control's color before that
				// color is replaced, so the order of these lines matters.
				ColorCtrl.FrontColor.BackColor = ColorCtrl.BackColor.BackColor.GetDarkReverseColor ();
				ColorCtrl.BackColor.BackColor = MainForm.BackgroundColor.GetLightReverseColor ();
				pnlPreview.BackColor = MainForm.BackgroundColor;
			}
		}

		private void FontValue_ValueUpdated(object sender, EventArgs e){
			// DvRead_RegCountChanged does not inspect its sender, so a font change simply reruns
			// the full refresh.
			DvRead_RegCountChanged (this, null);
		}

		private void SetSecurityModule() {
			ChineseDisplayObject.AccessRights.Mode = TxtGrantMode.Mode;
			ChineseDisplayObject.AccessRights.User =  TxtPermissionLevel.Text.Trim().ToInt32();
		}

		private void GetSecurityModule() {
			if (this.ChineseDisplayObject != null) {
				this.TxtGrantMode.Mode = this.ChineseDisplayObject.AccessRights.Mode;
				this.TxtPermissionLevel.Text = this.ChineseDisplayObject.AccessRights.User.ToString();
			} else {
				this.TxtGrantMode.Mode = AccessMode.Disabled;
				this.TxtPermissionLevel.Text = "0";
			}
		}
	
		private void SetPositionModule() {
			ChineseDisplayObject.PositionDetail.Type = CbxOpenWay.GetPosition ();
			ChineseDisplayObject.PositionDetail.XCrd = TxtWinX.Text.Trim().ToInt32 ();
			ChineseDisplayObject.PositionDetail.YCrd = TxtWinY.Text.Trim().ToInt32 ();
		}

		private void GetPositionMudule() {
			if (ChineseDisplayObject == null) {
				CbxOpenWay.SetPosition (PositionTypes.Window);
				TxtWinX.Text ="";
				TxtWinY.Text ="";
				// Setting Checked to true and then false leaves RadioButton2 unchecked while still
				// letting anything that reacts to its changes run.
				CbxOpenWay.RadioButton2.Checked = true;
				CbxOpenWay.RadioButton2.Checked = false;
			} else {
				CbxOpenWay.SetPosition (ChineseDisplayObject.PositionDetail.Type);
				TxtWinX.Text = ChineseDisplayObject.PositionDetail.XCrd.ToString ();
				TxtWinY.Text = ChineseDisplayObject.PositionDetail.YCrd.ToString ();
			}
		}
	}
}
