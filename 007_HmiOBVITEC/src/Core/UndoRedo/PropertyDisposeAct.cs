namespace Hmi.OBVITEC.Core.UndoRedo
{
    /// <summary>
    /// Callbacks run when an undo or redo is applied.
    /// </summary>
    public interface PropertyDisposeAct
    {
        /// <summary>
        /// 撤销回调
        /// </summary>
        void UndoDispose();

        /// <summary>
        /// 恢复撤销回调
        /// </summary>
        void RedoDispose();
    }//end interface
}//end namespace
