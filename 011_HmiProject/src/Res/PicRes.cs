using System;

namespace Hmi.Project.Res
{
    /// <summary>
    /// 图片变量中的一张图片
    /// </summary>
    [Serializable]
    public class PicRes
    {
    }
}
