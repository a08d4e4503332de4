using System;
using Hmi.BaseTool;
using Hmi.Project.Units;
using Hmi.Project.Var;

namespace Hmi.Project.Secure
{
    /// <summary>
    /// 变量类型显示权限
    /// </summary>
    [Serializable]
    public class ShowPerm
    {

        /// <summary>
        /// 是否为0时关闭
        /// </summary>
        public bool ZeroOff { get; set; }

        /// <summary>
        /// 验证失败时的显示方式
        /// </summary>
        public int ShowOnVeriFal { get; set; }

        /// <summary>
        /// 显示变量
        /// </summary>
        public Var.Trig.TrigVar Var = new Var.Trig.TrigByteVar();

        
    }
    /// <summary>
    /// 权限管理类
    /// </summary>
    [Serializable]
    public class BaseSecurity
    {
      
    }

    /// <summary>
    /// 权限模式
    /// </summary>
    [Serializable]
    public class ControlPerm
    {
        /// <summary>
        /// 是否为0时关闭
        /// </summary>
        public bool ZeroOff { get; set; }

        /// <summary>
        /// 角色权限
        /// </summary>
        public PermissionVar Permission = new PermissionVar();

        /// <summary>
        /// 权限为0时通知
        /// </summary>
        public bool Notice { get; set; }
    }
}
