namespace Hmi.BaseTool.Services.Config
{
    /// <summary>
    /// Settings split into two independent scopes, user and system. Each scope has the same typed
    /// getters, setter, save and clear operations as IBaseConfig. A key set through SetUser is read
    /// only by the User getters, and a key set through SetSys only by the Sys getters. A getter
    /// returns its defaultValue when the key is absent, and the defaults for int, string, float,
    /// double and boolean are 0, empty string, 0f, 0d and false. SaveUser and SaveSys with no
    /// argument write the whole scope. The generic overloads write one key and need the value's
    /// type as T. ClearUser and ClearSys with no argument drop every key in that scope, and with a
    /// key drop only that key. Keep the two scopes symmetric when adding a member.
    /// </summary>
    interface IXConfig
    {
        /// <summary>
        /// 获取Int类型的值
        /// </summary>
        /// <param name="key"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        int GetUserInt(string key, int defaultValue = 0);
        /// <summary>
        /// 获取String类型的值
        /// </summary>
        /// <param name="key"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        string GetUserString(string key, string defaultValue = "");
        /// <summary>
        /// 获取Float类型的值
        /// </summary>
        /// <param name="key"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        float GetUserFloat(string key, float defaultValue = 0f);
        /// <summary>
        /// 获取Double类型的值
        /// </summary>
        /// <param name="key"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        double GetUserDouble(string key, double defaultValue = 0d);
        /// <summary>
        /// 获取Boolean类型的值
        /// </summary>
        /// <param name="key"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        bool GetUserBoolean(string key, bool defaultValue = false);
        /// <summary>
        /// 获取指定类型的值
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="key"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        T GetUser<T>(string key, T defaultValue);
        /// <summary>
        /// 设置值
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="key"></param>
        /// <param name="value"></param>
        void SetUser<T>(string key, T value);
        /// <summary>
        /// 保存配置
        /// </summary>
        void SaveUser();
        /// <summary>
        /// 保存指定key的值
        /// </summary>
        /// <param name="key"></param>
        void SaveUser<T>(string key);
        /// <summary>
        /// 清空所有配置信息
        /// </summary>
        void ClearUser();
        /// <summary>
        /// 清空指定key的值
        /// </summary>
        /// <param name="key"></param>
        void ClearUser(string key);

        /// <summary>
        /// 获取Int类型的值
        /// </summary>
        /// <param name="key"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        int GetSysInt(string key, int defaultValue = 0);
        /// <summary>
        /// 获取String类型的值
        /// </summary>
        /// <param name="key"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        string GetSysString(string key, string defaultValue = "");
        /// <summary>
        /// 获取Float类型的值
        /// </summary>
        /// <param name="key"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        float GetSysFloat(string key, float defaultValue = 0f);
        /// <summary>
        /// 获取Double类型的值
        /// </summary>
        /// <param name="key"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        double GetSysDouble(string key, double defaultValue = 0d);
        /// <summary>
        /// 获取Boolean类型的值
        /// </summary>
        /// <param name="key"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        bool GetSysBoolean(string key, bool defaultValue = false);
        /// <summary>
        /// 获取指定类型的值
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="key"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        T GetSys<T>(string key, T defaultValue);
        /// <summary>
        /// 设置值
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="key"></param>
        /// <param name="value"></param>
        void SetSys<T>(string key, T value);
        /// <summary>
        /// 保存配置
        /// </summary>
        void SaveSys();
        /// <summary>
        /// 保存指定key的值
        /// </summary>
        /// <param name="key"></param>
        void SaveSys<T>(string key);
        /// <summary>
        /// 清空所有配置信息
        /// </summary>
        void ClearSys();
        /// <summary>
        /// 清空指定key的值
        /// </summary>
        /// <param name="key"></param>
        void ClearSys(string key);
    }
}
