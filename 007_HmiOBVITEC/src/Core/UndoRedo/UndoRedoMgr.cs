/*
 * Keeps a bounded undo history and a redo stack of editing commands for a shape editor, and
 * defines the nested commands that add, paste, remove, move, resize, reorder, hide, lock and
 * publish shapes or replace their properties. Each public edit method builds a command, records it
 * with Add, and then calls its Excute; Add trims the oldest entry and throws away the redo branch.
 * Most commands work on a shared XList of shapes passed in by the caller and announce their
 * changes through the static delegates and events declared here and through GlobalAction.Ins
 * handlers, so that outline, property and window views can refresh. Each command is told how it
 * leaves a collection by an integer Dispose mode: 0 when undone off the history, 1 when moved back
 * from the redo stack, 2 when dropped from or cleared out of the history, and 3 when its redo
 * entry is discarded. The commands here release shapes or properties only for mode 2 or 3.
 */
using Hmi.BaseTool;
using Hmi.OBVITEC.Core.Comm;
using Hmi.OBVITEC.Core.Shape;
using Hmi.OBVITEC.Core.Tool;
using Hmi.OBVITEC.Core.UndoRedo;
using Hmi.OBVITEC.Tool;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Text;

namespace Hmi.OBVITEC.Core.UndoRedo
{
    public class UndoRedoMgr
    {
        #region 重要全局事件
        /// <summary>
        /// Triggers the RefreshOutLine event, prompting the subscribed entities to update their rendering.
        /// </summary>
        public delegate void RefreshOutLine();

        /// <summary>
        /// Raised after adds, pastes, removals being undone, content changes, lock changes and
        /// property changes so views redraw their outline. It is a plain public delegate field
        /// rather than an event, so ClearEventSubscriptions leaves its subscribers in place.
        /// </summary>
        public static RefreshOutLine RefreshOutLineEvent;

        public delegate void SelectedTopAndBottomWinChanged(List<BaseShape> shapes);

        /// <summary>
        /// Handlers receive either the whole current shape list (add, paste, reorder) or only the
        /// shapes a command touched (remove, geometric and property changes), so subscribers must
        /// cope with both.
        /// </summary>
        public static event SelectedTopAndBottomWinChanged TopAndBottomWinHandler;

        public delegate void SelectedCommonShapeChanged(List<BaseShape> shapes, bool isPublic);
        /// <summary>
        /// Event handler for the SelectedCommonShapeHandler event.
        /// This event is raised when the selection of a common shape changes.
        /// The event passes a list of selected shapes and a boolean indicating whether the selection includes public or private shapes.
        /// </summary>
        /// <param name="shapes">The list of selected shapes.</param>
        /// <param name="isPublic">A boolean indicating whether the selection includes public (true) or private (false) shapes.</param>
        public static event SelectedCommonShapeChanged SelectedCommonShapeHandler;

        public delegate void UpdateCommonShapeDelegate(BaseShape shapes);

        /// <summary>
        /// Raised once per property change or property undo, with the single shape whose property
        /// object was swapped.
        /// </summary>
        public static event UpdateCommonShapeDelegate UpdateCommonShapeHandler;

        // 委托定义

        public delegate void LoadAndHideCommonShapesDelegate(List<BaseShape> shapes);

        /// <summary>
        /// Hide and lock commands raise this only with the public shapes they touched and only when
        /// there is at least one. Property commands raise it with their one shape whether or not
        /// that shape is public.
        /// </summary>
        public static event LoadAndHideCommonShapesDelegate LockAndHideCommonShapesHandler;

        /// <summary>
        /// 清除全局事件的订阅
        /// </summary>
        public static void ClearEventSubscriptions()
        {
            // Only the four event fields are reset here; the delegate fields such as
            // RefreshOutLineEvent, the OutLine*Event fields and the ShapeProperty* fields keep
            // whatever was assigned to them.
            TopAndBottomWinHandler = null;

            UpdateCommonShapeHandler = null;
            LockAndHideCommonShapesHandler = null;
            SelectedCommonShapeHandler = null;
        }

        public delegate void UpdateOutLineShapes(List<BaseShape> shapes);

        public static UpdateOutLineShapes OutLineAddShapesEvent;

        /// <summary>
        /// The remove command raises this with the shapes it removed. The hide and lock commands
        /// raise their matching outline delegates below with their own shape lists.
        /// </summary>
        public static UpdateOutLineShapes OutLineRemoveShapesEvent;

        public static UpdateOutLineShapes OutLineLockShapesEvent;

        public static UpdateOutLineShapes OutLineHideShapesEvent;

        public static UpdateOutLineShapes OutLineUnionShapesEvent;
        #endregion 重要全局事件

        #region 组件事件

        public delegate void ShapeProperty(List<BaseShape> shapes);

        public static ShapeProperty ShapePropertyRefreshEvent;

        public static ShapeProperty ShapePropertyDeleteEvent;
        #endregion 组件事件

        /// <summary>
        /// The oldest command sits at First and the newest at Last. A linked list lets Add and Redo
        /// trim the oldest entry and lets Undo take the newest one without shifting elements.
        /// </summary>
        private LinkedList<UndoRedoCmd> history;
        /// <summary>
        /// Holds undone commands, newest undo on top. It is emptied and every entry disposed with
        /// mode 3 whenever a new command is recorded through Add.
        /// </summary>
        private Stack<UndoRedoCmd> redoStack = new Stack<UndoRedoCmd>();
        /// <summary>
        /// Upper bound on the history length. It is always positive after construction because the
        /// constructor replaces zero or negative values with the configured default.
        /// </summary>
        private int maxHistoryCount;

      
        #region 添加删除
        /// <summary>
        /// Does nothing when the shape reports it is already at its maximum, so nothing is recorded
        /// for a shape that could not be placed.
        /// </summary>
        public void AddShape(BaseShape shape, XList<BaseShape> obvitecShapes)
        {
            if (shape.IsUpToMaximum())
            {
                return;
            }
            // The single shape is wrapped in a fresh list, and the command is recorded before it
            // runs, so the redo stack is cleared even if Excute later skips the shape.
            UndoRedoCmd cmd = new AddShapesCmd(new List<BaseShape>() { shape }, obvitecShapes);
            Add(cmd);
            cmd.Excute();
        }

        /// <summary>
        /// Precondition: the list must not be empty, because the paste path is chosen from the
        /// first entry alone. Either branch records and runs one command.
        /// </summary>
        public void AddShapeFromCopy(List<ShapeCopyClass> shapes, XList<BaseShape> obvitecShapes, int copyOffset,
            int segNum)
        {
            // The first entry decides the path for the whole list: it counts as same-process only
            // if it came from this process and from the project that is open now.
            if (shapes[0].ProcessId == Process.GetCurrentProcess().Id && shapes[0].OpenProjectUUid == OpenProjectUUIDStorer.OpenProjectUUID)//同进程
            {
                var baseShapes = shapes.Select(shapeCopyClass => shapeCopyClass.BaseShape).ToList();
                if (baseShapes.Count == 0) return;
                // The same-process path hands the shapes to AddShapesCmd in copy mode, so each one
                // is offset by copyOffset times its position and given segNum during Excute.
                UndoRedoCmd cmd = new AddShapesCmd(baseShapes, obvitecShapes, true, copyOffset, segNum);
                Add(cmd);
                cmd.Excute();
            }
            else
            {
                // From another process or project, only shapes that allow cross-process pasting
                // are kept; if none remain, nothing is recorded.
                var copyclasses =
                    shapes.FindAll(t => t.BaseShape.IsAllowCrossProcessPaste());
                if (copyclasses == null || copyclasses.Count == 0) return;
                UndoRedoCmd cmd = new PasteShapesCmd(copyclasses, obvitecShapes, false);
                Add(cmd);
                cmd.Excute();
            }

        }

        /// <summary>
        /// Unlike the copy path, this always records a PasteShapesCmd marked as a cut, even when
        /// the filter leaves the list empty. The first entry must exist because it alone decides
        /// whether filtering happens.
        /// </summary>
        public void AddShapeFromCut(List<ShapeCopyClass> shapes, XList<BaseShape> obvitecShapes)
        {
            if (shapes[0].ProcessId != Process.GetCurrentProcess().Id || shapes[0].OpenProjectUUid != OpenProjectUUIDStorer.OpenProjectUUID)
            {
                shapes =
                   shapes.FindAll(t => t.BaseShape.IsAllowCrossProcessPaste());
            }

            UndoRedoCmd cmd = new PasteShapesCmd(shapes, obvitecShapes, true);
            Add(cmd);
            cmd.Excute();
        }


        public void CheckRes(ref List<string> reses)
        {
            if (history.Count > 0)
            {
                var historycmds = history.ToList();
                for (int i = 0; i < historycmds.Count; i++)
                {
                    CheckCmdRes(historycmds[i], ref reses);
                }
            }

            if (redoStack.Count > 0)
            {
                var redostackcmds = redoStack.ToList();
                for (int i = 0; i < redostackcmds.Count; i++)
                {
                    CheckCmdRes(redostackcmds[i], ref reses);
                }
            }
        }

        private void CheckCmdRes(UndoRedoCmd cmd, ref List<string> reses)
        {
            var remover = cmd as RemoveShapesCmd;
            if (remover != null)
            {
                var removefulllist = remover.GetAllShapesInCmd();
            }
            var uc = cmd as UpdateShapesPropertyCmd;
            if (uc != null)
            {
                var oldpro = uc.GetOldProperty();
            }
        }

        /// <summary>
        /// Adds a fixed list of shapes to the shared shape list. Undo finds them again by window
        /// number and control name, and a mode 3 Dispose deletes them for good.
        /// </summary>
        public class AddShapesCmd : UndoRedoCmd, IGetAllShapesInCmd
        {
            private List<BaseShape> shapes;
            private XList<BaseShape> obvitecShapes;
            private bool isCopy;
            private readonly int copyOffset;
            private readonly int segmentNumber;

            public AddShapesCmd(List<BaseShape> shapes, XList<BaseShape> obvitecShapes)
            {
                // The caller's list is copied, so later changes to it do not change what this
                // command adds or removes.
                this.shapes = new List<BaseShape>();
                this.shapes.AddRange(shapes);
                this.obvitecShapes = obvitecShapes;
            }

            /// <summary>
            /// The copy form sets isCopy, so only the first Excute turns the shapes into offset
            /// copies.
            /// </summary>
            public AddShapesCmd(List<BaseShape> shapes, XList<BaseShape> obvitecShapes, bool isCopy,
                int copyOffset, int segmentNumber)
            {
                this.shapes = new List<BaseShape>();
                this.shapes.AddRange(shapes);
                this.obvitecShapes = obvitecShapes;
                this.isCopy = isCopy;
                this.copyOffset = copyOffset;
                this.segmentNumber = segmentNumber;
            }

