namespace Hmi.OBVITEC.Core.Comm
{
    /// <summary>
    /// BaseShape.MoveAttachPoint的status：拖动附着点的各个阶段
    /// </summary>
    public static class ShapeChangeType
    {
        /// <summary>开始拖动，图元保存快照</summary>
        public const int Create = 0;
        /// <summary>拖动中，只改预览</summary>
        public const int Adjust = 1;
        /// <summary>确定位置</summary>
        public const int Operate = 2;
        /// <summary>编辑完成，按点集重算外接矩形和附着点</summary>
        public const int Determine = 3;
        /// <summary>取消，恢复原属性</summary>
        public const int Cancle = 4;
    }
}
