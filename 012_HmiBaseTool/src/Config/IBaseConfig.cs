namespace Hmi.BaseTool.Config
{
    /// <summary>
    /// Typed key-value settings store. Each getter returns its defaultValue when the key is absent.
    /// Set changes the value held in memory. Save writes every key, or only the named one. Clear
    /// drops every key, or only the named one. The int, string, float, double and boolean getters
    /// share the same defaults as the generic Get, namely 0, empty string, 0f, 0d and false.
    /// </summary>
    interface IBaseConfig
    {
        /// <summary>
        /// 获取Int类型的值
        /// </summary>
        /// <param name="key"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        int GetInt(string key, int defaultValue = 0);
        /// <summary>
        /// 获取String类型的值
        /// </summary>
        /// <param name="key"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        string GetString(string key, string defaultValue = "");
        /// <summary>
        /// 获取Float类型的值
        /// </summary>
        /// <param name="key"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        float GetFloat(string key, float defaultValue = 0f);
        /// <summary>
        /// 获取Double类型的值
        /// </summary>
        /// <param name="key"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        double GetDouble(string key, double defaultValue = 0d);
        /// <summary>
        /// 获取Boolean类型的值
        /// </summary>
        /// <param name="key"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        bool GetBoolean(string key, bool defaultValue = false);
        /// <summary>
        /// 获取指定类型的值
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="key"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        T Get<T>(string key, T defaultValue);
        /// <summary>
        /// 设置值
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="key"></param>
        /// <param name="value"></param>
        void Set<T>(string key, T value);
        /// <summary>
        /// 保存配置
        /// </summary>
        void Save();
        /// <summary>
        /// 保存指定key的值
        /// </summary>
        /// <param name="key"></param>
        void Save(string key);
        /// <summary>
        /// 清空所有配置信息
        /// </summary>
        void Clear();
        /// <summary>
        /// 清空指定key的值
        /// </summary>
        /// <param name="key"></param>
        void Clear(string key);
    }
}