            public override void Excute()
            {
                for (int i = 0; i < this.shapes.Count; i++)
                {
                    // Shapes at their maximum are skipped here, yet they stay in this.shapes, so
                    // the second loop and the address notification below still see them.
                    if (!this.shapes[i].IsUpToMaximum(true))
                    {
                        if (isCopy)
                        {
                            // The offset grows with the position in the list. With copyOffset 10,
                            // the first shape gets 10, the second 20 and the third 30, so the
                            // pasted copies do not sit on top of each other.
                            shapes[i].OnCopyed(shapes[i], copyOffset * (i + 1), segmentNumber, -1, false);
                        }

                        this.shapes[i].OnCheck();
                        this.shapes[i].OnAdd();
                        this.obvitecShapes.Add(this.shapes[i]);
                    }
                }

                // AfterCopyed runs in a separate pass, after every copy has been added, so it sees
                // all the new shapes already in the list.
                for (int i = 0; i < this.shapes.Count; i++)
                {
                    if (isCopy)
                    {
                        shapes[i].AfterCopyed();
                    }
                }


                // Cleared after the first run, so a later Excute adds the same shape objects again
                // without copying or offsetting them a second time.
                this.isCopy = false;

                UndoRedoMgr.TopAndBottomWinHandler?.Invoke(this.obvitecShapes.ToList());
                UndoRedoMgr.RefreshOutLineEvent();
                // Only shapes below their maximum count are reported for address registration;
                // skipped shapes are left out.
                GlobalAction.Ins.AddShapeAddrsHandler?.Invoke(shapes.FindAll(t => !t.IsUpToMaximum()));
                GlobalAction.Ins.OnPrjEditHandler?.Invoke(true);
                GlobalAction.Ins.OnComplieHandler?.Invoke(true);

                base.Excute();
            }

            /// <summary>
            /// Removes, for each recorded shape, the first list entry with the same identity and
            /// calls OnDeleted on that entry, which may be a different object from the recorded
            /// one.
            /// </summary>
            public override void Undo()
            {
                shapes.ForEach(shape =>
                {
                    int index = this.obvitecShapes.FindIndex(sp =>
                    {

                        // A union only matches another union with the same member count whose
                        // members share window number and control name in the same order. For
                        // example, a union of [W1:A, W1:B] does not match [W1:B, W1:A]. A plain
                        // shape matches by window number and control name alone.
                        if (shape is UnionShape)
                        {
                            if (sp is UnionShape) //两个都是联合体
                            {
                                UnionShape unionShape = shape as UnionShape;
                                UnionShape spUnion = sp as UnionShape;
                                if (unionShape.shapes.Count != spUnion.shapes.Count) return false;

                                for (int i = 0; i < unionShape.shapes.Count; i++)
                                {
                                    if (unionShape.shapes[i].WinNo != spUnion.shapes[i].WinNo
                                        || unionShape.shapes[i].CtrlName != spUnion.shapes[i].CtrlName)
                                        return false;
                                }
                            }
                            else
                            {
                                return false;
                            }

                        }
                        else if (shape.WinNo != sp.WinNo || shape.CtrlName != sp.CtrlName)
                        {
                            return false;
                        }

                        return true;
                    });

                    // FindIndex returns -1 when nothing matches, so a shape that is already gone
                    // is skipped silently.
                    if (index >= 0 && index < this.obvitecShapes.Count)
                    {
                        this.obvitecShapes[index].OnDeleted();
                        this.obvitecShapes.RemoveAt(index);
                    }
                });
                UndoRedoMgr.TopAndBottomWinHandler?.Invoke(this.obvitecShapes.ToList());
                UndoRedoMgr.RefreshOutLineEvent();
                GlobalAction.Ins.RemoveShapeAddrsHandler?.Invoke(shapes);
                GlobalAction.Ins.OnPrjEditHandler?.Invoke(true);
                GlobalAction.Ins.OnComplieHandler?.Invoke(true);
                base.Undo();
            }

            /// <summary>
            /// Mode 3 means this add was undone and its redo entry is being discarded, so the
            /// shapes will never come back. Union members are deleted one by one instead of the
            /// union itself.
            /// </summary>
            public override void Dispose(int disposemode)
            {
                if (disposemode == 3)
                {
                    foreach (var shape in this.shapes)
                    {
                        if (shape is UnionShape)
                        {
                            foreach (var s in (shape as UnionShape).shapes)
                            {
                                s.OnDeleted(true);
                            }
                        }
                        else
                        {
                            shape.OnDeleted(true);
                        }
                    }
                }
            }

            /// <summary>
            /// Returns the command's own list rather than a copy, so callers can see and change the
            /// stored shapes.
            /// </summary>
            public List<BaseShape> GetAllShapesInCmd()
            {
                return this.shapes;
            }
        }

        /// <summary>
        /// Pastes shapes carried by ShapeCopyClass entries, which also carry their source process
        /// and project. It prepares them only on the first run and removes them again on undo by
        /// identity.
        /// </summary>
        public class PasteShapesCmd : UndoRedoCmd, IGetAllShapesInCmd
        {
            private List<ShapeCopyClass> copyClasses;
            private XList<BaseShape> obvitecShapes;
            /// <summary>
            /// Becomes true after the first Undo. Later Excute calls then add the already prepared
            /// shapes back without preparing them again.
            /// </summary>
            private bool HasUndo;
            private readonly bool isFromCut;
            public PasteShapesCmd(List<ShapeCopyClass> copyClasses, XList<BaseShape> obvitecShapes, bool isfromcut)
            {
                this.copyClasses = copyClasses;
                this.obvitecShapes = obvitecShapes;
                this.isFromCut = isfromcut;
            }

            /// <summary>
            /// Each entry is handled on its own, so a mixed list can contain both same-process and
            /// cross-process entries.
            /// </summary>
            public override void Excute()
            {
                var curprocess = Process.GetCurrentProcess();
                int processid = curprocess.Id;
                bool isCrossProcess = false;
                StringBuilder stringBuilder = new StringBuilder();
                for (int i = 0; i < copyClasses.Count; i++)
                {
                    // An entry is same-process only when both the process id and the open
                    // project's UUID match the current ones.
                    if (copyClasses[i].ProcessId == processid&&copyClasses[i].OpenProjectUUid == OpenProjectUUIDStorer.OpenProjectUUID)
                    {
                        // The flag is overwritten for every entry, so after the loop it describes
                        // only the last entry's path; only the log message below reads it.
                        if (isCrossProcess) isCrossProcess = false;
                        var shp = copyClasses[i].BaseShape;
                        if (!shp.IsUpToMaximum(true))
                        {
                            // The preparation runs only before the first undo. A cut keeps its
                            // identity from the clipboard entry, with PublicId reset to -1, while
                            // a copy is turned into a new shape.
                            if (!HasUndo)
                            {
                                if (isFromCut)
                                {
                                    shp.PublicId = -1;
                                    shp.OnPasteFromCut(copyClasses[i]);
                                }
                                else
                                {
                                    // Copy preparation passes offset 0 and segment 0, so a pasted
                                    // copy keeps its clipboard position, unlike AddShapesCmd,
                                    // which offsets copies.
                                    shp.OnCopyed(shp, 0,0,-1);
                                }

                                shp.ClearUndoRedoCmds();
                            }

                            shp.OnCheck();
                            shp.OnAdd();
                            this.obvitecShapes.Add(shp);
                            stringBuilder.Append(shp.WinNo.ToString() + shp.CtrlName + " ");
                        }



                    }
                    else
                    {
                        // Entries from another process or project go through OnCrossProcessCopyed,
                        // and OnCheck receives true, so the shape can check itself in
                        // cross-process mode.
                        if (!isCrossProcess) isCrossProcess = true;
                        var shp = copyClasses[i].BaseShape;
                        if (!shp.IsUpToMaximum(true))
                        {
                            if (!HasUndo)
                            {
                                shp.OnCrossProcessCopyed(copyClasses[i], 0);
                                shp.ClearUndoRedoCmds();
                            }

                            shp.OnCheck(true);
                            shp.OnAdd();
                            this.obvitecShapes.Add(shp);
                            stringBuilder.Append(shp.WinNo.ToString() + shp.CtrlName + " ");
                        }

                    }
                }

                // Only public shapes that came from this process and project are announced as
                // public; public shapes from other sources are not announced on paste.
                List<BaseShape> commonShapes = copyClasses.Where(n => processid == n.ProcessId && n.OpenProjectUUid == OpenProjectUUIDStorer.OpenProjectUUID && n.BaseShape.IsPublic).Select(n => n.BaseShape).ToList();
                if (commonShapes != null && commonShapes.Count > 0)
                    UndoRedoMgr.SelectedCommonShapeHandler?.Invoke(commonShapes, true);
                UndoRedoMgr.TopAndBottomWinHandler?.Invoke(obvitecShapes.ToList());
                UndoRedoMgr.RefreshOutLineEvent();
                GlobalAction.Ins.AddShapeAddrsHandler?.Invoke(copyClasses.Where(n => !n.BaseShape.IsUpToMaximum()).Select(n => n.BaseShape).ToList());
                GlobalAction.Ins.OnPrjEditHandler?.Invoke(true);
                GlobalAction.Ins.OnComplieHandler?.Invoke(true);
                base.Excute();

                // Logs whether the paste was same-process or cross-process and whether it came
                // from a cut or a copy, followed by each pasted shape as window number plus
                // control name.
                LoggingService.Info($"进行了一次{(isCrossProcess ? "跨进程" : "同进程")}{(isFromCut ? "剪切粘贴" : "复制粘贴")}，涉及控件{stringBuilder.ToString()}");

            }

            /// <summary>
            /// Matches by window number and control name only, with no union-member comparison, and
            /// removes at most one entry per clipboard entry.
            /// </summary>
            public override void Undo()
            {
                copyClasses.ForEach(copyClass =>
                {
                    int index = this.obvitecShapes.FindIndex(t => t.WinNo == copyClass.BaseShape.WinNo
                                                              && t.CtrlName == copyClass.BaseShape.CtrlName);
                    if (index >= 0 && index < this.obvitecShapes.Count)
                    {
                        this.obvitecShapes[index].OnDeleted();
                        this.obvitecShapes.RemoveAt(index);
                    }
                });
                // Set after the removal so the next Excute skips the cut or copy preparation and
                // just re-adds the same objects.
                HasUndo = true;

                // Every public shape in the paste is announced as no longer public, even when the
                // list is empty; the handler itself decides what an empty list means.
                List<BaseShape> commonShapes = copyClasses.Where(n => n.BaseShape.IsPublic).Select(n => n.BaseShape).ToList();
                if (commonShapes != null)
                    UndoRedoMgr.SelectedCommonShapeHandler?.Invoke(commonShapes, false);
                UndoRedoMgr.TopAndBottomWinHandler?.Invoke(obvitecShapes.ToList());
                UndoRedoMgr.RefreshOutLineEvent();
                GlobalAction.Ins.RemoveShapeAddrsHandler?.Invoke(copyClasses.Select(n => n.BaseShape).ToList());
                base.Undo();
            }

