/*
 * Undo/redo commands that add a data variable (with an optional offset variable or a label) to the
 * project's port-variable store, or replace one variable's info with another. Each writes the
 * resulting variable ID into a DataVarIdRef that the caller also holds. Excute makes the change
 * through ProjectControl.Instance.ProjectPortVarControl and Undo reverses it using the ID left in
 * that ref, so Undo expects Excute to have run first. After each change the commands raise
 * GlobalAction.Ins.ExpandVarInfoEvent when a handler is attached, and the label commands first
 * refresh label reference messages. All three classes carry Obsolete with the error flag set, so
 * any code that names them fails to compile.
 */
using System;
using Hmi.Project.Control;
using Hmi.Core.Tool;
using Hmi.BaseTool;
using Hmi.OBVITEC.Core.UndoRedo;
using Hmi.OBVITEC.Tool;
using Hmi.Project.Var;

namespace Hmi.UI.DataVarCmds
{
    [Obsolete("子命令已经弃用", true)]
    public class AddLabelDatavarCmd : UndoRedoCmd
    {
        public DataVarInfo WantAddDatvarInfo;
        public LabelUsedType labelUsedType;
        public string UsedlabelName;
        public DataVarIdRef IdRef;
        public AddLabelDatavarCmd(DataVarIdRef idRef, DataVarInfo dataVarInfo,LabelUsedType labelUsed,string usedlabelname)
        {
            this.WantAddDatvarInfo = dataVarInfo;
            this.labelUsedType = labelUsed;
            this.UsedlabelName = usedlabelname;
            this.IdRef = idRef;
        }

        public override void Excute()
        {
            // The label is looked up by name in the user set or the system set, as labelUsedType
            // chooses; any other type leaves label null.
            DataVarLabel label = null;
            if (this.labelUsedType == LabelUsedType.UsedUserLabel)
            {
                label = ProjectControl.Instance.ProjectPortVarControl.GetUserLabelByName(this.UsedlabelName);
            }
            else if (this.labelUsedType == LabelUsedType.UsedSystemLabel)
            {
                label = ProjectControl.Instance.ProjectPortVarControl.GetSystemLabelByName(this.UsedlabelName);
            }
            // When no label is found, including for LabelUsedType.None or an unknown name, the
            // variable is stored with an empty label name and type None instead of failing.
            if (label == null)
            {
                WantAddDatvarInfo.UsedLabelName = string.Empty;
                WantAddDatvarInfo.UsedLabelType = LabelUsedType.None;
            }
            else
            {
                WantAddDatvarInfo.UsedLabelName = label.LabelName;
                WantAddDatvarInfo.UsedLabelType = this.labelUsedType;
            }
            // The new ID goes into the shared IdRef, so the caller and Undo both see the added
            // variable.
            this.IdRef.VarID = ProjectControl.Instance.ProjectPortVarControl.AddDataVar(WantAddDatvarInfo);
            ProjectControl.Instance.ProjectPortVarControl.RefreshLabelRefMessage();
            if (GlobalAction.Ins.ExpandVarInfoEvent != null)
                GlobalAction.Ins.ExpandVarInfoEvent();

        }

        public override void Undo()
        {
            ProjectControl.Instance.ProjectPortVarControl.RemoveDataVar(this.IdRef.VarID);
            // After removal the ref holds NullID, the same empty state it had before Excute.
            this.IdRef.VarID = DataVarId.NullID;
            ProjectControl.Instance.ProjectPortVarControl.RefreshLabelRefMessage();
            if (GlobalAction.Ins.ExpandVarInfoEvent != null)
                GlobalAction.Ins.ExpandVarInfoEvent();
        }
    }
    /// <summary>
    /// 控件添加了一个新的数据变量
    /// </summary>
    [Obsolete("子命令已经弃用", true)]
    public class AddNormalDatavarCmd : UndoRedoCmd
    {
        public DataVarInfo WantAddDatvarInfo;
        public DataVarInfo OffsetDatvarinfo;
        public DataVarIdRef idRef;
        /// <summary>
        /// Set only by the three-argument constructor. It decides whether an offset variable is
        /// added before, and removed together with, the main one.
        /// </summary>
        private bool HasOffSet = false;
        public AddNormalDatavarCmd(DataVarIdRef dataVarIdRef, DataVarInfo dataVarInfo)
        {
            this.idRef = dataVarIdRef;
            this.WantAddDatvarInfo = dataVarInfo;
        }
        public AddNormalDatavarCmd(DataVarIdRef dataVarIdRef, DataVarInfo dataVarInfo, DataVarInfo offsetDatavarinfo)
        {
            HasOffSet = true;
            this.WantAddDatvarInfo = dataVarInfo;
            this.OffsetDatvarinfo = offsetDatavarinfo;
            this.idRef = dataVarIdRef;
        }
        public override void Excute()
        {
            // The offset variable is added first so its ID is in WantAddDatvarInfo.OffsetVarID
            // before the main variable is stored. If CtrlName is empty, the exception is thrown
            // after that offset variable has been added.
            if (HasOffSet)
                WantAddDatvarInfo.OffsetVarID = ProjectControl.Instance.ProjectPortVarControl.AddDataVar(OffsetDatvarinfo);
            //控件名不能为空
            if (string.IsNullOrEmpty(WantAddDatvarInfo.CtrlName))
                throw new Exception(LanguageHelper.Ins.GetValueFromText("CtrlName为空"));
            idRef.VarID = ProjectControl.Instance.ProjectPortVarControl.AddDataVar(WantAddDatvarInfo);

            if (GlobalAction.Ins.ExpandVarInfoEvent != null)
                GlobalAction.Ins.ExpandVarInfoEvent();
        }

