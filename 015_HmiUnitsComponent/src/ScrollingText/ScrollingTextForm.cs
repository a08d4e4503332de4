using Hmi.UI;
using Hmi.UI.Forms;
using Hmi.Units.Component.ScrollingText;
using Hmi.Project.Units;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Hmi.Units.Component.ScrollingText
{
	public partial class ScrollingTextForm : HMIBaseForm
	{
		public ScrollingTextUnit ScrollingTextObject { get; set; }

		private BindingList<ScrollingTextUnit.ScrollTextItem> ScrollTextList { get; set; }

		public ScrollingTextForm(ScrollingTextUnit varStringUnit, UpdatePropertyDel updateHandler, bool isoncreat)
			: base(updateHandler, isoncreat)
		{
			InitializeComponent();
			ScrollingTextObject = varStringUnit;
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
		}

		protected override void OnOk()
		{
		}
		protected override void OnApply()
		{

		}
	}
}