            /// <summary>
            /// Builds a new list from the clipboard entries and leaves out any entry whose
            /// BaseShape is null.
            /// </summary>
            public List<BaseShape> GetAllShapesInCmd()
            {
                return copyClasses.Select(n => n.BaseShape).Where(x => x != null).ToList();
            }

            /// <summary>
            /// On mode 3 the pasted shapes are deleted, their OriginalFiles collections are
            /// cleared, and the entry list is emptied, so this command no longer holds any shape
            /// after disposal.
            /// </summary>
            public override void Dispose(int disposemode)
            {
                if (disposemode == 3)
                {
                    copyClasses.ForEach(copyClass =>
                    {
                        copyClass.BaseShape.OnDeleted(true);
                        copyClass.OriginalFiles.Clear();
                    });
                    copyClasses.Clear();
                }


            }
        }


        /// <summary>
        /// Removes shapes from the shared list and brings them back on undo by restoring a snapshot
        /// of the whole list, which keeps the original Z order.
        /// </summary>
        public class RemoveShapesCmd : UndoRedoCmd, IGetAllShapesInCmd
        {
            private List<BaseShape> shapes;
            private XList<BaseShape> obvitecShapes;
            /// <summary>
            /// Snapshot of the full shape list taken on the first Excute. Undo rebuilds the list
            /// from it, so the list order returns to the order at removal time.
            /// </summary>
            private List<BaseShape> backup;
            public RemoveShapesCmd(List<BaseShape> shapes, XList<BaseShape> obvitecShapes)
            {
                this.shapes = new List<BaseShape>();
                this.shapes.AddRange(shapes);
                this.obvitecShapes = obvitecShapes;
            }

            /// <summary>
            /// The removed shapes are re-checked and re-added first. The list is then rebuilt from
            /// the snapshot rather than by inserting the shapes back one by one.
            /// </summary>
            public override void Undo()
            {
                foreach (var shape in shapes)
                {
                    shape.OnCheck();
                    shape.OnAdd();
                }

                // The whole list is replaced, so shapes that were added after the snapshot and
                // whose control name was not in it are dropped from the list by this undo.
                this.obvitecShapes.Clear();
                // Snapshot entries now at their maximum are left out of the rebuilt list.
                this.obvitecShapes.AddRange(this.backup.FindAll(t => !t.IsUpToMaximum()));

                UndoRedoMgr.SelectedCommonShapeHandler?.Invoke(shapes.FindAll(t => t.IsPublic), true);
                UndoRedoMgr.TopAndBottomWinHandler?.Invoke(obvitecShapes.ToList());
                UndoRedoMgr.RefreshOutLineEvent();
                GlobalAction.Ins.AddShapeAddrsHandler?.Invoke(shapes.FindAll(t => !t.IsUpToMaximum()));
                base.Undo();
            }

            public override void Excute()
            {
                // Only the first run takes the snapshot. Later runs keep the snapshot's order but
                // swap in the current object for each control name found in both, so undo restores
                // the objects that are current now.
                if (backup == null)
                {
                    backup = new List<BaseShape>();
                    backup.AddRange(obvitecShapes);
                }
                else
                {
                    // Example: the snapshot holds [A, B, C] and the list now holds a new object
                    // named B. That object replaces the old B at index 1, and the order stays A,
                    // B, C.
                    foreach (var sp in obvitecShapes)
                    {
                        int index = backup.FindIndex(t => t.CtrlName == sp.CtrlName);
                        if (index >= 0 && index < backup.Count)
                        {
                            backup[index] = sp;
                        }
                    }
                }

                // Removal is by object reference via Contains, not by name, so only the exact
                // objects recorded in the command are removed.
                this.obvitecShapes.RemoveAll(v => this.shapes.Contains(v));
                UndoRedoMgr.SelectedCommonShapeHandler?.Invoke(shapes.FindAll(t => t.IsPublic), false);
                // Unlike most commands, this passes only the removed shapes to the window handler,
                // not the remaining list.
                UndoRedoMgr.TopAndBottomWinHandler?.Invoke(shapes);
                UndoRedoMgr.OutLineRemoveShapesEvent?.Invoke(this.shapes);
                GlobalAction.Ins.RemoveShapeAddrsHandler?.Invoke(shapes);

                base.Excute();
            }

            /// <summary>
            /// Mode 2 means the removal has fallen out of or been cleared from history and can no
            /// longer be undone, so the shapes are deleted for good; for unions only the members
            /// are deleted.
            /// </summary>
            public override void Dispose(int disposemode)
            {
                if (disposemode == 2)
                {
                    foreach (var shape in this.shapes)
                    {
                        if (shape is UnionShape)
                        {
                            foreach (var s in (shape as UnionShape).shapes)
                            {
                                s.OnDeleted(true);
                            }
                        }
                        else
                        {
                            shape.OnDeleted(true);
                        }
                    }
                }
            }
            /// <summary>
            /// Always returns a new list, which is empty if shapes is null.
            /// </summary>
            public List<BaseShape> GetAllShapesInCmd()
            {
                var result = new List<BaseShape>();
                if (this.shapes != null)
                    result.AddRange(this.shapes);
                return result;
            }
        }

        /// <summary>
        /// Moves one attach point of a shape to newPt. It keeps a separate shape object whose
        /// Property describes the state that both Excute and Undo start from.
        /// </summary>
        public class GeometricChangeCmd : UndoRedoCmd
        {
            private BaseShape backup;
            private BaseShape shape;
            private int index;
            private Point newPt;

            public GeometricChangeCmd(BaseShape shape, BaseShape oldShape, int index, Point newPt)
            {
                this.backup = oldShape;
                this.shape = shape;
                this.index = index;
                this.newPt = newPt;
            }


            /// <summary>
            /// Undo moves the point with mode 4 and a fresh DeepClone of the stored property, then
            /// calls a public parameterless UpdateRender found by reflection, if the shape's type
            /// has one.
            /// </summary>
            public override void Undo()
            {
                shape.MoveAttachPoint(index, newPt, 4, backup.Property.DeepClone<BaseProperty>());
               
                var type = shape.GetType();
                var m = type.GetMethod("UpdateRender");
                if (m != null)
                {
                    m.Invoke(shape, null);
                }
                UndoRedoMgr.TopAndBottomWinHandler?.Invoke(new List<BaseShape>() { shape });
                GlobalAction.Ins.OnPrjEditHandler?.Invoke(true);
                GlobalAction.Ins.OnComplieHandler?.Invoke(true);
                base.Undo();
            }

            /// <summary>
            /// Excute first resets the shape's property from a clone of the stored one, then moves
            /// the point with mode 2. Because it starts from the stored property every time, a redo
            /// does not build on the current state.
            /// </summary>
            public override void Excute()
            {
                shape.Property = backup.Property.DeepClone<BaseProperty>();
                shape.MoveAttachPoint(index, newPt, 2);
                // Commands the shape queued while its point moved are run once here and then
                // cleared, so they are not repeated by a later Excute.
                foreach (var cmd in shape.UndoRedoCmds)
                {
                    if (cmd != null)
                    {
                        cmd.Excute();
                    }
                }
                shape.ClearUndoRedoCmds();



                UndoRedoMgr.TopAndBottomWinHandler?.Invoke(new List<BaseShape>() { shape });
                GlobalAction.Ins.OnPrjEditHandler?.Invoke(true);
                GlobalAction.Ins.OnComplieHandler?.Invoke(true);
                base.Excute();
            }
        }

        /// <summary>
        /// Moves a group of shapes as one block to a new index in the shared list, which sets their
        /// drawing order, and can put each shape back at its old index.
        /// </summary>
        public class ChangeIndexCmd : UndoRedoCmd
        {
            private List<BaseShape> shapes;
            private XList<BaseShape> obvitecShapes;
            private List<int> lastIndexs;

            private int index;

            public ChangeIndexCmd(List<BaseShape> shapes, XList<BaseShape> obvitecShapes, int index)
            {
                this.shapes = new List<BaseShape>();
                this.shapes.AddRange(shapes);
                this.obvitecShapes = obvitecShapes;
                this.index = index;
            }

            /// <summary>
            /// Does nothing if Excute never ran, because no old indexes were recorded.
            /// </summary>
            public override void Undo()
            {
                if (lastIndexs == null)
                {
                    return;
                }

                // Example: the list was [A, B, C, D, E] and shapes [D, B] were moved to index 0.
                // The recorded indexes are [3, 1]. After removal the list is [A, C, E]. B is
                // inserted at 1, giving [A, B, C, E], then D at 3, restoring the original order.
                this.obvitecShapes.RemoveAll(it => shapes.Contains(it));
                // Sorting by old index is required: inserting a later index first would shift the
                // positions that the earlier indexes rely on.
                var order = Enumerable.Range(0, this.shapes.Count).OrderBy(k => this.lastIndexs[k]).ToList();
                for (int i = 0; i < order.Count; i++)
                {
                    this.obvitecShapes.Insert(this.lastIndexs[order[i]], shapes[order[i]]);
                }

                UndoRedoMgr.TopAndBottomWinHandler?.Invoke(this.obvitecShapes.ToList());
                base.Undo();
            }

            /// <summary>
            /// Every shape is removed before the block is inserted, so index counts positions in
            /// the list without the moved shapes. The block keeps the order of the shapes list, not
            /// their old order in the list.
            /// </summary>
            public override void Excute()
            {
                // Indexes are recorded on every run, in the order of the shapes list. Undo
                // reinserts in ascending index order, so earlier indexes are placed first.
                lastIndexs = new List<int>(shapes.Count);
                for (int i = 0; i < shapes.Count; i++)
                {
                    lastIndexs.Add(obvitecShapes.IndexOf(shapes[i]));
                }

                obvitecShapes.RemoveAll(it => shapes.Contains(it));
                // An index beyond the shortened list is clamped to the end, so the block is
                // appended.
                if (index > this.obvitecShapes.Count)
                {
                    this.obvitecShapes.InsertRange(this.obvitecShapes.Count, this.shapes);
                }
                else
                {
                    this.obvitecShapes.InsertRange(index, this.shapes);
                }


                UndoRedoMgr.TopAndBottomWinHandler?.Invoke(this.obvitecShapes.ToList());

                base.Excute();
            }
        }

        /// <summary>
        /// Replaces one set of shapes in the shared list with another, for example when shapes are
        /// joined into unions or split out of them, and moves the public flag between the old and
        /// new sets.
        /// </summary>
        public class ChangeContentCmd : UndoRedoCmd
        {
            private List<BaseShape> newShapes;
            private XList<BaseShape> obvitecShapes;
            private List<BaseShape> shapes;
            private readonly bool isUnion = true;
            /// <summary>
            /// Both lists are stored as given, not copied, so the caller must not change them
            /// afterwards.
            /// </summary>
            public ChangeContentCmd(List<BaseShape> newShapes, List<BaseShape> shapes, XList<BaseShape> obvitecShapes, bool isUnion)
            {
                this.newShapes = newShapes;
                this.shapes = shapes;
                this.obvitecShapes = obvitecShapes;
                this.isUnion = isUnion;
            }

