using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Hmi.Json.Interface
{
    /// <summary>
    /// Json序列化和反序列化的接口函数
    /// </summary>
    internal interface IJsonSerial
    {
        /// <summary>
        /// Json序列化
        /// </summary>
        /// <typeparam name="T">参数的类型</typeparam>
        /// <param name="path">存储json文件的地址</param>
        /// <param name="obj">需要保存的对象</param>
        /// <param name="serializer">序列化保存程序</param>
        /// <param name="jsonConverter">自定义的转换Json的方式</param>
        /// <returns>是否保存成功</returns>
        bool SaveJson<T>(string path, T obj, JsonSerializer serializer = null, JsonConverter jsonConverter = null);

        /// <summary>
        /// 保存Json字符串到文件
        /// </summary>
        /// <param name="path">存储json文件的地址</param>
        /// <param name="obj">字符串</param>
        bool SaveJsonString(string path, string obj);

        /// <summary>
        /// Saves an object whose type is known only at runtime, so it takes object rather than a
        /// type parameter. Unlike SaveJson it accepts no custom converter; only a serializer can be
        /// supplied, and null leaves the choice to the implementation. The returned bool reports
        /// whether the save succeeded, as with the other save methods.
        /// </summary>
        bool SaveObj(string path, object obj, JsonSerializer serializer = null);

        /// <summary>
        /// 加载本地的Json数据
        /// </summary>
        /// <typeparam name="T">要转换的对象</typeparam>
        /// <param name="path">本地Json数据的地址</param>
        /// <param name="serializer">反序列化程序</param>
        /// <param name="jsonConverter">自定义的转换Json的方式</param>
        /// <returns>返回的数据对象</returns>
        T LoadJson<T>(string path, JsonSerializer serializer = null, JsonConverter jsonConverter = null);

        /// <summary>
        /// 加载本地的Json数据文件夹
        /// </summary>
        /// <typeparam name="T">要转换的对象</typeparam>
        /// <param name="dir">Json本地文件的文件夹</param>
        /// <param name="searchFormat">搜索符合格式的文件类型</param>
        /// <param name="serializer">反序列化程序</param>
        /// <param name="jsonConverter">自定义的转换Json的方式</param>
        /// <returns>符合的对象列表</returns>
        List<T> LoadDir<T>(string dir, string searchFormat = "*", JsonSerializer serializer = null, JsonConverter jsonConverter = null);
    }
}
