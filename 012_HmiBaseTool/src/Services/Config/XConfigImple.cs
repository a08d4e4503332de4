/*
 * Puts two key-value settings stores behind one interface. Every Sys method hands its call
 * straight to iniConfig, built on sys.config.xml in the Config folder under the program's root.
 * Every User method goes to sqlConfig, built on user.config.xml in an Hmi folder under the user's
 * application data. No method adds logic of its own, so defaults, saving and clearing behave as
 * the store's IBaseConfig methods do.
 */
using Hmi.BaseTool.Config;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Hmi.BaseTool.Services.Config
{
    public class XConfigImple : IXConfig
    {
        /// <summary>
        /// Per-user store behind every User method.
        /// </summary>
        private IBaseConfig sqlConfig;

        /// <summary>
        /// Store for settings of the program installation, behind every Sys method.
        /// </summary>
        private IBaseConfig iniConfig;

        /// <summary>
        /// Typed reads pass defaultValue through unchanged. What comes back for a missing key is
        /// decided by iniConfig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool GetSysBoolean(string key, bool defaultValue = false)
        {
            return iniConfig.GetBoolean(key, defaultValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public double GetSysDouble(string key, double defaultValue = 0)
        {
            return iniConfig.GetDouble(key, defaultValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public float GetSysFloat(string key, float defaultValue = 0)
        {
            return iniConfig.GetFloat(key, defaultValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetSysInt(string key, int defaultValue = 0)
        {
            return iniConfig.GetInt(key, defaultValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetSysString(string key, string defaultValue = "")
        {
            return iniConfig.GetString(key, defaultValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public T GetSys<T>(string key, T defaultValue)
        {
            return iniConfig.Get(key, defaultValue);
        }

        /// <summary>
        /// Set, Save and Clear are passed on one to one. Whether Set reaches the file before Save
        /// is up to the store.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetSys<T>(string key, T value)
        {
            iniConfig.Set(key, value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveSys()
        {
            iniConfig.Save();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveSys<T>(string key)
        {
            iniConfig.Save(key);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ClearSys()
        {
            iniConfig.Clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ClearSys(string key)
        {
            iniConfig.Clear(key);
        }

        /// <summary>
        /// User reads mirror the Sys ones, against sqlConfig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool GetUserBoolean(string key, bool defaultValue = false)
        {
            return sqlConfig.GetBoolean(key, defaultValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public double GetUserDouble(string key, double defaultValue = 0)
        {
            return sqlConfig.GetDouble(key, defaultValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public float GetUserFloat(string key, float defaultValue = 0)
        {
            return sqlConfig.GetFloat(key, defaultValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetUserInt(string key, int defaultValue = 0)
        {
            return sqlConfig.GetInt(key, defaultValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetUserString(string key, string defaultValue = "")
        {
            return sqlConfig.GetString(key, defaultValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public T GetUser<T>(string key, T defaultValue)
        {
            return sqlConfig.Get(key, defaultValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetUser<T>(string key, T value)
        {
            sqlConfig.Set(key, value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveUser()
        {
            sqlConfig.Save();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveUser<T>(string key)
        {
            sqlConfig.Save(key);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ClearUser()
        {
            sqlConfig.Clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ClearUser(string key)
        {
            sqlConfig.Clear(key);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public XConfigImple()
        {
            // User settings live in the user's own folder, system settings beside the program.
            sqlConfig = new FileConfig(System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), "Hmi", "user.config.xml"));
            // Both stores are made in the constructor, so HMIEnv.Ins.AppRootDir must be set before
            // this service is constructed. GetFolderPath resolves ApplicationData for the account
            // running the program.
            iniConfig = new FileConfig(System.IO.Path.Combine(HMIEnv.Ins.AppRootDir, "Config", "sys.config.xml"));
        }
    }

}