            /// <summary>
            /// Undo mirrors Excute: the new shapes leave the list and the old shapes are appended
            /// at its end, so they do not return to their old positions.
            /// </summary>
            public override void Undo()
            {
                this.obvitecShapes.RemoveAll(it => newShapes.Contains(it));
                this.obvitecShapes.AddRange(this.shapes);
                // In union mode the flag moves back only when every new shape is public, which
                // also holds for an empty list. New shapes are then made private and old shapes
                // public, each with its own notification.
                if (isUnion)
                {
                    if (this.newShapes.Find(t => !t.IsPublic) == null)
                    {
                        foreach (var v in this.newShapes)
                        {
                            v.IsPublic = false;
                        }
                        UndoRedoMgr.SelectedCommonShapeHandler?.Invoke(this.newShapes, false);
                        foreach (var v in this.shapes)
                        {
                            v.IsPublic = true;
                        }
                        UndoRedoMgr.SelectedCommonShapeHandler?.Invoke(this.shapes, true);
                    }
                }
                else
                {
                    // Outside union mode, public new shapes become private, and an old union
                    // becomes public again only if its first member is among those public new
                    // shapes.
                    var cans = this.newShapes.FindAll(t => t.IsPublic);
                    if (cans != null)
                    {
                        foreach (var v in cans)
                        {
                            v.IsPublic = false;
                        }
                        UndoRedoMgr.SelectedCommonShapeHandler?.Invoke(cans, false);

                        foreach (var v in this.shapes)
                        {
                            if (v is UnionShape && cans.Contains((v as UnionShape).shapes[0]))
                            {
                                v.IsPublic = true;
                            }
                        }

                        UndoRedoMgr.SelectedCommonShapeHandler?.Invoke(this.shapes.FindAll(t => t.IsPublic), true);

                    }
                }

                GlobalAction.Ins.OnPrjEditHandler?.Invoke(true);
                GlobalAction.Ins.OnComplieHandler?.Invoke(true);

                UndoRedoMgr.RefreshOutLineEvent();
                base.Undo();
            }

            /// <summary>
            /// New shapes are appended at the end of the list after the old ones are removed by
            /// reference.
            /// </summary>
            public override void Excute()
            {
                this.obvitecShapes.RemoveAll(it => shapes.Contains(it));
                this.obvitecShapes.AddRange(this.newShapes);
                if (isUnion)
                {
                    // In union mode the public flag moves only when every old shape is public. Old
                    // shapes are announced as private first and new shapes as public second.
                    if (this.shapes.Find(t => !t.IsPublic) == null)
                    {
                        foreach (var v in this.shapes)
                        {
                            v.IsPublic = false;
                        }
                        UndoRedoMgr.SelectedCommonShapeHandler?.Invoke(this.shapes, false);
                        foreach (var v in this.newShapes)
                        {
                            v.IsPublic = true;
                        }
                        UndoRedoMgr.SelectedCommonShapeHandler?.Invoke(this.newShapes, true);
                    }
                }
                else
                {
                    // Outside union mode, each public old shape becomes private. If it is a union,
                    // its members become public, so splitting a public union keeps its parts
                    // public.
                    var cans = this.shapes.FindAll(t => t.IsPublic);
                    if (cans != null)
                    {
                        foreach (var v in cans)
                        {
                            v.IsPublic = false;
                        }
                        UndoRedoMgr.SelectedCommonShapeHandler?.Invoke(cans, false);

                        // Only members of unions among the old public shapes are touched. The
                        // public new shapes are then announced, so new shapes outside those unions
                        // are announced only if they were already public.
                        foreach (var v in cans)
                        {
                            if (v is UnionShape)
                            {
                                foreach (var x in (v as UnionShape).shapes)
                                {
                                    x.IsPublic = true;
                                }

                            }
                        }

                        UndoRedoMgr.SelectedCommonShapeHandler?.Invoke(this.newShapes.FindAll(t => t.IsPublic), true);
                    }
                }

                GlobalAction.Ins.OnPrjEditHandler?.Invoke(true);
                GlobalAction.Ins.OnComplieHandler?.Invoke(true);
                UndoRedoMgr.RefreshOutLineEvent();

                base.Excute();
            }

        }


        /// <summary>
        /// Sets or clears IsHide on shapes and on the members of any union among them. Mod 0 hides
        /// on Excute and shows on Undo; any other value does the reverse.
        /// </summary>
        public class HideControlCmd : UndoRedoCmd
        {
            /// <summary>
            /// The caller's list is stored as given, so changes to that list after recording change
            /// which shapes a later undo touches.
            /// </summary>
            private List<BaseShape> NeedHideShapes;

            private int Mod;


            public HideControlCmd(List<BaseShape> needHideShapes, int mod)
            {
                this.NeedHideShapes = needHideShapes;
                this.Mod = mod;
            }


            /// <summary>
            /// Public shapes are collected while their flag changes, so the common-shape handler
            /// hears about them only when at least one is involved.
            /// </summary>
            public override void Excute()
            {
                List<BaseShape> commonShapes = new List<BaseShape>();
                if (Mod == 0)
                {
                    foreach (var shape in NeedHideShapes)
                    {
                        if (shape.IsPublic)
                            commonShapes.Add(shape);
                        shape.IsHide = true;

                        if (shape is UnionShape)
                        {
                            var union = shape as UnionShape;
                            for (int i = 0; i < union.shapes.Count; i++)
                            {
                                union.shapes[i].IsHide = true;
                            }
                        }
                    }

                }
                else
                {
                    foreach (var shape in NeedHideShapes)
                    {
                        if (shape.IsPublic)
                            commonShapes.Add(shape);

                        shape.IsHide = false;
                        if (shape is UnionShape)
                        {
                            var union = shape as UnionShape;
                            for (int i = 0; i < union.shapes.Count; i++)
                            {
                                union.shapes[i].IsHide = false;
                            }
                        }




                    }
                }

                UndoRedoMgr.OutLineHideShapesEvent(NeedHideShapes);

                GlobalAction.Ins.OnPrjEditHandler?.Invoke(true);
                GlobalAction.Ins.OnComplieHandler?.Invoke(true);
                // The outline, project-edit and compile handlers are always notified, but the
                // common-shape handler is skipped when no public shape was touched.
                if (commonShapes.Count > 0)
                {
                    UndoRedoMgr.LockAndHideCommonShapesHandler?.Invoke(commonShapes);
                }

                base.Excute();
            }

            /// <summary>
            /// Undo performs the opposite of Excute for the same Mod.
            /// </summary>
            public override void Undo()
            {
                List<BaseShape> commonShapes = new List<BaseShape>();
                if (Mod == 0)
                {
                    foreach (var shape in NeedHideShapes)
                    {
                        if (shape.IsPublic)
                            commonShapes.Add(shape);
                        shape.IsHide = false;
                        if (shape is UnionShape)
                        {
                            var union = shape as UnionShape;
                            for (int i = 0; i < union.shapes.Count; i++)
                            {
                                union.shapes[i].IsHide = false;
                            }
                        }
                    }

                }
                else
                {
                    foreach (var shape in NeedHideShapes)
                    {
                        if (shape.IsPublic)
                            commonShapes.Add(shape);

                        shape.IsHide = true;
                        if (shape is UnionShape)
                        {
                            var union = shape as UnionShape;
                            for (int i = 0; i < union.shapes.Count; i++)
                            {
                                union.shapes[i].IsHide = true;
                            }
                        }

                    }
                }


                UndoRedoMgr.OutLineHideShapesEvent(NeedHideShapes);

                GlobalAction.Ins.OnPrjEditHandler?.Invoke(true);
                GlobalAction.Ins.OnComplieHandler?.Invoke(true);
                if (commonShapes.Count > 0)
                {
                    UndoRedoMgr.LockAndHideCommonShapesHandler?.Invoke(commonShapes);
                }

                base.Undo();
            }
        }


        /// <summary>
        /// Locks or unlocks shapes by setting both the shape's IsFix and an IsFix property found by
        /// reflection on its Property object. Mod 0 locks on Excute; any other value unlocks.
        /// </summary>
        public class LockControlCmd : UndoRedoCmd
        {
            private List<BaseShape> NeedLockShapes;

            private int Mod;


            public LockControlCmd(List<BaseShape> needLockShapes, int mod)
            {
                // Unlike HideControlCmd, this copies the list, so later changes to the caller's
                // list do not affect undo.
                this.NeedLockShapes = new List<BaseShape>();
                this.NeedLockShapes.AddRange(needLockShapes);
                this.Mod = mod;
            }


            /// <summary>
            /// Precondition for Excute: the Property object of every plain shape and every union
            /// member must expose a public IsFix property, because the reflection result is used
            /// without a null check.
            /// </summary>
            public override void Excute()
            {
                List<BaseShape> commonShapes = new List<BaseShape>();
                if (Mod == 0)
                {
                    foreach (var shape in NeedLockShapes)
                    {
                        if (shape.IsPublic)
                            commonShapes.Add(shape);

                        shape.IsFix = true;
                        if (shape is UnionShape)
                        {
                            var union = shape as UnionShape;
                            foreach (var sp in union.shapes)
                            {
                                sp.IsFix = true;
                                // For a union, Excute sets IsFix on the union itself and on every
                                // member, but writes the Property-level IsFix only for the
                                // members.
                                sp.Property.GetType().GetProperty("IsFix").SetValue(sp.Property, true);
                            }
                        }
                        else
                        {
                            shape.Property.GetType().GetProperty("IsFix").SetValue(shape.Property, true);
                        }
                    }

                }
                else
                {
                    foreach (var shape in NeedLockShapes)
                    {
                        if (shape.IsPublic)
                            commonShapes.Add(shape);
                        shape.IsFix = false;
                        if (shape is UnionShape)
                        {
                            var union = shape as UnionShape;
                            foreach (var sp in union.shapes)
                            {
                                sp.IsFix = false;
                                sp.Property.GetType().GetProperty("IsFix").SetValue(sp.Property, false);
                            }
                        }
                        else
                        {
                            shape.Property.GetType().GetProperty("IsFix").SetValue(shape.Property, false);
                        }
                    }
                }

                UndoRedoMgr.OutLineLockShapesEvent(NeedLockShapes);
                UndoRedoMgr.RefreshOutLineEvent();
                GlobalAction.Ins.OnPrjEditHandler?.Invoke(true);
                GlobalAction.Ins.OnComplieHandler?.Invoke(true);
                if (commonShapes.Count > 0)
                {
                    UndoRedoMgr.LockAndHideCommonShapesHandler?.Invoke(commonShapes);
                }
            }

