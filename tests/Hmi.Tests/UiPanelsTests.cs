using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Hmi.BaseTool;
using Hmi.Frame;
using Hmi.Project;
using Hmi.Project.Control;
using Hmi.Project.Enums;
using Hmi.Project.Secure;
using Hmi.Project.Units.Resource;
using Hmi.UI;
using Hmi.UI.Forms.General.ResourceForm;
using Xunit;

namespace Hmi.Tests
{
    /// <summary>The rules the shared panels and widgets of the control dialogs hold (014, 2 of 2).</summary>
    public class UiPanelsTests
    {
        [Fact]
        public void NumberBoxLimitsFollowTheDigitsAndDecimalsOfItsType()
        {
            // Seven of the eleven digits a signed 32-bit value takes: ±9999999; two of them
            // decimals: ±99999.99; a hex byte of two digits: FF.
            var box = new DigitalInputTextBox();
            box.SetSupportType(DigitalTypes.Signed_32Bit, 7, 0);
            Assert.Equal(9999999, (int)box.MaxValue);
            Assert.Equal(-9999999, (int)box.MinValue);
            box.SetSupportType(DigitalTypes.Signed_32Bit, 5, 2);
            Assert.Equal(99999.99, (double)box.MaxValue, 6);
            box.SetSupportType(DigitalTypes.Hex_8Bit, 2, 0);
            Assert.Equal(255, (int)box.MaxValue);
        }

        [Fact]
        public void SecurityPageKeepsOneOfConfirmAndKeyDelay()
        {
            // Each control dialog loads its security settings into the panel and takes them back
            // on OK; confirm-before-operating and key delay exclude each other, the later wins.
            var prj = ProjectManager.Ins.NewProject();
            ProjectControl.SetInstance(prj);
            UIHelper.Ins.Project = prj;
            var panel = new SecurityPanel();
            panel.SetSecureProperty(new SecureUnit { IsOperatecfm = true, WaitTime = 7, IsKeydelay = true, DelayTime = 3 });

            var back = new SecureUnit();
            panel.GetSecureProperty(back, "Lamp0");

            Assert.False(back.IsOperatecfm);
            Assert.True(back.IsKeydelay);
            Assert.Equal(3, back.DelayTime);
            Assert.Equal(1, back.WaitTime);
        }

        [Fact]
        public void StylePickerOffersTheMatchingPicturesAndHandsBackTheChosenOneAtItsSize()
        {
            if (!(HMIService.ServiceProvider is HMIServiceProvider))
                HMIService.ServiceProvider = new HMIServiceProvider(HMIService.ServiceProvider);
            // The control dialogs open the picker with a project open.
            ProjectControl.SetInstance(ProjectManager.Ins.NewProject());
            string folder = "Resource/Pic/Styles" + Guid.NewGuid().ToString("N");
            string dir = HMIEnv.Ins.AppRootDir + folder;
            Directory.CreateDirectory(dir);
            const string svg = "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"60\" height=\"20\"><rect width=\"60\" height=\"20\" fill=\"#336699\"/></svg>";
            foreach (var name in new[] { "T_02.svg", "T_01.svg", "X_01.svg" })
                File.WriteAllText(Path.Combine(dir, name), svg);
            try
            {
                using (var form = new TableStyleForm(new ResImageConfig { Size = new Size(120, 40) }, "T_??.svg", folder))
                {
                    form.Show();
                    var list = form.Controls.OfType<ListView>().Single();
                    Assert.Equal(new[] { "T_01", "T_02" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
                    list.Items[1].Selected = true;
                    ((Button)form.AcceptButton).PerformClick();

                    Assert.Equal(DialogResult.OK, form.DialogResult);
                    Assert.EndsWith("T_02.svg", form.Config.Path);
                    Assert.Equal(new Size(120, 40), form.Config.Size);
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}
