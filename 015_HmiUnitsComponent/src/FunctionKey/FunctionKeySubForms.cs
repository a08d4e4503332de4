/*
 * Dialogs for editing function-key settings. Each form keeps the function object it is given and
 * fills its path boxes from listenerPath (UpLoadRecipeKeyForm also fills a data box from
 * sourcePath). On OK, each form compares ogMacro and the box contents against the stored values.
 * If any of them differs, it writes all of them back to the function, then closes with
 * DialogResult.OK. ArithmeticKeyForm also hands the function to its panel, once at construction
 * and again on OK before the comparison. OpenWinKeyForm lets its base OpenWinForm accept or refuse
 * first.
 */
using Hmi.Project.Res;
using Hmi.UI.Forms;
using Hmi.Units.Component.FunctionKey;
using System;
using System.Windows.Forms;

namespace Hmi.Units.Component.FunctionKey
{
    #region Macro
    public partial class ArithmeticKeyForm : HMIBaseForm
	{
        /// <summary>
        /// InitializeComponent creates TxtPath and panel, so it has to run before either of them is
        /// touched; panel.InitPanel then receives the same func that OnOk later writes to.
        /// </summary>
        public ArithmeticKeyForm(ArithmeticKeyFunc func)
        {
            InitializeComponent();
            this.func = func;
            TxtPath.Text = listenerPath;
            panel.InitPanel(func);
        }

        private void ArithmeticKeyForm_Load(object sender, EventArgs e)
        {
            // If the form's right edge (X + Width) or bottom edge (Y + Height) lies past the
            // primary screen, the size is replaced by
            // CORE_MACROS.LOADINGFORM_RETURN_CENTERSCREEN's result. For example, X = 1500 and
            // Width = 600 gives 2100, which exceeds a 1920-wide screen.
            if (this.Location.X + this.Width > Screen.PrimaryScreen.Bounds.Width || this.Location.Y + this.Height > Screen.PrimaryScreen.Bounds.Height)
            {
                this.Size = CORE_MACROS.LOADINGFORM_RETURN_CENTERSCREEN(this.Size);
            }
            else
            {
                this.Size = this.Size;
            }
        }

        /// <summary>
        /// panel.OnOk writes the panel's own settings into func before the macro and path check, so
        /// those settings are stored even when the check below finds nothing changed.
        /// </summary>
        protected override void OnOk()
		{
            panel.OnOk(func);
            // The check is all-or-nothing. If only the path box changed from "A" to "B",
            // listenerPath != "B" holds, so FunctionList is reassigned from ogMacro and
            // listenerPath becomes "B". If nothing differs, func is left as it is.
            if ((ogMacro != func.FunctionList) || listenerPath != this.TxtPath.Text)
			{
				func.FunctionList = this.ogMacro;
                func.listenerPath = this.TxtPath.Text;
            }

            // DialogResult is set before Close so that a caller waiting on ShowDialog sees OK.
            this.DialogResult = DialogResult.OK;
			this.Close();
		}
	}

    public partial class CloseWinKeyForm : HMIBaseForm
    {
        /// <summary>
        /// Unlike ArithmeticKeyForm, this form has no panel, so only the macro list and the
        /// listener path reach func.
        /// </summary>
        public CloseWinKeyForm(CloseWinKeyFunc func)
        {
            InitializeComponent();
            this.func = func;
            TxtPath.Text = listenerPath;
        }

        private void CloseWinKeyForm_Load(object sender, EventArgs e)
        {
            if (this.Location.X + this.Width > Screen.PrimaryScreen.Bounds.Width || this.Location.Y + this.Height > Screen.PrimaryScreen.Bounds.Height)
            {
                this.Size = CORE_MACROS.LOADINGFORM_RETURN_CENTERSCREEN(this.Size);
            }
            else
            {
                this.Size = this.Size;
            }
        }

