/*
 * Integer mirror codes and an enum with equal values, so a stored int casts straight to
 * MirrorTypeState. The names differ between the two: code 1 is PortraitMirror in one and LRMirror
 * in the other.
 */
namespace Hmi.OBVITEC.Core.Comm
{
    /// <summary>
    /// BaseProperty.MirrorState的取值：0无镜像，1左右镜像，2左右上下镜像，3上下镜像
    /// </summary>
    public static class MirrorStateEM
    {
        public const int None = 0;
        /// <summary>纵向关于x=k的镜像</summary>
        public const int PortraitMirror = 1;
        /// <summary>关于y=-x+b的镜像</summary>
        public const int B_diagonalMirror = 2;
        /// <summary>关于y=x+b的镜像</summary>
        public const int F_diagonalMirror = 3;
    }

    /// <summary>
    /// 镜像状态，与MirrorStateEM的取值相同
    /// </summary>
    public enum MirrorTypeState
    {
        None = MirrorStateEM.None,
        LRMirror = MirrorStateEM.PortraitMirror,
        LRUDMirror = MirrorStateEM.B_diagonalMirror,
        UDMirror = MirrorStateEM.F_diagonalMirror
    }
}
