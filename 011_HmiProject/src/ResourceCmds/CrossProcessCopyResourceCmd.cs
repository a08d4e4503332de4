/*
 * Undo/redo command for copying resources between processes; it stores the ShapeCopyClass and the
 * list of new resource references it is given. Excute and Undo contain no statements, so executing
 * or undoing it leaves the resource tables unchanged. Unlike the other resource commands, it
 * carries no Serializable attribute.
 */
using Hmi.BaseTool;
using Hmi.Project.Control;
using Hmi.Project.Units.Resource;
using Hmi.OBVITEC.Core.Comm;
using Hmi.OBVITEC.Core.UndoRedo;
using System;
using System.Collections.Generic;

namespace Hmi.Project.ResourceCmds
{
    /// <summary>
    /// 跨进程资源拷贝命令
    /// </summary>
    [Obsolete("子命令已经被弃用", true)]
    public class CrossProcessCopyResourceCmd : UndoRedoCmd
    {
        /// <summary>
        /// 图符拷贝在上层进行
        /// </summary>
        private ShapeCopyClass ShapeCopyClass;
        /// <summary>
        /// 新图符的资源引用表格
        /// </summary>
        private List<ResIdRef> resIdRefs;
        /// <summary>
        /// 是否进行过撤销操作
        /// </summary>
        private bool hasundo;

        private List<HelpKeyValuePair> idrefAndKeyDic = new List<HelpKeyValuePair>();
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="shapeCopyClasses">拷贝图符</param>
        /// <param name="newResIdRef">新资源引用</param>
        public CrossProcessCopyResourceCmd(ShapeCopyClass shapeCopyClasses,List<ResIdRef> newResIdRef)
        {
            // Both arguments are kept by reference, not copied, so later changes the caller makes
            // to them are visible here.
            ShapeCopyClass = shapeCopyClasses;
            resIdRefs = newResIdRef;
            HMIService.Logging.Info("创建跨进程拷贝资源命令");
        }
        /// <summary>
        /// 执行命令
        /// </summary>
        public override void Excute()
        {
        }
        /// <summary>
        /// 撤销命令
        /// </summary>
        public override void Undo()
        {
        }
    }
}
