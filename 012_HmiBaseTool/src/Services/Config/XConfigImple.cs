using Hmi.BaseTool.Config;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Hmi.BaseTool.Services.Config
{
    public class XConfigImple : IXConfig
    {
        private IBaseConfig sqlConfig;

        private IBaseConfig iniConfig;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool GetSysBoolean(string key, bool defaultValue = false)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public double GetSysDouble(string key, double defaultValue = 0)
        {
            return default(double);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public float GetSysFloat(string key, float defaultValue = 0)
        {
            return 0f;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetSysInt(string key, int defaultValue = 0)
        {
            return default(int);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetSysString(string key, string defaultValue = "")
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public T GetSys<T>(string key, T defaultValue)
        {
            return default(T);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetSys<T>(string key, T value)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveSys()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveSys<T>(string key)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ClearSys()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ClearSys(string key)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool GetUserBoolean(string key, bool defaultValue = false)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public double GetUserDouble(string key, double defaultValue = 0)
        {
            return default(double);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public float GetUserFloat(string key, float defaultValue = 0)
        {
            return 0f;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetUserInt(string key, int defaultValue = 0)
        {
            return default(int);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetUserString(string key, string defaultValue = "")
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public T GetUser<T>(string key, T defaultValue)
        {
            return default(T);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetUser<T>(string key, T value)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveUser()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveUser<T>(string key)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ClearUser()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ClearUser(string key)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public XConfigImple()
        {
        }
    }

}
