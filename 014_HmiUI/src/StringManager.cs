/*
 * Keeps the project's string tables in step with which controls use which strings, with each
 * control identified by its name and window number. Update records the status-label names and
 * label-table rows that a control references. Replace first drops the records under the old name
 * and window, then records the new ones. Remove drops the records for one control, or for each
 * selected control inside a union shape. Copy duplicates records from one name and window to
 * another.
 */
using System.Collections.Generic;
using Hmi.OBVITEC.Core;
using Hmi.OBVITEC.Core.Shape;
using Hmi.Project.DataTables;
using Hmi.Project.Res;
using Hmi.OBVITEC;
using Hmi.Project;

namespace Hmi.UI
{
    public class StringManager
    {
        private static StringManager ins = new StringManager();

        public static StringManager Ins => ins;

        public void Update(List<StringRes> reses, string ctrlName, int winno)
        {
            foreach (var sr in reses)
            {
                // Null entries in the resource list are skipped.
                if (sr == null) continue;

                // A single resource can register in both tables: once by its label name, and once
                // by its table and row.
                if (!string.IsNullOrEmpty(sr.LabelName))
                    UIHelper.Ins.Project.DataTables.StrStatusDT.AddUsedCtrl(sr.LabelName, ctrlName, winno);

                // A negative table or row, for example TableNo -1, means the resource references
                // no label-table row.
                if (sr.TableNo >= 0 && sr.RowNo >= 0)
                    UIHelper.Ins.Project.DataTables.StrLabelDT.AddUsedCtrl(sr.TableNo, sr.RowNo, ctrlName, winno);

            }
        }

        public void Replace(List<StringRes> reses, string ctrlName, int winno, string oldName, int oldWinno)
        {
            // Removing first clears references the control no longer has. When the old and new
            // identities are the same, this rebuilds the records from scratch.
            UIHelper.Ins.Project.DataTables.StrStatusDT.RemoveUsedCtrl(oldName, oldWinno);
            UIHelper.Ins.Project.DataTables.StrLabelDT.RemoveUsedCtrl(oldName, oldWinno);
            foreach (var sr in reses)
            {
                if (sr == null) continue;

                if (!string.IsNullOrEmpty(sr.LabelName))
                    UIHelper.Ins.Project.DataTables.StrStatusDT.AddUsedCtrl(sr.LabelName, ctrlName, winno);

                if (sr.TableNo >= 0 && sr.RowNo >= 0)
                    UIHelper.Ins.Project.DataTables.StrLabelDT.AddUsedCtrl(sr.TableNo, sr.RowNo, ctrlName, winno);

            }
        }

        /// <summary>
        /// Only the direct members of a union are checked; shapes that are not BaseSelectedControl
        /// are ignored.
        /// </summary>
        public void Remove(BaseShape shape)
        {
            if (shape is UnionShape)
            {
                var us = shape as UnionShape;

                foreach (var bs in us.shapes)
                {
                    if (bs is BaseSelectedControl)
                    {
                        var ctrl = bs as BaseSelectedControl;
                        UIHelper.Ins.Project.DataTables.StrStatusDT.RemoveUsedCtrl(ctrl.CtrlName, ctrl.WinNo);
                        UIHelper.Ins.Project.DataTables.StrLabelDT.RemoveUsedCtrl(ctrl.CtrlName, ctrl.WinNo);
                    }
                }
            }
            else if (shape is BaseSelectedControl)
            {
                var ctrl = shape as BaseSelectedControl;
                UIHelper.Ins.Project.DataTables.StrStatusDT.RemoveUsedCtrl(ctrl.CtrlName, ctrl.WinNo);
                UIHelper.Ins.Project.DataTables.StrLabelDT.RemoveUsedCtrl(ctrl.CtrlName, ctrl.WinNo);
            }
        }

        public void Copy(string oldName, int oldWinno, string newName, int newWinno)
        {
            // The new identity is passed first and the old one second, matching the order of
            // CopyUsedCtrl's parameters.
            UIHelper.Ins.Project.DataTables.StrStatusDT.CopyUsedCtrl(newName, newWinno, oldName, oldWinno);
            UIHelper.Ins.Project.DataTables.StrLabelDT.CopyUsedCtrl(newName, newWinno, oldName, oldWinno);
        }
    }
}