            public override void Undo()
            {
                List<BaseShape> commonShapes = new List<BaseShape>();
                if (Mod == 0)
                {
                    foreach (var shape in NeedLockShapes)
                    {
                        if (shape.IsPublic)
                            commonShapes.Add(shape);

                        shape.IsFix = false;
                        // Undo also writes the union's own Property-level IsFix, guarded by ?. so
                        // a property type without IsFix is skipped. This write is then repeated
                        // for plain shapes in the else branch.
                        shape.Property.GetType().GetProperty("IsFix")?.SetValue(shape.Property, false);
                        if (shape is UnionShape)
                        {
                            var union = shape as UnionShape;
                            foreach (var sp in union.shapes)
                            {
                                sp.IsFix = false;
                                sp.Property.GetType().GetProperty("IsFix").SetValue(sp.Property, false);
                            }
                        }
                        else
                        {
                            shape.Property.GetType().GetProperty("IsFix").SetValue(shape.Property, false);
                        }

                    }

                }
                else
                {
                    foreach (var shape in NeedLockShapes)
                    {
                        if (shape.IsPublic)
                            commonShapes.Add(shape);

                        shape.IsFix = true;
                        shape.Property.GetType().GetProperty("IsFix")?.SetValue(shape.Property, true);
                        if (shape is UnionShape)
                        {
                            var union = shape as UnionShape;
                            foreach (var sp in union.shapes)
                            {
                                sp.IsFix = true;
                                sp.Property.GetType().GetProperty("IsFix").SetValue(sp.Property, true);
                            }
                        }
                        else
                        {
                            shape.Property.GetType().GetProperty("IsFix").SetValue(shape.Property, true);
                        }
                    }
                }



                UndoRedoMgr.OutLineLockShapesEvent(NeedLockShapes);
                UndoRedoMgr.RefreshOutLineEvent();
                GlobalAction.Ins.OnPrjEditHandler?.Invoke(true);
                GlobalAction.Ins.OnComplieHandler?.Invoke(true);
                if (commonShapes.Count > 0)
                {
                    UndoRedoMgr.LockAndHideCommonShapesHandler?.Invoke(commonShapes);
                }
            }
        }


        /// <summary>
        /// Moves a set of shapes to the public or the private state and back. It only touches
        /// shapes whose flag actually differs from the target.
        /// </summary>
        public class CommonShapeCmd : UndoRedoCmd
        {
            private List<BaseShape> commonShapes; //IsPublic == !isPublic
            private readonly bool isPublic = true;
            public CommonShapeCmd(List<BaseShape> commonShapes, bool isPublic = true)
            {
                this.commonShapes = new List<BaseShape>();
                // Only shapes that would change are recorded. Example: for [A public, B private]
                // and isPublic true, only B is stored, so undo makes B private again and leaves A
                // public.
                var cans = commonShapes.FindAll(t => t.IsPublic != isPublic);
                if (cans != null)
                {
                    this.commonShapes.AddRange(cans);
                }

                this.isPublic = isPublic;
            }
            /// <summary>
            /// Sets the target flag on each recorded shape and notifies only when there was at
            /// least one.
            /// </summary>
            public override void Excute()
            {
                for (int i = 0; i < this.commonShapes.Count; i++)
                {
                    this.commonShapes[i].IsPublic = this.isPublic;
                }
                if (commonShapes.Count > 0)
                {
                    UndoRedoMgr.SelectedCommonShapeHandler?.Invoke(commonShapes, isPublic);
                }
            }

            /// <summary>
            /// Restores the opposite of the target. This equals each recorded shape's old state,
            /// because only shapes that differed from the target were stored.
            /// </summary>
            public override void Undo()
            {
                for (int i = 0; i < this.commonShapes.Count; i++)
                {
                    this.commonShapes[i].IsPublic = !this.isPublic;
                }

                if (commonShapes.Count > 0)
                {
                    UndoRedoMgr.SelectedCommonShapeHandler?.Invoke(commonShapes, !isPublic);
                }
            }
        }

        /// <summary>
        /// Sets one property on an arbitrary object through reflection and restores the earlier
        /// value on undo.
        /// </summary>
        public class GeneralSetSystemSetCmd : UndoRedoCmd
        {
            private object FatherObj;
            private object OldObj;
            private object NewObj;
            private Type objtype;
            private PropertyInfo PropertyInfo;
            /// <summary>
            /// newSetObj must not be null, because GetType is called on it right away.
            /// </summary>
            public GeneralSetSystemSetCmd(object fatherObj,object newSetObj, PropertyInfo setPropertyInfo)
            {
                this.FatherObj = fatherObj;
                this.NewObj = newSetObj;
                this.objtype = NewObj.GetType();
                this.PropertyInfo = setPropertyInfo;
            }
            public override void Excute()
            {
                // The old value is read again on every Excute, so after an undo and redo it is the
                // value that was current just before that run.
                OldObj = PropertyInfo.GetValue(FatherObj);
               
                PropertyInfo.SetValue(FatherObj, NewObj);
                base.Excute();
            }
            /// <summary>
            /// Writes back the value captured by the most recent Excute; undo before any Excute
            /// would write null.
            /// </summary>
            public override void Undo()
            {
                PropertyInfo.SetValue(FatherObj, OldObj);
                base.Undo();
            }
        }
        /// <summary>
        /// Moves and/or resizes shapes as a toggle: each Undo call applies the stored change and
        /// then stores its inverse, and Excute simply calls Undo. So the first call applies the
        /// change and the next call reverts it.
        /// </summary>
        public class UpdateShapesRectCmd : UndoRedoCmd
        {
            private List<BaseShape> shapes;
            /// <summary>
            /// The sizes to apply next. Each resize swaps them with the shapes' current sizes, so
            /// the list always holds the size to switch to.
            /// </summary>
            private List<Size> sizes;
            private Point offsetxy;
            /// <summary>
            /// Per-shape offsets, negated after each move so the next call moves back.
            /// </summary>
            private List<Point> offs;
            private List<Rectangle> rects;
            /// <summary>
            /// Chosen by the constructor: 1 moves and resizes, 2 resizes only, 3 moves all shapes
            /// by one offset, 4 and 5 move each shape by its own offset.
            /// </summary>
            private int changemode;

            /// <summary>
            /// Mode 1: only the sizes of the rectangles are kept. Their positions reach the command
            /// through offsetPoints, which must line up index by index with shapes and rects.
            /// </summary>
            public UpdateShapesRectCmd(List<BaseShape> shapes, List<Rectangle> rects, List<Point> offsetPoints)
            {
                this.shapes = new List<BaseShape>();
                this.shapes.AddRange(shapes);
                this.sizes = new List<Size>();
                foreach (var rect in rects)
                {
                    this.sizes.Add(rect.Size);
                }
                this.offs = new List<Point>();
                this.offs.AddRange(offsetPoints);
                this.changemode = 1;
            }

            /// <summary>
            /// Mode 2: the rectangles' positions are kept in rects but only their sizes are
            /// applied.
            /// </summary>
            public UpdateShapesRectCmd(List<BaseShape> shapes, List<Rectangle> rects)
            {
                this.shapes = new List<BaseShape>();
                this.shapes.AddRange(shapes);
                this.sizes = new List<Size>();
                this.rects = new List<Rectangle>();
                this.rects.AddRange(rects);
                foreach (var rect in rects)
                {
                    this.sizes.Add(rect.Size);
                }
                this.changemode = 2;
            }

            /// <summary>
            /// Mode 3: every shape moves by the same offset.
            /// </summary>
            public UpdateShapesRectCmd(List<BaseShape> shapes, Point offsetxy)
            {
                this.shapes = new List<BaseShape>();
                this.shapes.AddRange(shapes);
                this.offsetxy = offsetxy;
                this.changemode = 3;
            }

            /// <summary>
            /// Mode 5 is chosen for changes coming from the property list and mode 4 otherwise;
            /// both follow the same steps when run.
            /// </summary>
            public UpdateShapesRectCmd(List<BaseShape> shapes, List<Point> offs, bool isfromPropertyChange = false)
            {
                this.shapes = new List<BaseShape>();
                this.shapes.AddRange(shapes);
                this.offs = new List<Point>();
                this.offs.AddRange(offs);
                if (isfromPropertyChange)
                {
                    this.changemode = 5;
                }
                else
                {
                    this.changemode = 4;
                }

            }

            /// <summary>
            /// Example for mode 1: a shape at (10,10) sized 100x50 with offset (20,-5) and stored
            /// size 120x60. The first call moves it to (30,5) and sizes it 120x60, leaving offset
            /// (-20,5) and stored size 100x50, so the second call restores (10,10) and 100x50.
            /// </summary>
            public override void Undo()
            {
                if (this.changemode == 1)
                {
                    for (int i = 0; i < this.shapes.Count; i++)
                    {
                        this.shapes[i].Position = new Point(
                            this.shapes[i].Position.X + this.offs[i].X,
                            this.shapes[i].Position.Y + this.offs[i].Y);
                        if (this.shapes[i] is IResizeNotifyControl)
                        {
                            ((IResizeNotifyControl)this.shapes[i]).ResizeNotify();
                        }

                        // OnPositionChanged is called only for a real move, so a zero offset does
                        // not notify the shape.
                        if (this.offs[i].X != 0 || this.offs[i].Y != 0)
                        {
                            this.shapes[i].OnPositionChanged(this.offs[i].X, this.offs[i].Y);
                        }

                        // Commands the shape queued while moving are discarded here, unlike those
                        // queued during resizing, which are run below.
                        this.shapes[i].ClearUndoRedoCmds();
                    }

                    // Negated only after every shape has moved, so all shapes in this call used
                    // the same sign.
                    for (int i = 0; i < this.offs.Count; i++)
                    {
                        this.offs[i] = new Point(this.offs[i].X * (-1), this.offs[i].Y * (-1));
                    }

                    for (int i = 0; i < this.shapes.Count; i++)
                    {
                        // The rectangle is captured before the size is swapped, so OnResized
                        // receives the old and the new bounds.
                        Rectangle lastRect = this.shapes[i].Rect;
                        Size temp = this.shapes[i].Size;
                        this.shapes[i].Size = sizes[i];
                        sizes[i] = temp;
                        if (this.shapes[i] is IResizeNotifyControl)
                        {
                            ((IResizeNotifyControl)this.shapes[i]).ResizeNotify();
                        }

                        this.shapes[i].OnResized(lastRect, this.shapes[i].Rect);
                        // Commands the shape queued in response to the resize are run once and
                        // then cleared, so a later call does not repeat them.
                        foreach (var cmd in shapes[i].UndoRedoCmds)
                        {
                            if (cmd != null)
                            {
                                cmd.Excute();
                            }
                        }

                        shapes[i].ClearUndoRedoCmds();
                    }
                }
                else if (this.changemode == 2)
                {
                    for (int i = 0; i < this.shapes.Count; i++)
                    {
                        Rectangle lastRect = this.shapes[i].Rect;
                        Size temp = this.shapes[i].Size;
                        this.shapes[i].Size = sizes[i];
                        sizes[i] = temp;
                        if (this.shapes[i] is IResizeNotifyControl)
                        {
                            ((IResizeNotifyControl)this.shapes[i]).ResizeNotify();
                        }

                        this.shapes[i].OnResized(lastRect, this.shapes[i].Rect);
                        foreach (var cmd in shapes[i].UndoRedoCmds)
                        {
                            if (cmd != null)
                            {
                                cmd.Excute();
                            }
                        }

                        shapes[i].ClearUndoRedoCmds();
                    }
                }
                else if (this.changemode == 3)
                {
                    for (int i = 0; i < this.shapes.Count; i++)
                    {
                        this.shapes[i].Position = new Point(
                            this.shapes[i].Position.X + this.offsetxy.X,
                            this.shapes[i].Position.Y + this.offsetxy.Y);
                        if (this.shapes[i] is IResizeNotifyControl)
                        {
                            ((IResizeNotifyControl)this.shapes[i]).ResizeNotify();
                        }

                        if (this.offsetxy.X != 0 || this.offsetxy.Y != 0)
                        {
                            this.shapes[i].OnPositionChanged(this.offsetxy.X, this.offsetxy.Y);
                        }

                        this.shapes[i].ClearUndoRedoCmds();
                    }

                    // The shared offset is negated once after all shapes moved, so the next call
                    // moves them back.
                    this.offsetxy.X = this.offsetxy.X * -1;
                    this.offsetxy.Y = this.offsetxy.Y * -1;
                }
                else if (this.changemode == 4)
                {
                    for (int i = 0; i < this.shapes.Count; i++)
                    {
                        this.shapes[i].Position = new Point(
                            this.shapes[i].Position.X + this.offs[i].X,
                            this.shapes[i].Position.Y + this.offs[i].Y);
                        if (this.shapes[i] is IResizeNotifyControl)
                        {
                            ((IResizeNotifyControl)this.shapes[i]).ResizeNotify();
                        }

                        if (this.offs[i].X != 0 || this.offs[i].Y != 0)
                        {
                            this.shapes[i].OnPositionChanged(this.offs[i].X, this.offs[i].Y);
                        }

                        this.shapes[i].ClearUndoRedoCmds();
                    }

                    for (int i = 0; i < this.offs.Count; i++)
                    {
                        this.offs[i] = new Point(this.offs[i].X * (-1), this.offs[i].Y * (-1));
                    }
                }
                else if (this.changemode == 5)
                {
                    for (int i = 0; i < this.shapes.Count; i++)
                    {
                        this.shapes[i].Position = new Point(
                           this.shapes[i].Position.X + this.offs[i].X,
                           this.shapes[i].Position.Y + this.offs[i].Y);
                        if (this.shapes[i] is IResizeNotifyControl)
                        {
                            ((IResizeNotifyControl)this.shapes[i]).ResizeNotify();
                        }

                        if (this.offs[i].X != 0 || this.offs[i].Y != 0)
                        {
                            this.shapes[i].OnPositionChanged(this.offs[i].X, this.offs[i].Y);
                        }

                        this.shapes[i].ClearUndoRedoCmds();
                    }

                    for (int i = 0; i < this.offs.Count; i++)
                    {
                        this.offs[i] = new Point(this.offs[i].X * (-1), this.offs[i].Y * (-1));
                    }
                }

                // Only the shapes in this command are passed to the window handler.
                UndoRedoMgr.TopAndBottomWinHandler?.Invoke(this.shapes);
                GlobalAction.Ins.OnPrjEditHandler?.Invoke(true);
                GlobalAction.Ins.OnComplieHandler?.Invoke(true);
                base.Undo();
            }

