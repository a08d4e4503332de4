using Hmi.BaseTool;
using Hmi.OBVITEC.Core.Tool;
using Hmi.Project.Var;
using Hmi.UI;
using Hmi.UI.Forms;
using Hmi.Units.Component.ScrollingText;
using Hmi.Project.Units;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Hmi.Units.Component.ScrollingText
{
	public partial class ScrollingTextForm : HMIBaseForm
	{
		public ScrollingTextUnit ScrollingTextObject { get; set; }

		private BindingList<ScrollingTextUnit.ScrollTextItem> ScrollTextList { get; set; }

		private DataVarInfo ctrlVarInfo = null;

		public ScrollingTextForm(ScrollingTextUnit varStringUnit, UpdatePropertyDel updateHandler, bool isoncreat)
			: base(updateHandler, isoncreat)
		{
			InitializeComponent();
			LanguageHelper.Ins.SetControlLaunguage(this);
			ScrollingTextObject = varStringUnit;
			dgvScrollText.AutoGenerateColumns = false;
			colDisplayCtrl.Items.AddRange(Enum.GetNames(typeof(ScrollingTextUnit.DisPlayCtrlType)).Select(t => LanguageHelper.Ins.GetValueFromText(t)).ToArray());
			if (!isoncreat)
			{
				PartHelper.UpdateEvent(this);
			}
		}

		/// <summary>
		/// Only the primary screen's bounds are tested. For example, X 1500 plus width 600 is 2100,
		/// past a 1920-wide screen, so the size is recomputed for centering.
		/// </summary>
		private void ScrollingTextForm_Load(object sender, EventArgs e)
		{
			this.Size = this.Location.X + this.Width > Screen.PrimaryScreen.Bounds.Width || this.Location.Y + this.Height > Screen.PrimaryScreen.Bounds.Height 
							? CORE_MACROS.LOADINGFORM_RETURN_CENTERSCREEN(this.Size) 
							: this.Size;
			FillList();
		}

		/// <summary>
		/// The list holds the unit's items; OK and Apply write it back to the unit.
		/// </summary>
		private void FillList()
		{
			ScrollTextList = new BindingList<ScrollingTextUnit.ScrollTextItem>((ScrollingTextObject.ScrollTextList ?? new ScrollingTextUnit.ScrollTextItem[0]).ToList());
			dgvScrollText.DataSource = ScrollTextList;
		}

		private ScrollingTextUnit.ScrollTextItem CurrentItem
		{
			get { return dgvScrollText.CurrentRow == null ? null : ScrollTextList[dgvScrollText.CurrentRow.Index]; }
		}

		private void dgvScrollText_CurrentCellChanged(object sender, EventArgs e)
		{
			// The button shows and sets the control variable of the current item.
			btnCtrlVar.Enabled = CurrentItem != null;
			if (CurrentItem != null)
				btnCtrlVar.Text = PartHelper.InitScrollTextBtnName(CurrentItem.DisplayCtrlVar, ref ctrlVarInfo, 1);
		}

		private void btnCtrlVar_Click(object sender, EventArgs e)
		{
			PartHelper.SetVarId(btnCtrlVar, CurrentItem.DisplayCtrlVar, ref ctrlVarInfo, 1);
			SetBtnApplyEnable(true);
		}

		private void btnAdd_Click(object sender, EventArgs e)
		{
			ScrollTextList.Add(new ScrollingTextUnit.ScrollTextItem());
			SetBtnApplyEnable(true);
		}

		private void btnDel_Click(object sender, EventArgs e)
		{
			if (CurrentItem != null)
				ScrollTextList.Remove(CurrentItem);
			SetBtnApplyEnable(true);
		}

		/// <summary>
		/// Writes the list back to the unit, each coil-controlled item's variable linked to the control.
		/// A value the grid cannot take (a logic that is no number) writes nothing.
		/// </summary>
		private bool WriteList()
		{
			if (!dgvScrollText.EndEdit())
				return false;
			foreach (var item in ScrollTextList)
				PartHelper.UpdateDataVarId(item.DisplayCtrl == ScrollingTextUnit.DisPlayCtrlType.受线圈控制, item.DisplayCtrlVar, item.DisplayCtrlVar.VarInfo, ScrollingTextObject.CtrlName, UIHelper.Ins.CurObvitec.ObvitecId);
			ScrollingTextObject.ScrollTextList = ScrollTextList.ToArray();
			return true;
		}

		protected override void OnOk()
		{
			if (!WriteList())
				DialogResult = DialogResult.None;
		}
		protected override void OnApply()
		{
			base.OnApply();
			if (!WriteList())
				return;
			updatePropertyDel(ScrollingTextObject, 0);
			// Later edits go to a copy, so 取消 keeps what was applied.
			ScrollingTextObject = ObjectClone.DeepClone(ScrollingTextObject);
			FillList();
		}
	}
}
