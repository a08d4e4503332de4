/*
 * Adds offsets driven by variables and a permission setting to a control's layout. EnableRoate and
 * EnableMirror return true here and are virtual, so a subclass can refuse rotation or mirroring.
 */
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
