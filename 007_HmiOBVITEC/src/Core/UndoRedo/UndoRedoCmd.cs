using System;

namespace Hmi.OBVITEC.Core.UndoRedo
{
    /// <summary>
    /// 撤销/恢复命令的基类
    /// </summary>
    [Serializable]
    public abstract class UndoRedoCmd
    {
        /// <summary>
        /// 执行命令
        /// </summary>
        public virtual void Excute()
        {
        }

        /// <summary>
        /// 撤销命令
        /// </summary>
        public virtual void Undo()
        {
        }

        /// <summary>
        /// 恢复命令：再执行一次
        /// </summary>
        public virtual void Redo()
        {
            Excute();
        }

        /// <summary>
        /// 释放命令：0 撤销时移出历史，1 从恢复栈回到历史，2 超出历史上限被丢弃，3 从恢复栈被丢弃
        /// </summary>
        public virtual void Dispose(int mode)
        {
        }
    }
}