        public override void Undo()
        {
            // Undo removes the offset variable first, then the main one, and resets both IDs to
            // NullID.
            if (HasOffSet)
            {
                ProjectControl.Instance.ProjectPortVarControl.RemoveDataVar(WantAddDatvarInfo.OffsetVarID);
                WantAddDatvarInfo.OffsetVarID = DataVarId.NullID;
            }
            ProjectControl.Instance.ProjectPortVarControl.RemoveDataVar(this.idRef.VarID);
            this.idRef.VarID = DataVarId.NullID;

            if (GlobalAction.Ins.ExpandVarInfoEvent != null)
                GlobalAction.Ins.ExpandVarInfoEvent();
        }
    }
    [Obsolete("子命令已经弃用", true)]
    public class LabelDatavarChangeLabelDatavarCmd : UndoRedoCmd
    {
        public DataVarInfo NewDatavarInfo;
        public DataVarInfo OldDatavarInfo;
        public DataVarIdRef idRef;
        public LabelUsedType OldlabelUsedType;
        public string OldUsedlabelName;
        public LabelUsedType NewlabelUsedType;
        public string NewlabelName;
        public LabelDatavarChangeLabelDatavarCmd(DataVarIdRef dataVarIdRef, DataVarInfo dataVarInfo,LabelUsedType newlabeltype,string newlabelname)
        {
            this.idRef = dataVarIdRef;
            // The old info is read here in the constructor, so Undo restores the state as it was
            // at construction, not as it was when Excute ran.
            this.OldDatavarInfo = ProjectControl.Instance.ProjectPortVarControl.GetDataVarInfoByID(this.idRef);
            this.NewDatavarInfo = dataVarInfo;
            this.OldlabelUsedType = this.OldDatavarInfo.UsedLabelType;
            this.OldUsedlabelName = this.OldDatavarInfo.UsedLabelName;
            this.NewlabelUsedType = newlabeltype;
            this.NewlabelName = newlabelname;
        }

        public override void Excute()
        {
            // The label fields are written onto the NewDatavarInfo object itself, so the caller's
            // instance is changed too.
            this.NewDatavarInfo.UsedLabelType = this.NewlabelUsedType;
            this.NewDatavarInfo.UsedLabelName = this.NewlabelName;
            // The ID returned by UpdateDataVar replaces the one in the ref, both here and in Undo.
            this.idRef.VarID = ProjectControl.Instance.ProjectPortVarControl.UpdateDataVar(this.idRef.VarID, NewDatavarInfo);
            ProjectControl.Instance.ProjectPortVarControl.RefreshLabelRefMessage();
            if (GlobalAction.Ins.ExpandVarInfoEvent != null)
                GlobalAction.Ins.ExpandVarInfoEvent();

        }

        public override void Undo()
        {
            // Restores the info captured at construction under whatever ID the ref currently
            // holds.
            this.idRef.VarID = ProjectControl.Instance.ProjectPortVarControl.UpdateDataVar(this.idRef.VarID, OldDatavarInfo);
            ProjectControl.Instance.ProjectPortVarControl.RefreshLabelRefMessage();
            if (GlobalAction.Ins.ExpandVarInfoEvent != null)
                GlobalAction.Ins.ExpandVarInfoEvent();
        }
    }
}
