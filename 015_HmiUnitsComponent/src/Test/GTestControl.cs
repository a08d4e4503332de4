/*
 * Selectable designer control that owns one TableUnit: it returns that unit as its
 * display-property object, opens it in a TestFrm dialog on double-click, and draws itself through
 * HmiRenderHelper before the base drawing.
 */
using System;
using Hmi.UI;
using Hmi.UI.Forms;
using System.Drawing;
using Hmi.Project.Var;
using System.Windows.Forms;
using Hmi.Project.Units.Comm;
using Hmi.Project.Units;
using Hmi.Project.Units.Resource;
namespace Hmi.Units.Component.Test
{
    [Serializable]
    public class GTestControl : BaseSelectedControl
    {
        private TableUnit testUnit= new TableUnit();
     

        public override BaseDisplayUnit GetDisplayPropertyUnit()
        {
            // Null hash or label is replaced with an empty string on every call, so callers of the
            // returned unit never see them as null.
            testUnit.hash = testUnit.hash ?? "";
            testUnit.label = testUnit.label ?? "";
            return testUnit;

        }
        public GTestControl()
            : base()
        {
        }
        public override void OnDoubleClick(object sender, MouseEventArgs e)
        {
            // The dialog receives the same testUnit instance that GetDisplayPropertyUnit returns.
            TestFrm f = new TestFrm(testUnit);

            if (f.ShowDialog() == DialogResult.OK)
            {

            }
           
        }
        public override void Draw(System.Drawing.Graphics g)
        {

            // Base.Draw runs after the helper, so anything the base class paints lands on top.
            HmiRenderHelper.Render(g, this);
          
            base.Draw(g);
        }
    }
}
