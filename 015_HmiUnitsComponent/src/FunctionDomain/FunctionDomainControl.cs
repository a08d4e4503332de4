/*
 * A canvas control that carries a FunctionDomainUnit, draws through HmiRenderHelper and edits its
 * unit in a modal dialog. The static Config supplies the default size for new instances. Property
 * and GetDisplayPropertyUnit both expose the same unit. DealCSVFunc walks the unit's function list
 * and passes the data of CSV import and export entries to PartHelper.
 */
using Hmi.Project.Units.Comm;
using Hmi.UI;
using Hmi.Units.ControlStyle;
using Hmi.OBVITEC.Core.Comm;
using Hmi.OBVITEC.Core.Tool;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Hmi.Units.Component.FunctionDomain
{
    /// <summary>
    /// 功能域控件：按触发条件执行一串函数
    /// </summary>
    [ControlDefConfig("FunctionDomainControl", typeof(FunctionDomainControl), typeof(UnitDefCtrlConfig))]
    [Serializable]
    public class FunctionDomainControl : BaseSelectedControl
    {
        /// <summary>
        /// 配置对象
        /// </summary>
        public static UnitDefCtrlConfig Config = null;

        /// <summary>
        /// The same object is returned by Property and GetDisplayPropertyUnit.
        /// </summary>
        private FunctionDomainUnit unit = new FunctionDomainUnit();

        public override BaseProperty Property
        {
            get { return unit; }
            // Because of the as cast, a value of any other type leaves unit null.
            set { unit = value as FunctionDomainUnit; }
        }

        public FunctionDomainControl() : base() { }

        public FunctionDomainControl(Size size) : base(size)
        {
            // Config.Size is used only when the caller passes an empty size. For example,
            // Size.Empty with a Config.Size of 100x40 makes both the control and its unit 100x40.
            if (Config != null && size.IsEmpty)
                this.Size = Config.Size;
            // Copies the final size into the unit so the stored width and height match the
            // control.
            unit.Width = this.Size.Width;
            unit.Height = this.Size.Height;
        }

        public override BaseDisplayUnit GetDisplayPropertyUnit()
        {
            return unit;
        }

        public override BaseDefCtrlConfig GetConfig()
        {
            return Config;
        }

        public override void Draw(Graphics g)
        {
            HmiRenderHelper.Render(g, this);
            // base.Draw runs after rendering, so whatever it draws lies on top of the control.
            base.Draw(g);
        }

        public override void Draw(IntPtr hdc)
        {
            HmiRenderHelper.Render(hdc, this);
            base.Draw(hdc);
        }

        /// <summary>
        /// The dialog edits a deep copy; cancelling leaves the unit as it was and drops a new area.
        /// </summary>
        protected override bool ShowPropertyDialog(bool isOnCreat = false)
        {
            FunctionDomainUnit dlgObj = ObjectClone.DeepClone(unit);
            using (FunctionDomainForm frm = new FunctionDomainForm(dlgObj, new UpdatePropertyDel(DoUpdateProperty), isOnCreat))
            {
                if (frm.ShowDialog() != DialogResult.OK)
                    return false;
                // Only the OK path reaches here, taking the object the form returns; the using
                // block disposes the form afterwards.
                UpdateProperty(frm.FunctionDomainObject);
            }
            return base.ShowPropertyDialog(isOnCreat);
        }

        /// <summary>
        /// Brings the CSV import and export functions of a project from an older format into range
        /// (PrjHelper.VerifyImportAndExportCSV calls it by name).
        /// </summary>
        public void DealCSVFunc()
        {
            foreach (var res in unit.FuncReses)
            {
                // Entries of any other function type are left untouched.
                if (res is ImportCSVFunc import)
                    PartHelper.DealCSVFunc(import.DataContents);
                else if (res is ExportCSVFunc export)
                    PartHelper.DealCSVFunc(export.DataContents);
            }
        }
    }
}
