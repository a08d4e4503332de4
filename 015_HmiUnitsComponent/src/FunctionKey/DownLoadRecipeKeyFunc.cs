/*
 * Serializable key variant of the recipe download function; its constructor only forwards the
 * function code to the base.
 */
using System;

namespace Hmi.Units.Component.FunctionKey
{
    /// <summary>
    /// 下载配方按键
    /// </summary>
    [Serializable]
    public class DownLoadRecipeKeyFunc : Hmi.Units.Component.FunctionDomain.DownLoadRecipeFunc
    {
        public DownLoadRecipeKeyFunc(int func) : base(func) { }
    }
}
