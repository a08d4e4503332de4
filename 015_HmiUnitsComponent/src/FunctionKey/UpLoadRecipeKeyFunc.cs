using System;

namespace Hmi.Units.Component.FunctionKey
{
    /// <summary>
    /// 上传配方按键
    /// </summary>
    [Serializable]
    public class UpLoadRecipeKeyFunc : Hmi.Units.Component.FunctionDomain.UpLoadRecipeFunc
    {
        public UpLoadRecipeKeyFunc(int func) : base(func) { }

        /// <summary>The data path its dialog (UpLoadRecipeKeyForm) stores.</summary>
        public string dataPath;
    }
}
