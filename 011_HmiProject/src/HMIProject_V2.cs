using System;

namespace Hmi.Project
{
    /// <summary>
    /// 第二版工程：按组（ContextGroup、PagesGroup、PageScreens）分文件保存。
    /// </summary>
    [Serializable]
    public class HMIProject_V2 : HMIProject_V1
    {
    }
}