        protected override void OnOk()
        {
            // If either differs, both values are written; otherwise func is not modified.
            if ((ogMacro != func.FunctionList) || listenerPath != this.TxtPath.Text)
            {
                func.FunctionList = this.ogMacro;
                func.listenerPath = this.TxtPath.Text;
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }

    public partial class RecipeEditKeyForm : HMIBaseForm
    {
        public RecipeEditKeyForm(RecipeEditKeyFunc unit)
        {
            InitializeComponent();
            this.unit = unit;
        }

        private void RecipeEditKeyForm_Load(object sender, EventArgs e)
        {
            if (this.Location.X + this.Width > Screen.PrimaryScreen.Bounds.Width || this.Location.Y + this.Height > Screen.PrimaryScreen.Bounds.Height)
            {
                this.Size = CORE_MACROS.LOADINGFORM_RETURN_CENTERSCREEN(this.Size);
            }
            else
            {
                this.Size = this.Size;
            }
        }

        protected override void OnOk()
        {
            // This form has no path box, so the macro list is the only value compared and written
            // back.
            if (ogMacro != unit.FunctionList)
                unit.FunctionList = this.ogMacro;

            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }

    public partial class UpLoadRecipeKeyForm : HMIBaseForm
    {
        public UpLoadRecipeKeyForm(UpLoadRecipeKeyFunc func)
        {
            InitializeComponent();
            this.func = func;
            TxtPath.Text = listenerPath;
            TxtDataPath.Text = sourcePath;
        }

        private void UpLoadRecipeKeyForm_Load(object sender, EventArgs e)
        {
            if (this.Location.X + this.Width > Screen.PrimaryScreen.Bounds.Width || this.Location.Y + this.Height > Screen.PrimaryScreen.Bounds.Height)
            {
                this.Size = CORE_MACROS.LOADINGFORM_RETURN_CENTERSCREEN(this.Size);
            }
            else
            {
                this.Size = this.Size;
            }
        }
        protected override void OnOk()
        {
            // A difference in any of the three values writes all three. Note that TxtDataPath is
            // compared against sourcePath but is stored in func.dataPath.
            if ((ogMacro != func.FunctionList) || listenerPath != this.TxtPath.Text || sourcePath != TxtDataPath.Text)
            {
                func.FunctionList = this.ogMacro;
                func.listenerPath = this.TxtPath.Text;
                func.dataPath = this.TxtDataPath.Text;
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }

    public partial class ExportCSVKeyForm : HMIBaseForm
    {
        public ExportCSVKeyForm(ExportCSVKeyFunc func)
        {
            InitializeComponent();
            this.func = func;
            TxtPath.Text = listenerPath;
        }

        private void ExportCSVKeyForm_Load(object sender, EventArgs e)
        {
            if (this.Location.X + this.Width > Screen.PrimaryScreen.Bounds.Width || this.Location.Y + this.Height > Screen.PrimaryScreen.Bounds.Height)
            {
                this.Size = CORE_MACROS.LOADINGFORM_RETURN_CENTERSCREEN(this.Size);
            }
            else
            {
                this.Size = this.Size;
            }
        }

        protected override void OnOk()
        {
            // The same macro and listener-path rule applies here as in the other key forms.
            if ((ogMacro != func.FunctionList) || listenerPath != this.TxtPath.Text )
            {
                func.FunctionList = this.ogMacro;
                func.listenerPath = this.TxtPath.Text;
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }

    public partial class FunctionCallKeyForm : HMIBaseForm
    {
        public FunctionCallKeyForm(FunctionCallKeyFunc func)
        {
            InitializeComponent();
            this.func = func;
            TxtPath.Text = listenerPath;
        }

        private void FunctionCallKeyForm_Load(object sender, EventArgs e)
        {
            if (this.Location.X + this.Width > Screen.PrimaryScreen.Bounds.Width || this.Location.Y + this.Height > Screen.PrimaryScreen.Bounds.Height)
            {
                this.Size = CORE_MACROS.LOADINGFORM_RETURN_CENTERSCREEN(this.Size);
            }
            else
            {
                this.Size = this.Size;
            }
        }

        protected override void OnOk()
        {
            // The same rule again: only a difference in the macro list or the path box writes to
            // func.
            if ((ogMacro != func.FunctionList) || listenerPath != this.TxtPath.Text)
            {
                func.FunctionList = this.ogMacro;
                func.listenerPath = this.TxtPath.Text;
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }

    public partial class ImportCSVKeyForm : HMIBaseForm
    {
        public ImportCSVKeyForm(ImportCSVKeyFunc func)
        {
            InitializeComponent();
            this.func = func;
            TxtPath.Text = listenerPath;
        }

        private void ImportCSVKeyForm_Load(object sender, EventArgs e)
        {
            if (this.Location.X + this.Width > Screen.PrimaryScreen.Bounds.Width || this.Location.Y + this.Height > Screen.PrimaryScreen.Bounds.Height)
            {
                this.Size = CORE_MACROS.LOADINGFORM_RETURN_CENTERSCREEN(this.Size);
            }
            else
            {
                this.Size = this.Size;
            }
        }

        protected override void OnOk()
        {
            // Unchanged values leave func as it was; the dialog still closes with OK.
            if ((ogMacro != func.FunctionList) || listenerPath != this.TxtPath.Text )
            {
                func.FunctionList = this.ogMacro;
                func.listenerPath = this.TxtPath.Text;
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }

    public partial class OpenWinKeyForm : Hmi.Units.Component.FunctionDomain.OpenWinForm
    {
        /// <summary>
        /// base(func) runs before this body, so OpenWinForm receives the function before
        /// InitializeComponent and TxtPath are used here.
        /// </summary>
        public OpenWinKeyForm(OpenWinKeyFunc func) : base(func)
        {
            InitializeComponent();
            this.func = func;
            TxtPath.Text = listenerPath;
        }

        private void OpenWinKeyForm_Load(object sender, EventArgs e)
        {
            if (this.Location.X + this.Width > Screen.PrimaryScreen.Bounds.Width || this.Location.Y + this.Height > Screen.PrimaryScreen.Bounds.Height)
            {
                this.Size = CORE_MACROS.LOADINGFORM_RETURN_CENTERSCREEN(this.Size);
            }
            else
            {
                this.Size = this.Size;
            }
        }

        protected override void OnOk()
        {
            // The window settings first; a refused one keeps the dialog open.
            base.OnOk();
            // Returning here leaves func's macro list and listener path exactly as they were
            // before OK was pressed.
            if (DialogResult == DialogResult.None)
                return;
            if ((ogMacro != func.FunctionList) || listenerPath != this.TxtPath.Text)
            {
                func.FunctionList = this.ogMacro;
                func.listenerPath = this.TxtPath.Text;
            }

            // This is reached only after the base form has accepted, so OK is set again after any
            // result the base may have chosen.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }

    #endregion
}
