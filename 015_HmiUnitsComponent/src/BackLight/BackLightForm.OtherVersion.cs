/*
 * Edits a BackLightUnit: the Get methods fill the controls from the unit, or with fixed defaults
 * when it is null, and OnApply copies the name, enable flag, access rights and window position
 * back into it. OnOk applies before closing the parent form, so the values are written before the
 * dialog goes away.
 */
using System;
using Hmi.UI;
using Hmi.UI.Forms;
using Hmi.UI.Controls;
using System.Windows.Forms;
using Hmi.Project;

namespace Hmi.Units.Component.BackLight
{
	public partial class BackLightForm : HMIBaseForm
	{
		public BackLightForm (BackLightUnit backLight,UpdatePropertyDel del, bool isoncreat)
		{
			InitializeComponent ();
			OnInit (backLight, del,isoncreat);  
			BackLight = backLight;
		}
		public BackLightUnit BackLight{
			set;
			get;
		}
		
		private void Form_load(object sender, EventArgs e){
		}
		protected override void OnOk()
		{
			OnApply();
			ParentForm.Close();
		}
		/// <summary>
		/// The Set methods dereference BackLight without a null check, so applying needs a unit to
		/// have been passed to the constructor.
		/// </summary>
		protected override void OnApply()
		{
			SetObjectModule();
			SetSecurityModule();
			SetPosModule();
		}
		private void SetObjectModule(){
			BackLight.Name = TxtObjNam.Text.Trim();
			BackLight.Enable = ChkEnable.Checked;
		}
		/// <summary>
		/// With no unit the name is empty and Enable is unchecked.
		/// </summary>
		private void GetObjectModule(){
			if (BackLight != null) {
				TxtObjNam.Text = BackLight.Name;
				ChkEnable.Checked = BackLight.Enable;
			} else {
				TxtObjNam.Text = "";
				ChkEnable.Checked = false;
			}
		}

		private void SetSecurityModule()
		{
			BackLight.AccessRights.Mode = TxtGrantMode.Mode;
			BackLight.AccessRights.User = TxtPermissionLevel.Text.ToInt32();
			BackLight.AccessRights.BitAddress = this.TxtPermissionBit.BitAddress;
		}

		/// <summary>
		/// With no unit each security control gets its own default: mode Disabled, level "0" and
		/// bit address "0.0.0".
		/// </summary>
		private void GetSecurityModule() {
			this.TxtGrantMode.Mode = this.BackLight != null ?  this.BackLight.AccessRights.Mode : AccessMode.Disabled;
			this.TxtPermissionLevel.Text = this.BackLight != null ? this.BackLight.AccessRights.User.ToString() : "0";
			this.TxtPermissionBit.BitAddress = this.BackLight != null ? this.BackLight.AccessRights.BitAddress : "0.0.0";
		}

		private void SetPosModule(){
			BackLight.PositionDetail.Type = this.CbxOpenWay.GetPosition ();
			BackLight.PositionDetail.XCrd = this.TxtWinX.Text.ToInt32 ();
			BackLight.PositionDetail.YCrd = this.TxtWinY.Text.ToInt32 ();
		}

		/// <summary>
		/// With no unit the window opens as PositionTypes.Window at coordinates 0, 0.
		/// </summary>
		private void GetPosModule(){
			if (this.BackLight != null) {
				this.CbxOpenWay.SetPosition (this.BackLight.PositionDetail.Type);
				this.TxtWinX.Text = this.BackLight.PositionDetail.XCrd.ToString ();
				this.TxtWinY.Text = this.BackLight.PositionDetail.YCrd.ToString ();
			}else{
				this.CbxOpenWay.SetPosition (PositionTypes.Window);
				this.TxtWinX.Text = "0";
				this.TxtWinY.Text = "0";
			}
		}
	}
}
