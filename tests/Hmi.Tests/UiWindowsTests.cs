using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using Hmi.BaseTool;
using Hmi.Core;
using Hmi.Core.UI.Menu;
using Hmi.Frame;
using Hmi.Frame.Comm;
using Hmi.UI.Window;
using Xunit;

namespace Hmi.Tests
{
    public class UiWindowsTests
    {
        [Fact]
        public void ProjectTreeDocksWhenTheMainWindowShows()
        {
            var saved = HMICore.Ins.Frame;
            HMICore.Ins.Frame = new FrameWork();
            try
            {
                // What the start runs behind the splash, joins included.
                typeof(Program).GetMethod("DoWork", BindingFlags.NonPublic | BindingFlags.Static)
                    .Invoke(null, new object[] { null, new DoWorkEventArgs(null) });
                var main = HMICore.Ins.Frame.IMainForm;
                BDockContent tree = null;
                bool viewChecked = false;
                HMICore.Ins.Frame.Events.OnMainFormStarted += (s, e) =>
                {
                    tree = main.FindToolWin("工程树");
                    viewChecked = MenuParser.Ins.ViewMenu[LanguageHelper.Ins.GetValueFromText("工程树")].Checked;
                    main.MForm.Close();
                };
                Application.Run(main.MForm);

                Assert.IsType<ProjectWindowFrm>(tree);
                Assert.Equal(LanguageHelper.Ins.GetValueFromText("工程树"), tree.Text);
                Assert.True(viewChecked);
            }
            finally
            {
                HMICore.Ins.Frame = saved;
            }
        }
    }
}
