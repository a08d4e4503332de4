using Hmi.BaseTool;
using System.Collections.Generic;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// The format strings of the compile messages, by key, in the current language.
    /// </summary>
    public class Strings
    {
        public static Strings Instance { get; } = new Strings();

        private readonly Dictionary<string, string> texts = new Dictionary<string, string>
        {
            { "Compiling", "{0}] 正在编译..." },
            { "CompileEventError", "编译失败，{0}个错误" },
            { "compileProcessWarn", "{0}个警告" },
            { "CompileEventSuccess0", "编译成功{0}" },
            { "CompiledTime", "编译耗时：{0}" },
        };

        public string Find(string key)
        {
            return texts.TryGetValue(key, out var text) ? LanguageHelper.Ins.GetValueFromText(text) : key;
        }
    }
}
