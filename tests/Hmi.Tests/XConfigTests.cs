/*
 * Checks that user settings written by one XConfigImple instance can be read by a fresh instance.
 * The constructor points XDG_CONFIG_HOME at a temp folder unique to this instance, and Dispose
 * restores the earlier value and deletes that folder. xUnit builds a new instance for each test,
 * so the two tests never share stored files. One test stores an HmiSysConfig and reads it back as
 * text for SerializableHelper.BinaryDeserialize. The other checks that saving one key leaves other
 * stored keys alone.
 */
using System;
using System.IO;
using Hmi.BaseTool;
using Hmi.BaseTool.Services.Config;
using Hmi.Core.Config;
using Xunit;

namespace Hmi.Tests
{
    public class XConfigTests : IDisposable
    {
        /// <summary>
        /// The Guid in "N" format is 32 hex digits with no hyphens, so each instance gets its own
        /// folder name.
        /// </summary>
        private readonly string home = Path.Combine(Path.GetTempPath(), "hmi-xconfig-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// This is read when the field is initialized, before the constructor body overwrites the
        /// variable, so Dispose can put back the caller's value. The value may be null.
        /// </summary>
        private readonly string before = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");

        public XConfigTests()
        {
            // The user settings go to the user's folder; here a folder of the test's own.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", home);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", before);
            // The folder only exists if a test saved something, so the check avoids deleting a
            // path that was never created.
            if (Directory.Exists(home)) Directory.Delete(home, true);
        }

        [Fact]
        public void PreferencesSavedAsUserSettingAreReadBackAsHmiConfigReadsThem()
        {
            var prefer = new HmiSysConfig();
            prefer.documentConfig.Isgrid = true;
            prefer.documentConfig.IH = 25;
            var config = new XConfigImple();
            config.SetUser<HmiSysConfig>("hmiConfig", prefer);
            // Saving through the string type matters here: a fresh instance reads the stored value
            // back as text, and that text is then deserialized.
            config.SaveUser<string>("hmiConfig");

            // A new instance has nothing in memory, so the value has to come from the file. "" is
            // the default if the key is absent.
            var text = new XConfigImple().GetUser<string>("hmiConfig", "");
            var read = new HmiSysConfig();
            SerializableHelper.BinaryDeserialize(ref read, text);

            Assert.True(read.documentConfig.Isgrid);
            Assert.Equal(25, read.documentConfig.IH);
        }

        [Fact]
        public void SavingOneKeyKeepsTheOtherStoredKeysAndAbsentKeysGiveTheDefault()
        {
            var config = new XConfigImple();
            config.SetUser("a", 1);
            config.SetUser("b", "two");
            config.SaveUser();
            var other = new XConfigImple();
            other.SetUser("a", 3);
            // "b" is cleared only in this instance. Only "a" is saved next, so the stored "two"
            // stays on disk.
            other.ClearUser("b");
            other.SaveUser<int>("a");

            var read = new XConfigImple();
            Assert.Equal(3, read.GetUserInt("a"));
            Assert.Equal("two", read.GetUserString("b"));
            Assert.Equal(7, read.GetUserInt("missing", 7));
            // A key set only on the user side reads as 0 on the sys side.
            Assert.Equal(0, read.GetSysInt("a"));
        }
    }
}
