/*
 * Keypad settings dialog. The constructor stores the given unit in KeypadObject, and the form
 * resizes on load when it would run past the primary screen.
 */
using Hmi.Project.Units;
using Hmi.UI.Control;
using Hmi.UI.Forms;
using Hmi.UI.Property;
using Hmi.UI.Style;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Hmi.Units.Component.Keypad
{
    public partial class KeypadForm : HMIBaseForm
    {
        public KeypadForm(KeypadUnit keypadUnit, Hmi.UI.UpdatePropertyDel updateHandler, bool isOnCreate)
        {
            InitializeComponent();
            KeypadObject = keypadUnit;
        }

        public KeypadUnit KeypadObject { get; set; }

		private void KeypadForm_Load(object sender, EventArgs e)
		{
			// The form is resized when its right or bottom edge lies past the primary screen's
			// bounds; otherwise it keeps its size.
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
