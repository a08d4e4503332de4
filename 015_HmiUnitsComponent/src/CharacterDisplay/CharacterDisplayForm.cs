/*
 * Edits a CharacterDisplayUnit: the Set methods copy control values into the unit when OnApply
 * runs, and the Get methods fill the controls from it. The form also keeps the unit's dynamic
 * children in step with the chosen data format. Changes to the format rule combo, to DvRead's
 * register count or type, and to the font all lead into DvRead_RegCountChanged. That method
 * resizes pointer children, renumbers bit variables for "Bits..." formats, reapplies the bit-label
 * settings and resets the default child's value. The unit must be non-null whenever a handler or
 * Set method runs.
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

namespace Hmi.Units.Component.CharacterDisplay
{
	public partial class CharacterDisplayForm : HMIBaseForm
	{
		public CharacterDisplayUnit CharacterDisplayObject{
			get;
			set;
		}

		public CharacterDisplayForm(CharacterDisplayUnit characterDisplayUnit, UpdatePropertyDel updateHandler, bool isOnCreate)
		{
			InitializeComponent ();
			OnInit (characterDisplayUnit, updateHandler, isOnCreate);
			CharacterDisplayObject = characterDisplayUnit;
			// The Load handler that wires the change handlers is attached only when an existing
			// unit is edited, not when isOnCreate is true.
			if (!isOnCreate) {
				this.Load += CharacterDisplayForm_Load;
			}
		}
		
        private void CharacterDisplayForm_Load(object sender, EventArgs e)
		{
			// Each handler is removed before it is added, so a repeated Load leaves exactly one
			// subscription instead of stacking copies that would run the update several times.
			DvRead.CmBoxRead.SelectedIndexChanged -= DvRead_SelectedTypeChanged;
			DvRead.RegCountChanged -= DvRead_RegCountChanged;
			DvRead.CmBoxRead.SelectedIndexChanged += DvRead_SelectedTypeChanged;				//多字格式交互
			DvRead.RegCountChanged += DvRead_RegCountChanged;										//多字节格式交互

			CmbRule.SelectedIndexChanged -= CmbRule_SelectedIndexChanged;
			CmbRule.SelectedIndexChanged += CmbRule_SelectedIndexChanged;							//格式交互

			FontVal.ValueUpdated -= FontValue_ValueUpdated;
			FontVal.ValueUpdated += FontValue_ValueUpdated;											//字体改变交互

		}

		protected override void OnOk(){
			OnApply();
			ParentForm.Close ();
		}

		protected override void OnApply(){
			SetObjectModule ();
			SetApperaModule ();
			SetSecurityModule ();
			SetPositionModule ();
			var isBitVar = RdoBitVar.Checked;
            var isBit = ChkBit.Checked;
			// When no variable bit name was entered, the bit settings from RdoBitVar and ChkBit
			// are pushed into every BitsPointerLabel, together with its BitLabel children, and
			// into every standalone BitLabel that the unit lists for modification.
			if (TxtVarBitName.Text.Trim() == "" || TxtVarBitName.Text.Trim() == null)
			{
			    List<Label> lables = new List<Label> ();
				CharacterDisplayObject.GetLabelsForModification (lables);
				foreach (Label item in lables){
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
			}
		}

		public void SetObjectModule(){
			CharacterDisplayObject.Name = TxtObjNam.Text.Trim();
			CharacterDisplayObject.Enable = ChkEnable.Checked;
		}

		public void GetObjectModule(){
			// With no unit the name is empty and Enable is checked.
			TxtObjNam.Text = CharacterDisplayObject == null ? "" : CharacterDisplayObject.Name;
			ChkEnable.Checked = CharacterDisplayObject == null ? true : CharacterDisplayObject.Enable;
		}
		
		private void ChkPsw_CheckedChanged(object sender, EventArgs e){
			PicModule.Enabled = ChkPsw.Checked ? true : false;
			AbcModulee.Enabled = ChkPsw.Checked ? true : false;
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
            // The refresh runs once with the old register count and again after RegCount is
            // adjusted, so the children follow the new count. Choosing "BitString",
            // "BinaryPointer" or "BitsPointer" sets RegCount to 4, any value containing "Float"
            // sets 2, and the Hex and integer formats keep the current count. SelectedItem must be
            // a ComboBoxInfo; otherwise item is null and reading StrValue throws.
            DvRead_RegCountChanged(null,null);
            var item = CmbRule.SelectedItem as ComboBoxInfo;
			string fmtStr = item.StrValue;
			DvRead.RegCount = fmtStr.Contains("Float") ? 2 :
							  fmtStr == "BitString" ? 4 :
							  fmtStr == "BinaryPointer" ? 4 :
							  fmtStr == "BitsPointer" ? 4 : DvRead.RegCount;
			DvRead_RegCountChanged (null, null);
		}

		private void CmbRule_DrawItem(object sender, DrawItemEventArgs e) {
			e.DrawBackground ();
			e.PaintOverride ();
			e.DrawFocusRectangle();
			// The drawn text comes from the unit's FmtStr rather than from the item at e.Index, so
			// each row shows the name of the unit's current format, in blue at the row's top-left
			// corner.
			string labelTest = FontManager.GetDataFormatName (CharacterDisplayObject.FmtStr);
			e.Graphics.DrawString (labelTest,CmbRule.Font,Brushes.Blue,e.Bounds.Left,e.Bounds.Top);

		}
		
		private void DvRead_SelectedTypeChanged(object sender, EventArgs e) {

		    DvRead_MemberCommonChanged(null, null);
			
		}

		private void DvRead_RegCountChanged(object sender, EventArgs e) {

            DvRead_MemberCommonChanged(null, null);
            // Only a sender of type ListCtrl.DataTypeCategory copies DvRead's format into the
            // unit. The calls made from this form pass null or this, so they leave FmtStr
            // unchanged.
            if (sender is ListCtrl.DataTypeCategory)
            {
                CharacterDisplayObject.FmtStr = DvRead.GetDataFormat();
            }
            // The temporary Text label only carries DvRead's current format string into the calls
            // below and into the Hex1 test at the end.
            var label = Label.CreateLabel ("Text");
			label.FmtStr = DvRead.GetDataFormat();
				// Removing and then re-adding keeps a single subscription, so each later change to
				// the dynamic children reruns this method once.
				CharacterDisplayObject.DynamicChildrenChanged -= DvRead_RegCountChanged;
				CharacterDisplayObject.DynamicChildrenChanged += DvRead_RegCountChanged;
				var maxLgth = TxtMaxLgth.Text.Trim().ToInt32();
				var isBitVar = RdoBitVar.Checked;
				var isBit = ChkBit.Checked;
				LabelInfo.AutoResetPointerChildrenAndMaxLength(CharacterDisplayObject.DynamicChildren.ToList(), label.FmtStr, maxLgth,isBitVar, isBit);

			    // For "Bits..." formats, each BitLabel under every BitsPointerLabel is rebound to
			    // consecutive bit variables, starting at the number in DvRead.BVar. For example,
			    // BVar "10" with three BitLabels gives 10, 11 and 12. For each number, the
			    // project's bit variable with that Id is removed and a new one is added with the
			    // generated name and description. Each BitLabel needs at least one binding,
			    // because First throws on an empty sequence.
			    if (CharacterDisplayObject.FmtStr.StartsWith("Bits"))
			    {
			        //对BitsPointerLabel的子标签变量重新分配，否则会影响存储
			        int bvar = DvRead.BVar.Text.Trim().ToInt32();
			        List<Label> lables = new List<Label>();
			        CharacterDisplayObject.GetLabelsForModification(lables);
			        foreach (Label item in lables)
			        {
			            if (item is BitsPointerLabel)
			            {
			                BitsPointerLabel bitslabel = item as BitsPointerLabel;
			                List<Label> bitslables = bitslabel.GetDynamicChildren();
			                List<BitLabel> bitlabels = bitslables.OfType<BitLabel>().ToList();
			                foreach (BitLabel label0 in bitlabels)
			                {
			                    var var = label0.Bind.First();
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
				CharacterDisplayObject.GetLabelsForModification (lables0);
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

			// A Hex1 format gets the default "AA", paired with HMI value "170". Other formats get
			// "0.0" for float data, or the formatter's default number otherwise, and the HMI value
			// is copied unchanged.
			if (label.FmtStr == DataFormat.Hex1) {
				CharacterDisplayObject.DefaultChild.DefaultValue = "AA";
				CharacterDisplayObject.DefaultChild.HmiDefaultValue = "170";
			}else{
				CharacterDisplayObject.DefaultChild.DefaultValue = (CharacterDisplayObject.DefaultChild.DataFormat.Contains("Float") ? "0.0" : DefaultNumberFormatter.GetDftNum (CharacterDisplayObject.DefaultChild.DataFormat));
				CharacterDisplayObject.DefaultChild.HmiDefaultValue = CharacterDisplayObject.DefaultChild.DefaultValue;
			}
		}
		


		private void SetApperaModule(){

			// The dark colors derive from the background color control and the light colors from
			// the foreground one. The reverse colors are computed from these rather than chosen
			// separately.
			CharacterDisplayObject.DarkColor = ColorCtrl.BackColor.GetDarkColor ();
			CharacterDisplayObject.DarkReverseColor = ColorCtrl.BackColor.GetDarkReverseColor ();
			CharacterDisplayObject.LightColor = ColorCtrl.FrontColor.BackColor;
			CharacterDisplayObject.LightReverseColor = ColorCtrl.FrontColor.BackColor.GetLightReverseColor ();
			CharacterDisplayObject.ChangeFont(FontVal.LabelFont);
            CharacterDisplayObject.AlignMode = TxtLang.Mode;
            CharacterDisplayObject.scale_size = TxtScale.Scale;

            CharacterDisplayObject.FmtStr = DvRead.GetDataFormat();//将读取的格式也保存

            // Alignment packs the layout and the rolling mode as "<layout>_<rolling>"; for
            // example, layout 2 with rolling "Left" gives "2_Left". GetAppearModule splits the
            // string back on '_'.
            CharacterDisplayObject.Alignment = TxtLayout.Value + "_" + TxtRollingWay.ValueStr;
            CharacterDisplayObject.LayoutSpace = TxtLayoutSpacing.Value;
            CharacterDisplayObject.RollingSpace = TxtRollingSpacing.Value.ToInt();
		}
		
		private void GetAppearModule() {
			if (CharacterDisplayObject != null) {
				ColorCtrl.FrontColor.BackColor = CharacterDisplayObject.LightColor;
				ColorCtrl.BackColor.BackColor = CharacterDisplayObject.DarkColor;
				pnlPreview.BackColor = MainForm.BackgroundColor;
				FontVal.LabelFont = CharacterDisplayObject.LabelFont;
                TxtLang.Mode = CharacterDisplayObject.AlignMode;
                TxtScale.Scale = CharacterDisplayObject.scale_size;
                // Layout 0 and "Disable" remain when Alignment equals the default style string or
                // cannot be parsed, because any exception in the parsing below is swallowed.
                TxtLayout.Value = 0;
                TxtRollingWay.ValueStr = "Disable";
                try
                {
                    string dispMode = CharacterDisplayObject.Alignment;
                    if(dispMode != FontManager.DefaultLabelStyleStr)
                    {
                        string[] modeSplit = dispMode.Split('_');
                        TxtLayout.Value = modeSplit[0].Trim().ToInt32();
                        TxtRollingWay.ValueStr = modeSplit[1].Trim();
                    }
                }
                catch
                {
                }
                TxtLayoutSpacing.Value = CharacterDisplayObject.LayoutSpace;
                TxtRollingSpacing.Value = CharacterDisplayObject.RollingSpace.ToString();
            } else {
				FontVal.LabelFont = FontManager.DefaultLabelStyleStr;
				// The foreground takes the reverse of the background control's color before that
				// color is replaced, so the order of these two lines matters.
				ColorCtrl.FrontColor.BackColor = ColorCtrl.BackColor.BackColor.GetDarkReverseColor ();
				ColorCtrl.BackColor.BackColor = MainForm.BackgroundColor.GetLightReverseColor ();
				pnlPreview.BackColor = MainForm.BackgroundColor;

			}
		}

		/// <summary>
		/// Passing this as sender runs the full refresh without copying DvRead's format into
		/// FmtStr.
		/// </summary>
		private void FontValue_ValueUpdated(object sender, EventArgs e){
			DvRead_RegCountChanged (this, null);
		}

		private void SetSecurityModule() {
			CharacterDisplayObject.AccessRights.Mode = TxtGrantMode.Mode;
			CharacterDisplayObject.AccessRights.User =  TxtPermissionLevel.Text.Trim().ToInt32();
		}

		private void GetSecurityModule() {
			if (this.CharacterDisplayObject != null) {
				this.TxtGrantMode.Mode = this.CharacterDisplayObject.AccessRights.Mode;
				this.TxtPermissionLevel.Text = this.CharacterDisplayObject.AccessRights.User.ToString();
			} else {
				this.TxtGrantMode.Mode = AccessMode.Disabled;
				this.TxtPermissionLevel.Text = "0";
			}
		}
	
		private void SetPositionModule() {
			CharacterDisplayObject.PositionDetail.Type = CbxOpenWay.GetPosition ();
			CharacterDisplayObject.PositionDetail.XCrd = TxtWinX.Text.Trim().ToInt32 ();
			CharacterDisplayObject.PositionDetail.YCrd = TxtWinY.Text.Trim().ToInt32 ();
		}

		private void GetPositionMudule() {
			if (CharacterDisplayObject == null) {
				CbxOpenWay.SetPosition (PositionTypes.Window);
				TxtWinX.Text ="";
				TxtWinY.Text ="";
				// Setting Checked to true and then false leaves RadioButton2 unchecked while still
				// letting anything that reacts to its changes run.
				CbxOpenWay.RadioButton2.Checked = true;
				CbxOpenWay.RadioButton2.Checked = false;
			} else {
				CbxOpenWay.SetPosition (CharacterDisplayObject.PositionDetail.Type);
				TxtWinX.Text = CharacterDisplayObject.PositionDetail.XCrd.ToString ();
				TxtWinY.Text = CharacterDisplayObject.PositionDetail.YCrd.ToString ();
			}
		}
	}
}
