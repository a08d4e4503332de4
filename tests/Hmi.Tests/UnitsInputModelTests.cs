using System;
using System.IO;
using Hmi.Builder.Compile.SubBuilder;
using Hmi.Json;
using Hmi.OBVITEC.Core.Tool;
using Hmi.Project.Enums;
using Hmi.Project.Units.Comm;
using Hmi.Units.Component.BackLight;
using Hmi.Units.Component.Buzzer;
using Hmi.Units.Component.ChineseDisplay;
using Hmi.Units.Component.FunctionKey;
using Hmi.Units.Component.Macro;
using Hmi.Units.Component.Timer;
using Xunit;

namespace Hmi.Tests
{
    /// <summary>
    /// The input, key and operation kinds (units and the function list).
    /// </summary>
    public class UnitsInputModelTests
    {
        [Fact]
        public void FunctionNumbersAreTheCompilersElements()
        {
            // A function key stores BaseFuncRes.Func as a Funcs number; the compiler reads it as a FuncKeyElement.
            foreach (Funcs func in Enum.GetValues(typeof(Funcs)))
                Assert.Equal((int)func, (int)Enum.Parse(typeof(FuncKeyElement), func.ToString()));
        }

        [Fact]
        public void UnitSettingsSurviveTheDialogCopyAndTheSavedProject()
        {
            var map = new MacroMapUnit { MapId = 7, MapBgColor = 0x123456, CtrlName = "MM_1" };
            var chinese = new ChineseDisplayUnit { Rule = CodeRuleCN.Unicode, ByteConversion = 1, Text = "中中" };

            // The dialog works on a deep copy: editing it leaves the placed control's unit alone.
            var copy = ObjectClone.DeepClone(map);
            copy.MapId = 8;
            Assert.Equal(7, map.MapId);
            Assert.Equal(0x123456, copy.MapBgColor);

            // Saved as a display unit, reopened with its own type and settings.
            string path = Path.Combine(Path.GetTempPath(), "UnitsInputModelTests_" + Guid.NewGuid().ToString("N") + ".json");
            try
            {
                var json = new JsonHelper();
                json.SaveJson<BaseDisplayUnit>(path, map);
                var reMap = Assert.IsType<MacroMapUnit>(json.LoadJson<BaseDisplayUnit>(path));
                Assert.Equal(7, reMap.MapId);
                Assert.Equal(0x123456, reMap.MapBgColor);
                Assert.Equal("MM_1", reMap.CtrlName);

                json.SaveJson<BaseDisplayUnit>(path, chinese);
                var reChinese = Assert.IsType<ChineseDisplayUnit>(json.LoadJson<BaseDisplayUnit>(path));
                Assert.Equal(CodeRuleCN.Unicode, reChinese.Rule);
                Assert.Equal(1, reChinese.ByteConversion);
                Assert.Equal("中中", reChinese.Text);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void CanvasResizesOnlyTheKindsThatAllowIt()
        {
            // The canvas asks the unit (its BaseProperty) whether a shape may be stretched.
            Assert.False(new TimerUnit().EnableResizeX());
            Assert.False(new BuzzerUnit().EnableResizeY());
            Assert.True(new BackLightUnit().EnableResizeX() && new BackLightUnit().EnableResizeY());
        }
    }
}
