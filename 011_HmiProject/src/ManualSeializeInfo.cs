/*
 * Lists the first format's windows as pairs of number and type; the list is serializable, so this
 * catalogue can be stored with the project.
 */
using System;
using System.Collections.Generic;

namespace Hmi.Project
{
    /// <summary>
    /// 第一版工程的画面目录：每个画面的编号与类型，画面本身在 SubSerialize\编号 中
    /// </summary>
    [Serializable]
    public class ManualSeializeInfo
    {
        public List<WindowSerializeInfo> HmiWindowCollection = new List<WindowSerializeInfo>();
    }

    [Serializable]
    public class WindowSerializeInfo
    {
        public int WinId;
        public int Wintype;
    }
}
