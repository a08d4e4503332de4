using System;
using Hmi.BaseTool;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Hmi.UI.Window
{
    /// <summary>
    /// The properties window ("属性"): the property set of the control selected on the current
    /// page, edited in a property grid. It follows the selection whenever the program is idle.
    /// </summary>
    public class PropertyFrm : BToolWindow
    {
        private readonly PropertyGrid grid = new PropertyGrid { Dock = DockStyle.Fill, ToolbarVisible = false };

        public PropertyFrm()
        {
            Name = "属性";
            Text = LanguageHelper.Ins.GetValueFromText("属性");
            ClientSize = new Size(260, 400);
            Controls.Add(grid);
            grid.PropertyValueChanged += (s, e) =>
            {
                // The grid edits the shape's own property set, so its page is saved as changed.
                var shape = UIHelper.Ins.CurObvitec.ObvitecCore?.GetSelectShapes().FirstOrDefault() as BaseSelectedControl;
                shape?.UpdateChange();
                Hmi.Project.Control.ProjectControl.Instance.ProjectSettingControl.MarkEditPrj(true);
                UIHelper.Ins.CurObvitec.Refresh();
            };
            Application.Idle += Application_Idle;
        }

        private void Application_Idle(object sender, EventArgs e)
        {
            if (IsDisposed || !Visible) return;
            var view = UIHelper.Ins.CurObvitec;
            var shape = view.ObvitecId < 0 ? null : view.ObvitecCore?.GetSelectShapes().FirstOrDefault();
            var property = shape?.Property;
            if (!ReferenceEquals(grid.SelectedObject, property))
                grid.SelectedObject = property;
        }

        protected override void Dispose(bool disposing)
        {
            Application.Idle -= Application_Idle;
            base.Dispose(disposing);
        }
    }
}
