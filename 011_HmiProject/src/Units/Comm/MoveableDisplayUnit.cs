using Hmi.OBVITEC.Core.Comm;
using Hmi.Project.Secure;
using Hmi.Project.Var;
using System;

namespace Hmi.Project.Units.Comm
{
    /// <summary>
    /// 可移动、旋转、镜像的控件配置，带安全权限
    /// </summary>
    [Serializable]
    public class MoveableDisplayUnit : BaseDisplayUnit
    {
        public DataVarIdRef OffX = new DataVarIdRef();
        public DataVarIdRef OffY = new DataVarIdRef();
        public SPoint RotateCenter = new SPoint();
        /// <summary>
        /// 旋转角度，0 到 360
        /// </summary>
        public int RotateAngle;
        /// <summary>
        /// 镜像状态，0 不镜像
        /// </summary>
        public int MirrorState;
        public SecureUnit Perm = new SecureUnit();

        public virtual bool EnableRoate()
        {
            return true;
        }

        public virtual bool EnableMirror()
        {
            return true;
        }
    }
}