            /// <summary>
            /// Keeping the toggle inside Undo means a command must always alternate Excute and Undo
            /// calls; two Excute calls in a row would revert the change.
            /// </summary>
            public override void Excute()
            {
                //不能执行Excute只能执行Undo 再加个标志位也可以
                Undo();
                base.Excute();
            }

            public override void Dispose(int disposemode)
            {
                base.Dispose(disposemode);
            }
        }

        /// <summary>
        /// Replaces a shape's whole property object and reverts it. Geometry changes are applied
        /// through an UpdateShapesRectCmd so the move and resize hooks fire, instead of copying
        /// position and size straight in.
        /// </summary>
        public class UpdateShapesPropertyCmd : UndoRedoCmd
        {
            /// <summary>
            /// Commands the shape had queued when this command was built. They are undone with it
            /// and replayed when it is executed again after an undo.
            /// </summary>
            private List<UndoRedoCmd> ChildrenCmds = new List<UndoRedoCmd>();

            private BaseShape shape;
            private BaseProperty newproperty;
            private BaseProperty oldproperty;
            private PropertyDisposeAct disposeAct;
            /// <summary>
            /// True once Undo has undone at least one non-null child command. Excute then replays
            /// the children before applying the new property.
            /// </summary>
            private bool HasUnDo;
            /// <summary>
            /// Position and size from the shape's property when the command was built; Excute and
            /// Undo compare against it to pick their geometry case.
            /// </summary>
            private Rectangle oldRectangle;

            /// <summary>
            /// 由属性列表编辑引发的属性变动
            /// </summary>
            private int flag;

            /// <summary>
            /// Captures the old geometry and the shape's queued commands at construction time, so
            /// the command must be built before the shape's state changes.
            /// </summary>
            public UpdateShapesPropertyCmd(BaseShape shape, BaseProperty property, int flag = 0)
            {
                this.shape = shape;
                this.newproperty = property;
                this.oldRectangle = new Rectangle(shape.Property.Position, shape.Property.Size);

                ChildrenCmds.AddRange(shape.UndoRedoCmds);
                this.flag = flag;
            }

            /// <summary>
            /// Undo runs the children in reverse, clears the resource cache for the old property
            /// when the shape offers RemoveResCache, merges, and then restores geometry in one of
            /// four cases depending on what differs from oldRectangle.
            /// </summary>
            public override void Undo()
            {
                foreach (var cmd in ChildrenCmds)
                {
                    if (cmd != null)
                    {
                        cmd.Undo();
                        HasUnDo = true;
                    }
                }

                // Looked up by name and by the old property's runtime type, so it is found only on
                // shapes that declare an overload for that exact type.
                var removeResCache = shape.GetType().GetMethod("RemoveResCache",new Type[] { oldproperty.GetType() });

                if (removeResCache != null)
                {
                    removeResCache.Invoke(shape, new object[] { oldproperty });
                }

                // Before being reinstated, the old property merges in the new one when it supports
                // IMergeProperty.
                if (this.oldproperty is IMergeProperty)
                {
                    ((IMergeProperty)this.oldproperty).Merge(this.newproperty);
                }

                Point oldp = new Point(oldRectangle.X, oldRectangle.Y);
                // Size differs but position is the same. Example: the shape is now 120x50 at
                // (10,10) and oldRectangle is (10,10,100,50).
                if (shape.Property.Size != oldRectangle.Size && oldp == shape.Property.Position)
                {
                    shape.ShapeSizeChangeStartWhenUpdateProperty?.Invoke(flag);
                    float roateangle = shape.Property.RotateAngle;
                    float oldroateangle = oldproperty.RotateAngle;
                    // The old property is given the current size first, so assigning it causes no
                    // jump. The rect command then resizes the shape back to 100x50 and fires
                    // OnResized.
                    this.oldproperty.Size = shape.Property.Size;



                    this.shape.Property = this.oldproperty;

                    // A nested resize command is run directly and never added to the history, so
                    // it does not show up as a separate undo step.
                    UpdateShapesRectCmd shapesRectCmd =
                        new UpdateShapesRectCmd(new List<BaseShape>() { shape },
                        new List<Rectangle>() { oldRectangle });
                    shapesRectCmd.Excute();



                    // Afterwards the stored old property's size and position are set back to
                    // oldRectangle's values.
                    oldproperty.Size = oldRectangle.Size;
                    oldproperty.Position.X = oldRectangle.X;
                    oldproperty.Position.Y = oldRectangle.Y;
                    if (roateangle != oldroateangle)
                    {
                        shape.OnRoate();
                    }

                    shape.ShapeSizeChangeEndWhenUpdateProperty?.Invoke(flag);
                }
                else if (shape.Property.Size == oldRectangle.Size && oldp != shape.Property.Position)
                {
                    // Position differs but size is the same. The offset is old minus current; for
                    // example, from (30,15) back to (10,10) gives (-20,-5).
                    shape.ShapeSizeChangeStartWhenUpdateProperty?.Invoke(flag);
                    Point offpop = new Point(oldp.X - shape.Property.Position.X, oldp.Y - shape.Property.Position.Y);
                    float roateangle = shape.Property.RotateAngle;
                    float oldroateangle = oldproperty.RotateAngle;
                    this.oldproperty.Position.X = shape.Property.Position.X;
                    this.oldproperty.Position.Y = shape.Property.Position.Y;

                    // The old property first takes the current position, and the mode 5 rect
                    // command then moves the shape by the offset, firing OnPositionChanged.
                    this.shape.Property = this.oldproperty;

                    UpdateShapesRectCmd shapesRectCmd =
                     new UpdateShapesRectCmd(new List<BaseShape>() { shape },
                     new List<Point>() { offpop },true);
                    shapesRectCmd.Excute();
                    if (roateangle != oldroateangle)
                    {
                        shape.OnRoate();
                    }
                    shape.ShapeSizeChangeEndWhenUpdateProperty?.Invoke(flag);
                }
                else if (shape.Property.Size != oldRectangle.Size && oldp != shape.Property.Position)
                {
                    // Both differ: the old property takes the current position and size, and a
                    // mode 1 rect command then moves the shape by the offset and restores
                    // oldRectangle's size.
                    shape.ShapeSizeChangeStartWhenUpdateProperty?.Invoke(flag);
                    Point offpoint = new Point(oldp.X - shape.Property.Position.X, oldp.Y - shape.Property.Position.Y);
                    float roateangle = shape.Property.RotateAngle;
                    float oldroateangle = oldproperty.RotateAngle;

                    this.oldproperty.Position.X = shape.Property.Position.X;
                    this.oldproperty.Position.Y = shape.Property.Position.Y;
                    this.oldproperty.Size = shape.Property.Size;

                    this.shape.Property = this.oldproperty;
                    UpdateShapesRectCmd shapesRectCmd =
                      new UpdateShapesRectCmd(new List<BaseShape>() { shape },
                      new List<Rectangle>() { oldRectangle },
                      new List<Point>() { offpoint });
                    shapesRectCmd.Excute();
                    if (roateangle != oldroateangle)
                    {
                        shape.OnRoate();
                    }
                    shape.ShapeSizeChangeEndWhenUpdateProperty?.Invoke(flag);
                }
                else
                {
                    // Geometry is unchanged, so the old property is assigned directly and only
                    // OnCheck runs. OnRoate still runs when the rotation angle differs, as in
                    // every case.
                    float roateangle = shape.Property.RotateAngle;
                    float oldroateangle = oldproperty.RotateAngle;
                    this.shape.Property = this.oldproperty;
                    shape.OnCheck();
                    if (roateangle != oldroateangle)
                    {
                        shape.OnRoate();
                    }
                }

                // Any public parameterless UpdateRender on the concrete shape type is invoked by
                // reflection; types without one are skipped.
                var type = shape.GetType();
                var m = type.GetMethod("UpdateRender");
                if (m != null)
                {
                    m.Invoke(shape, null);
                }

                GlobalAction.Ins.OnPrjEditHandler?.Invoke(true);
                GlobalAction.Ins.OnComplieHandler?.Invoke(true);
                GlobalAction.Ins.RefreshAddrViewHandler?.Invoke();

                UndoRedoMgr.TopAndBottomWinHandler?.Invoke(new List<BaseShape>() { this.shape });
                UndoRedoMgr.UpdateCommonShapeHandler?.Invoke(this.shape);
                UndoRedoMgr.LockAndHideCommonShapesHandler?.Invoke(new List<BaseShape>() { this.shape });
                UndoRedoMgr.RefreshOutLineEvent();

                base.Undo();
            }

