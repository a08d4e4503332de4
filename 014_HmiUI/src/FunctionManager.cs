/*
 * Keeps the project's records of control usage in step when shapes are deleted or copied. Each
 * control's name and window number go to two places: the macro usage records and the page usage
 * records.
 */
using Hmi.OBVITEC.Core.Shape;

namespace Hmi.UI
{
    public class FunctionManager
    {
        private static readonly FunctionManager ins = new FunctionManager();
        public static FunctionManager Ins { get { return FunctionManager.ins; } }

        /// <summary>
        /// 删除图元
        /// </summary>
        public void Remove(BaseShape shape) {
            // For a union, only its direct members that are BaseSelectedControl are handled, and
            // nested unions are not searched. A shape of neither kind is ignored.
            if (shape is UnionShape) {
                UnionShape us = shape as UnionShape;
                foreach (var item in us.shapes)
                {
                    if (item is BaseSelectedControl)
                    {
                        BaseSelectedControl cs = item as BaseSelectedControl;
                        UIHelper.Ins.Project.Macros.RemoveUsedCtrls(cs.CtrlName, cs.WinNo);
                        Hmi.Project.Control.ProjectControl.Instance.ProjectPagesControl.DelWinUsedCtrl(cs.CtrlName, cs.WinNo);
                    }
                }

            }
            else if (shape is BaseSelectedControl) {
                var cs= shape as BaseSelectedControl;
                UIHelper.Ins.Project.Macros.RemoveUsedCtrls(cs.CtrlName, cs.WinNo);
                Hmi.Project.Control.ProjectControl.Instance.ProjectPagesControl.DelWinUsedCtrl(cs.CtrlName, cs.WinNo);
            }
        }

        /// <summary>
        /// The two calls take their arguments in different orders: the macro call takes the new
        /// name and window first, while the page call takes the old ones first.
        /// </summary>
        public void Copy(string oldName, int oldWinno, string newName, int newWinno)
        {
            UIHelper.Ins.Project.Macros.CopyUsedCtrls(newName, newWinno, oldName, oldWinno);
            Hmi.Project.Control.ProjectControl.Instance.ProjectPagesControl.CopyWinUsedCtrl(oldName, oldWinno, newName, newWinno);
        }
    }
}