            /// <summary>
            /// The old property is taken from the shape on every run, so after an undo it is the
            /// property object that Undo reinstated.
            /// </summary>
            public override void Excute()
            {
                // On a redo, the children that Undo reverted are executed again before the
                // property is replaced.
                if (HasUnDo)
                {
                    foreach (var cmd in ChildrenCmds)
                    {
                        if (cmd != null)
                        {
                            cmd.Excute();
                        }
                    }
                }

                // Clears the shape's queued commands before the swap. Commands queued during the
                // swap are run or dropped by the nested rect command.
                shape.ClearUndoRedoCmds();
                oldproperty = shape.Property;
                if (this.oldproperty is IMergeProperty)
                {
                    ((IMergeProperty)this.oldproperty).Merge(this.newproperty);
                }

                // Compares the new property's geometry with oldRectangle to choose one of four
                // cases, mirroring Undo.
                Point newp = new Point(oldRectangle.X, oldRectangle.Y);
                // Size changed, position the same. Example: old (10,10,100,50) and new
                // (10,10,120,50). The new property is given 100x50 and assigned, and the mode 2
                // rect command then resizes the shape to 120x50, firing OnResized.
                if (oldRectangle.Size != newproperty.Size && newp == newproperty.Position)
                {
                    shape.ShapeSizeChangeStartWhenUpdateProperty?.Invoke(flag);
                    Rectangle newrect = new Rectangle(newproperty.Position, newproperty.Size);
                    this.newproperty.Size = oldRectangle.Size;
                    this.shape.Property = newproperty;

                    UpdateShapesRectCmd shapesRectCmd =
                      new UpdateShapesRectCmd(new List<BaseShape>() { shape },
                      new List<Rectangle>() { newrect });
                    shapesRectCmd.Excute();

                    shape.ShapeSizeChangeEndWhenUpdateProperty?.Invoke(flag);
                }
                else if (oldRectangle.Size == newproperty.Size && newp != newproperty.Position)
                {
                    // Position changed only. Example: from (10,10) to (30,15) gives offset (20,5).
                    // The new property is reset to (10,10), assigned, and then moved by a mode 4
                    // rect command.
                    shape.ShapeSizeChangeStartWhenUpdateProperty?.Invoke(flag);
                    Point offpoint = new Point(newproperty.Position.X - newp.X, newproperty.Position.Y - newp.Y);
                    this.newproperty.Position.X = oldRectangle.X;
                    this.newproperty.Position.Y = oldRectangle.Y;

                    this.shape.Property = newproperty;

                    UpdateShapesRectCmd shapesRectCmd =
                   new UpdateShapesRectCmd(new List<BaseShape>() { shape },
                   new List<Point>() { offpoint }
                    ,false);
                    shapesRectCmd.Excute();

                    shape.ShapeSizeChangeEndWhenUpdateProperty?.Invoke(flag);
                }
                else if (oldRectangle.Size != newproperty.Size && newp != newproperty.Position)
                {
                    // Both changed: the new property is given the old position and size, and the
                    // mode 1 rect command then moves the shape by the offset and resizes it to the
                    // new rectangle.
                    shape.ShapeSizeChangeStartWhenUpdateProperty?.Invoke(flag);
                    Point offpoint = new Point(newproperty.Position.X - newp.X, newproperty.Position.Y - newp.Y);
                    Rectangle newrect = new Rectangle(newproperty.Position, newproperty.Size);
                    this.newproperty.Position.X = oldRectangle.X;
                    this.newproperty.Position.Y = oldRectangle.Y;
                    this.newproperty.Size = oldRectangle.Size;

                    this.shape.Property = newproperty;

                    UpdateShapesRectCmd shapesRectCmd =
                    new UpdateShapesRectCmd(new List<BaseShape>() { shape },
                    new List<Rectangle>() { newrect },
                    new List<Point>() { offpoint });
                    shapesRectCmd.Excute();
                    shape.ShapeSizeChangeEndWhenUpdateProperty?.Invoke(flag);
                }
                else
                {
                    // Geometry is unchanged, so the new property is assigned directly with no rect
                    // command and no size-change events.
                    this.shape.Property = this.newproperty;
                }

                var type = shape.GetType();
                var m = type.GetMethod("UpdateRender");
                if (m != null)
                {
                    m.Invoke(shape, null);
                }

                GlobalAction.Ins.OnPrjEditHandler?.Invoke(true);
                GlobalAction.Ins.OnComplieHandler?.Invoke(true);
                GlobalAction.Ins.RefreshAddrViewHandler?.Invoke();

                UndoRedoMgr.TopAndBottomWinHandler?.Invoke(new List<BaseShape> { this.shape });
                UndoRedoMgr.UpdateCommonShapeHandler?.Invoke(this.shape);
                UndoRedoMgr.LockAndHideCommonShapesHandler?.Invoke(new List<BaseShape>() { this.shape });
                UndoRedoMgr.RefreshOutLineEvent();
                base.Excute();
            }

            /// <summary>
            /// Mode 2 means the change is permanent, so the old property is released; mode 3 means
            /// the undone change is discarded, so the new property is released.
            /// </summary>
            public override void Dispose(int disposemode)
            {
                if (disposemode == 2)
                {
                    this.shape.DisposeProperty(this.oldproperty);
                }

                if (disposemode == 3)
                {
                    this.shape.DisposeProperty(this.newproperty);
                }
            }

            /// <summary>
            /// Null until Excute has run, because the old property is captured there rather than in
            /// the constructor.
            /// </summary>
            public BaseProperty GetOldProperty()
            {
                return this.oldproperty;
            }
        }
        #endregion

        public UndoRedoMgr(int maxHistoryCount = -1)
        {
            // Example: new UndoRedoMgr() passes -1, which is not positive, so the limit comes from
            // ObvitecConfig.DefaultMaxHistoryCount.
            this.maxHistoryCount = maxHistoryCount > 0 ? maxHistoryCount : ObvitecConfig.DefaultMaxHistoryCount;
            this.history = new LinkedList<UndoRedoCmd>();
        }

        /// <summary>
        /// Records a command without running it; each public edit method calls Excute right after.
        /// </summary>
        void Add(UndoRedoCmd cmd)
        {
            this.history.AddLast(cmd);
            // Trimming happens after the append, so the history never holds more than
            // maxHistoryCount entries. With a limit of 3, adding a fourth disposes the oldest with
            // mode 2 and drops it.
            if (this.history.Count > maxHistoryCount)
            {
                RemoveHistoryFirst();
            }

            // Any new action ends the redo branch: every undone command is disposed with mode 3
            // and cannot be redone.
            ClearRedoStack();
        }

        private void RemoveHistoryFirst()
        {
            if (this.history.First == null)
            {
                return;
            }

            // Dispose runs before removal with mode 2, telling the command its change is now
            // permanent.
            this.history.First.Value.Dispose(2);
            this.history.RemoveFirst();
        }

        private void RemoveHistoryLast()
        {
            if (this.history.Last == null)
            {
                return;
            }

            // Called from Undo with mode 0 before the command is undone and pushed onto the redo
            // stack; none of the Dispose overrides here act on mode 0.
            this.history.Last.Value.Dispose(0);
            this.history.RemoveLast();
        }

        public bool CanUndo { get { return this.history.Count > 0; } }

        public bool CanRedo { get { return this.redoStack.Count > 0; } }

        /// <summary>
        /// An empty history makes this do nothing.
        /// </summary>
        public void Undo()
        {
            if (this.history.Count <= 0)
            {
                return;
            }

            // The command is taken before RemoveHistoryLast, which disposes and unlinks the node,
            // so the reference stays valid for Undo and the redo push.
            UndoRedoCmd cmd = this.history.Last.Value;
            RemoveHistoryLast();
            // The command is pushed only after its Undo returns, so an exception in Undo leaves it
            // in neither collection.
            cmd.Undo();
            this.redoStack.Push(cmd);
        }

        /// <summary>
        /// Moves the newest undone command back onto the history and hands it to its own Redo. The
        /// other entries on the redo stack stay redoable.
        /// </summary>
        public void Redo()
        {
            if (this.redoStack.Count == 0)
            {
                return;
            }

            UndoRedoCmd cmd = this.redoStack.Pop();
            // Mode 1 marks the move from the redo stack back to history; none of the Dispose
            // overrides here act on it beyond passing it on.
            cmd.Dispose(1);
            this.history.AddLast(cmd);
            cmd.Redo();
            // The limit is checked after the redo, so redoing can also push the oldest history
            // entry out with mode 2.
            if (this.history.Count > maxHistoryCount)
            {
                RemoveHistoryFirst();
            }
        }

        /// <summary>
        /// History entries are disposed as permanent with mode 2 and redo entries as discarded with
        /// mode 3, so each command releases the matching shapes or properties.
        /// </summary>
        public void Clear()
        {
            ClearHistory();
            ClearRedoStack();
        }

        private void ClearHistory()
        {
            foreach (var cmd in this.history)
            {
                cmd.Dispose(2);
            }

            this.history.Clear();
        }

        private void ClearRedoStack()
        {
            foreach (var cmd in this.redoStack)
            {
                cmd.Dispose(3);
            }

            this.redoStack.Clear();
        }

        #region  往下的方法尽量都直接使用RedoRedoCmd 含记录更改的行为

        /// <summary>
        /// Keeps the current size and changes only the location, then goes through the same
        /// clamping and recording path as any rectangle change.
        /// </summary>
        public void ChangeShapePos(BaseShape shape, Point pt)
        {
            Rectangle rect = shape.Rect;
            rect.Location = pt;
            this.ChangeShapeRect(shape, rect);
        }

        public void ChangeShapePosX(BaseShape shape, int x)
        {
            this.ChangeShapePos(shape, new Point(x, shape.Rect.Location.Y));
        }

        public void ChangeShapePosY(BaseShape shape, int y)
        {
            this.ChangeShapePos(shape, new Point(shape.Rect.Location.X, y));
        }

        public void ChangeShapeSize(BaseShape shape, Size sz)
        {
            Rectangle rect = shape.Rect;
            rect.Size = sz;
            this.ChangeShapeRect(shape, rect);
        }

        /// <summary>
        /// Wraps the single shape and rectangle in lists, so one change is recorded as one undo
        /// step.
        /// </summary>
        public void ChangeShapeRect(BaseShape shape, Rectangle rect)
        {
            List<BaseShape> shapes = new List<BaseShape>();
            shapes.Add(shape);
            List<Rectangle> rects = new List<Rectangle>();
            rects.Add(rect);
            this.ChangeShapesRect(shapes, rects);
        }

        /// <summary>
        /// Records a mode 3 move, where every shape shifts by the same offset with no clamping or
        /// size check.
        /// </summary>
        public void MoveShapesPos(List<BaseShape> shapes, int offx, int offy)
        {

            UndoRedoCmd cmd = new UpdateShapesRectCmd(shapes, new Point(offx, offy));
            Add(cmd);
            cmd.Excute();
        }

        /// <summary>
        /// Records a mode 4 move; offs must line up index by index with shapes.
        /// </summary>
        public void MoveShapesPos(List<BaseShape> shapes, List<Point> offs)
        {
            UndoRedoCmd cmd = new UpdateShapesRectCmd(shapes, offs, false);
            Add(cmd);
            cmd.Excute();
        }

        /// <summary>
        /// Clamps each requested rectangle against the shape's resize rules, computes the move
        /// offsets from the shapes' current rectangles, and records one mode 1 command. rects must
        /// be no longer than shapes and is changed in place.
        /// </summary>
        public void ChangeShapesRect(List<BaseShape> shapes, List<Rectangle> rects)
        {

            for (int i = 0; i < rects.Count; i++)
            {
                // For a union, each member recomputes its limits against the union's requested
                // rectangle before the union itself does.
                if (shapes[i] is UnionShape)
                {
                    for (int j = 0; j < (shapes[i] as UnionShape).shapes.Count; j++)
                    {
                        (shapes[i] as UnionShape).shapes[j].CacuMinSize(rects[i]);
                        (shapes[i] as UnionShape).shapes[j].CacuMaxSize();
                    }

                    shapes[i].CacuMinSize(rects[i]);
                    shapes[i].CacuMaxSize();
                }
                else
                {
                    shapes[i].CacuMinSize(rects[i]);
                    shapes[i].CacuMaxSize();
                }

                // A shape that cannot resize horizontally keeps its current width, and a fixed
                // shape also keeps its X position. The same rules apply vertically below.
                var maxSize = rects[i];
                if (shapes[i].EnableResizeX() == false)
                    maxSize.Width = shapes[i].Size.Width;
                if (shapes[i].IsShapeFix())
                {
                    maxSize.Width = shapes[i].Size.Width;
                    maxSize.X = shapes[i].Position.X;
                }

                if (shapes[i].EnableResizeY() == false)
                    maxSize.Height = shapes[i].Size.Height;
                if (shapes[i].IsShapeFix())
                {
                    maxSize.Height = shapes[i].Size.Height;
                    maxSize.Y = shapes[i].Position.Y;
                }

                // Width is raised to MinSize. MaxSize applies only when it is positive, so 0 means
                // no upper limit. Example: a requested width of 10 with MinSize 20 becomes 20.
                if (maxSize.Width < shapes[i].Property.MinSize.Width)
                {
                    maxSize.Width = shapes[i].Property.MinSize.Width;
                }

                if (shapes[i].Property.MaxSize.Width > 0)
                {
                    if (maxSize.Width > shapes[i].Property.MaxSize.Width)
                    {
                        maxSize.Width = shapes[i].Property.MaxSize.Width;
                    }
                }

                if (maxSize.Height < shapes[i].Property.MinSize.Height)
                {
                    maxSize.Height = shapes[i].Property.MinSize.Height;
                }

                if (shapes[i].Property.MaxSize.Height > 0)
                {
                    if (maxSize.Height > shapes[i].Property.MaxSize.Height)
                    {
                        maxSize.Height = shapes[i].Property.MaxSize.Height;
                    }
                }

                // IsOnlySquare 1 grows to the longer side and 2 shrinks to the shorter side.
                // Example: 50x200 becomes 200x200 for 1 and 50x50 for 2. Other values leave the
                // rectangle alone.
                switch (shapes[i].Property.IsOnlySquare)
                {
                    case 1:
                        int maxSide = maxSize.Size.Width < maxSize.Size.Height ? maxSize.Size.Height : maxSize.Size.Width;
                        maxSize.Size = new Size()
                        {
                            Width = maxSide,
                            Height = maxSide
                        };
                        break;
                    case 2:
                        int minSide = maxSize.Size.Width >= maxSize.Size.Height ? maxSize.Size.Height : maxSize.Size.Width;
                        maxSize.Size = new Size()
                        {
                            Width = minSide,
                            Height = minSide
                        };
                        break;
                }

                rects[i] = maxSize;
            }

            // Offsets are target minus current location. Example: a shape at (10,10) sent to
            // (30,5) gets offset (20,-5).
            List<Point> offs = new List<Point>();
            for (int i = 0; i < rects.Count; i++)
            {
                offs.Add(new Point(rects[i].X - shapes[i].Rect.X,
                    rects[i].Y - shapes[i].Rect.Y));
            }

            UndoRedoCmd cmd = new UpdateShapesRectCmd(shapes, rects, offs);
            var lastrects = shapes.Select(v => v.Rect).ToList();
            Add(cmd);
            cmd.Excute();
        }

        /// <summary>
        /// When isNewShape is true the property is still applied, but nothing is recorded and the
        /// redo stack is left as it is, so the change cannot be undone.
        /// </summary>
        public void ChangeShapesProperty(BaseShape shape, BaseProperty property, int flag = 0,bool isNewShape = false)
        {
            UndoRedoCmd cmd = new UpdateShapesPropertyCmd(shape, property, flag);
            if (!isNewShape)
            {
                Add(cmd);
            }
            cmd.Excute();
        }
        #endregion 往下的方法尽量都直接使用RedoRedoCmd 含记录更改的行为

        #region 添加删除组件

        /// <summary>
        /// 移除已有的动态控件，必须经过undoredo操作（解决Z顺序）
        /// </summary>
        /// <param name="shapes"></param>
        public void RemoveShapes(List<BaseShape> shapes, XList<BaseShape> obvitecShapes)
        {
            // Each shape is marked deleted and its queued commands are cleared before the removal
            // command is built and recorded.
            foreach (var shape in shapes)
            {
                shape.OnDeleted();
                shape.ClearUndoRedoCmds();
            }

            UndoRedoCmd cmd = new RemoveShapesCmd(shapes, obvitecShapes);
            Add(cmd);
            cmd.Excute();
        }
        #endregion

        #region 组件属性修改
        /// <summary>
        /// 系统集改变
        /// </summary>
        /// <param name="fatherObj"></param>
        /// <param name="newSetObj"></param>
        /// <param name="setPropertyInfo"></param>
        public void SetSystemSet(object fatherObj, object newSetObj, PropertyInfo setPropertyInfo)
        {
            // fatherObj and setPropertyInfo must belong together, and newSetObj must not be null.
            UndoRedoCmd cmd = new GeneralSetSystemSetCmd(fatherObj, newSetObj, setPropertyInfo);
            Add(cmd);
            cmd.Excute();
        }

        /// <summary>
        /// 更改组件位置
        /// </summary>
        /// <param name="shape"></param>
        /// <param name="newPt"></param>
        /// <param name="index"></param>
        public void ChangeGeometric(BaseShape shape, BaseShape oldShape, int index, Point newPt)
        {
            // oldShape supplies the property state that the command restores from on every run.
            UndoRedoCmd cmd = new GeometricChangeCmd(shape, oldShape, index, newPt);
            Add(cmd);
            cmd.Excute();
        }

        /// <summary>
        /// 替换控件内容
        /// </summary>
        /// <param name="ReplaceCmd"></param>
        public void ReplaceDatavar(UndoRedoCmd ReplaceCmd)
        {
            // Accepts any prepared command; a null one is ignored and nothing is recorded.
            if (ReplaceCmd != null)
            {
                Add(ReplaceCmd);
                ReplaceCmd.Excute();
            }
        }
        /// <summary>
        /// 修改Z轴顺序
        /// </summary>
        /// <param name="shapes"></param>
        /// <param name="obvitecShapes"></param>
        /// <param name="index"> 由于物体删除后再插入 所以index永远不会大于数量</param>
        public void ChangeIndex(List<BaseShape> shapes, XList<BaseShape> obvitecShapes, int index)
        {
            // As the doc comment notes, index counts positions after the moved shapes are taken
            // out, and larger values are clamped to the end.
            UndoRedoCmd cmd = new ChangeIndexCmd(shapes, obvitecShapes, index);
            Add(cmd);
            cmd.Excute();
        }

        /// <summary>
        ///  更改组件内部内容
        /// </summary>
        /// <param name="newShapes"></param>
        /// <param name="shapes"></param>
        /// <param name="obvitecShapes"></param>

        public void ChangeContent(List<BaseShape> newShapes, List<BaseShape> shapes, XList<BaseShape> obvitecShapes, bool isUnion = true)
        {
            // isUnion picks which rule moves the public flag between the old and new shapes.
            UndoRedoCmd cmd = new ChangeContentCmd(newShapes, shapes, obvitecShapes, isUnion);
            Add(cmd);
            cmd.Excute();
        }

        /// <summary>
        ///  隐藏控件
        /// </summary>
        public void HideShape(List<BaseShape> shapes)
        {
            // Mod 0 makes Excute hide and Undo show again.
            UndoRedoCmd cmd = new HideControlCmd(shapes, 0);
            Add(cmd);
            cmd.Excute();
        }

        /// <summary>
        ///  解除隐藏控件
        /// </summary>
        public void UnHideShape(List<BaseShape> shapes)
        {
            // Mod 1 makes Excute show and Undo hide again.
            UndoRedoCmd cmd = new HideControlCmd(shapes, 1);
            Add(cmd);
            cmd.Excute();
        }

        /// <summary>
        /// 锁定组件
        /// </summary>
        public void LockShapes(List<BaseShape> shapes)
        {
            // Mod 0 makes Excute lock and Undo unlock.
            UndoRedoCmd cmd = new LockControlCmd(shapes, 0);
            Add(cmd);
            cmd.Excute();
        }

        /// <summary>
        ///  解锁组件
        /// </summary>
        public void UnLockShapes(List<BaseShape> shapes)
        {
            // Mod 1 makes Excute unlock and Undo lock again.
            UndoRedoCmd cmd = new LockControlCmd(shapes, 1);
            Add(cmd);
            cmd.Excute();
        }

        /// <summary>
        /// 公共化
        /// </summary>
        /// <param name="shapes"></param>
        public void PublicShapes(List<BaseShape> shapes)
        {
            // Shapes that are already public are left out of the command, so undo never makes them
            // private.
            UndoRedoCmd cmd = new CommonShapeCmd(shapes);
            Add(cmd);
            cmd.Excute();
        }

        /// <summary>
        /// 私有化
        /// </summary>
        /// <param name="shapes"></param>
        public void PrivateShapes(List<BaseShape> shapes)
        {
            // Only shapes that are public now are recorded, so undo makes only those public again.
            UndoRedoCmd cmd = new CommonShapeCmd(shapes, false);
            Add(cmd);
            cmd.Excute();
        }
        #endregion

    }
}
