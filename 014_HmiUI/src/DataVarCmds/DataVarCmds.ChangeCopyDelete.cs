/*
 * Undoable commands that edit the project's data variables through
 * ProjectControl.Instance.ProjectPortVarControl. They cover turning a label-bound variable into a
 * plain one and back, replacing one plain variable with another, copying a set of variables, and
 * deleting variables. Each constructor records what Undo will need from the current project state,
 * so a command must be built before its change is applied, and Undo assumes Excute has already
 * run. The add, update and fill calls return an id that is written back into the shared
 * DataVarIdRef.VarID or into a DataVarInfo.OffsetVarID, so every holder of that ref sees the new
 * binding. Offset variables are separate entries linked through OffsetVarID and are always handled
 * before the main variable, and every Excute and Undo ends by raising
 * GlobalAction.Ins.ExpandVarInfoEvent when it has subscribers.
 */
using Hmi.Project.Control;
using Hmi.Project.Units;
using Hmi.Project.Var;
using Hmi.OBVITEC.Core.Tool;
using Hmi.OBVITEC.Core.UndoRedo;
using Hmi.OBVITEC.Tool;
using System;
using System.Collections.Generic;

namespace Hmi.UI.DataVarCmds
{
    [Obsolete("子命令已经弃用",true)]
    public class LabelDatavarChangeNormalDatavarCmd : UndoRedoCmd
    {
        public DataVarInfo NewDatavarInfo;
        public DataVarInfo OldDatavarInfo;
        public DataVarIdRef idRef;
        public LabelUsedType OldlabelUsedType;
        public string OldUsedlabelName;
        public DataVarInfo NewOffsetDatvarinfo;
        /// <summary>
        /// Set only by the three-argument constructor; it makes Excute add NewOffsetDatvarinfo as a
        /// new variable and makes Undo remove that variable again.
        /// </summary>
        private bool HasOffSet = false;
      
        public LabelDatavarChangeNormalDatavarCmd(DataVarIdRef dataVarIdRef, DataVarInfo dataVarInfo)
        {
            this.idRef = dataVarIdRef;
            this.NewDatavarInfo = dataVarInfo;
            // The stored variable is looked up now, before any change, so Undo can write this
            // object back over the updated entry.
            this.OldDatavarInfo = ProjectControl.Instance.ProjectPortVarControl.GetDataVarInfoByID(idRef);
            this.OldlabelUsedType = this.OldDatavarInfo.UsedLabelType;
            this.OldUsedlabelName = this.OldDatavarInfo.UsedLabelName;
        }

        public LabelDatavarChangeNormalDatavarCmd(DataVarIdRef dataVarIdRef, DataVarInfo dataVarInfo, DataVarInfo offsetDatavrinfo)
        {
            this.idRef = dataVarIdRef;
            this.NewDatavarInfo = dataVarInfo;
            this.OldDatavarInfo = ProjectControl.Instance.ProjectPortVarControl.GetDataVarInfoByID(idRef);
            this.OldlabelUsedType = this.OldDatavarInfo.UsedLabelType;
            this.OldUsedlabelName = this.OldDatavarInfo.UsedLabelName;
            this.NewOffsetDatvarinfo = offsetDatavrinfo;
            HasOffSet = true;
        }
        public override void Excute()
        {
            if (HasOffSet)
            {
                // The offset is added first so its returned id is already on NewDatavarInfo when
                // the main variable is written; reversing the order would store the main variable
                // without its offset link.
                NewDatavarInfo.OffsetVarID = ProjectControl.Instance.ProjectPortVarControl.AddDataVar(NewOffsetDatvarinfo);
            }
            // The id returned by UpdateDataVar is written back into the shared ref, so later
            // lookups and Undo address the entry as it now stands.
            idRef.VarID = ProjectControl.Instance.ProjectPortVarControl.UpdateDataVar(idRef.VarID, NewDatavarInfo);
            ProjectControl.Instance.ProjectPortVarControl.RefreshLabelRefMessage();
            if (GlobalAction.Ins.ExpandVarInfoEvent != null)
                GlobalAction.Ins.ExpandVarInfoEvent();
        }

        public override void Undo()
        {
            if(HasOffSet )
            {
                // Removes the offset that Excute added, using the id Excute recorded on
                // NewDatavarInfo, before the old info is written back.
                ProjectControl.Instance.ProjectPortVarControl.RemoveDataVar(NewDatavarInfo.OffsetVarID);
            }
            idRef.VarID = ProjectControl.Instance.ProjectPortVarControl.UpdateDataVar(idRef.VarID, OldDatavarInfo);
            ProjectControl.Instance.ProjectPortVarControl.RefreshLabelRefMessage();
            if (GlobalAction.Ins.ExpandVarInfoEvent != null)
                GlobalAction.Ins.ExpandVarInfoEvent();
        }
    }
    [Obsolete("子命令已经弃用", true)]
    public class NormalDatavarChangeLabelDatavarCmd : UndoRedoCmd
    {
        public DataVarInfo NewDatavarInfo;
        public DataVarInfo OldDatavarInfo;
        public DataVarInfo OldOffsetDatavarInfo;
        public DataVarIdRef idRef;
        public LabelUsedType labelUsedType;
        public string UsedlabelName;
        public bool OldDatavarHasOffset = false;

        public NormalDatavarChangeLabelDatavarCmd(DataVarIdRef dataVarIdRef, DataVarInfo dataVarInfo, LabelUsedType labelType, string labelname)
        {
            this.NewDatavarInfo = dataVarInfo;
            this.idRef = dataVarIdRef;
            this.OldDatavarInfo = ProjectControl.Instance.ProjectPortVarControl.GetDataVarInfoByID(idRef);
            // Excute deletes any existing offset before making this a label variable, so the
            // offset's info is saved here for Undo to re-create.
            if (!this.OldDatavarInfo.OffsetVarID.IsNull)
            {
                OldOffsetDatavarInfo = this.OldDatavarInfo.OffsetDataVar;
                OldDatavarHasOffset = true;
            }
            this.labelUsedType = labelType;
            this.UsedlabelName = labelname;
        }

        public override void Excute()
        {
            if(OldDatavarHasOffset)
            {
                ProjectControl.Instance.ProjectPortVarControl.RemoveDataVar(OldDatavarInfo.OffsetVarID);
            }
            // The label name and type from the constructor are stamped onto the new info just
            // before it is written, which overwrites whatever the caller set on it.
            this.NewDatavarInfo.UsedLabelName = this.UsedlabelName;
            this.NewDatavarInfo.UsedLabelType = labelUsedType;
            this.idRef.VarID = ProjectControl.Instance.ProjectPortVarControl.UpdateDataVar(idRef.VarID, NewDatavarInfo);
            ProjectControl.Instance.ProjectPortVarControl.RefreshLabelRefMessage();
            if (GlobalAction.Ins.ExpandVarInfoEvent != null)
                GlobalAction.Ins.ExpandVarInfoEvent();
        }

        public override void Undo()
        {
            if(OldDatavarHasOffset)
            {
                // The saved offset is added again, and its new id is placed on the old info before
                // that info is restored, so the restored variable links to the re-created offset.
                this.OldDatavarInfo.OffsetVarID = ProjectControl.Instance.ProjectPortVarControl.AddDataVar(OldOffsetDatavarInfo);
            }
            this.idRef.VarID = ProjectControl.Instance.ProjectPortVarControl.UpdateDataVar(idRef.VarID, OldDatavarInfo);
            ProjectControl.Instance.ProjectPortVarControl.RefreshLabelRefMessage();
            if (GlobalAction.Ins.ExpandVarInfoEvent != null)
                GlobalAction.Ins.ExpandVarInfoEvent();
        }
    }
    [Obsolete("子命令已经弃用", true)]
    public class NormalDatavarChangeNormalDatavarCmd : UndoRedoCmd
    {
        public DataVarInfo NewDatavarInfo;
        public DataVarInfo OldDatavarInfo;
        public DataVarInfo OldOffsetDatavarInfo;
        public DataVarInfo NewOffsetDatvarinfo;
        public DataVarIdRef idRef;
        public bool OldDatavarHasOffset = false;
        private bool HasOffSet = false;

        public NormalDatavarChangeNormalDatavarCmd(DataVarIdRef dataVarIdRef, DataVarInfo dataVarInfo)
        {
            this.NewDatavarInfo = dataVarInfo;
            this.idRef = dataVarIdRef;
            this.OldDatavarInfo = ProjectControl.Instance.ProjectPortVarControl.GetDataVarInfoByID(idRef);
            if (this.OldDatavarInfo != null && !this.OldDatavarInfo.OffsetVarID.IsNull)
            {
                OldOffsetDatavarInfo = this.OldDatavarInfo.OffsetDataVar;
                OldDatavarHasOffset = true;
            }
        }

        public NormalDatavarChangeNormalDatavarCmd(DataVarIdRef dataVarIdRef, DataVarInfo dataVarInfo, DataVarInfo offsetDatavarinfo)
        {
            this.NewDatavarInfo = dataVarInfo;
            this.idRef = dataVarIdRef;
            HasOffSet = true;
            this.NewOffsetDatvarinfo = offsetDatavarinfo;
            OldDatavarInfo = ProjectControl.Instance.ProjectPortVarControl.GetDataVarInfoByID(idRef);
            // When the caller passes the very object that is currently stored, old and new would
            // be the same instance; the deep clone keeps an unchanged snapshot for Undo, because
            // Excute assigns NewDatavarInfo.OffsetVarID.
            if (NewDatavarInfo == OldDatavarInfo)
            {
                OldDatavarInfo = ObjectClone.DeepClone(OldDatavarInfo);
            }
            if (!this.OldDatavarInfo.OffsetVarID.IsNull)
            {
                OldOffsetDatavarInfo = this.OldDatavarInfo.OffsetDataVar;
                OldDatavarHasOffset = true;
            }
        }
        public override void Excute()
        {
            if (HasOffSet)
            {
                // With a new offset, the slot at the old offset id is updated in place rather than
                // a variable being added. The returned id becomes the new info's offset link
                // before the main variable is written.
                NewDatavarInfo.OffsetVarID = ProjectControl.Instance.ProjectPortVarControl.UpdateDataVar(OldDatavarInfo.OffsetVarID, NewOffsetDatvarinfo);
                idRef.VarID = ProjectControl.Instance.ProjectPortVarControl.UpdateDataVar(idRef.VarID, NewDatavarInfo);
            }
            else
            {
                // Without a new offset, any old offset is removed outright; Undo re-adds it from
                // OldOffsetDatavarInfo.
                if (OldDatavarHasOffset)
                {
                    ProjectControl.Instance.ProjectPortVarControl.RemoveDataVar(OldDatavarInfo.OffsetVarID);
                }
                // The VID is read before the update so the log line shows the change as old ->
                // new.
                var vid = idRef.VarID.VID;
                idRef.VarID = ProjectControl.Instance.ProjectPortVarControl.UpdateDataVar(idRef.VarID, NewDatavarInfo);
                //记录日志
                Hmi.BaseTool.HMIService.Logging.Info(string.Format("修改datavarInfo:ctrlname{0},Vid:{1}->{2}",NewDatavarInfo.CtrlName,vid,idRef.VarID.VID));
            }
            if (GlobalAction.Ins.ExpandVarInfoEvent != null)
                GlobalAction.Ins.ExpandVarInfoEvent();
        }
        public override void Undo()
        {
            if (HasOffSet)
            {
                // Undo of the offset case. If the old variable had an offset, it is written back
                // into the slot the new offset now occupies; otherwise the offset that Excute
                // created is removed.
                if (OldDatavarHasOffset)
                {
                    OldDatavarInfo.OffsetVarID = ProjectControl.Instance.ProjectPortVarControl.UpdateDataVar(NewDatavarInfo.OffsetVarID, OldOffsetDatavarInfo);
                }
                else
                {
                    ProjectControl.Instance.ProjectPortVarControl.RemoveDataVar(NewDatavarInfo.OffsetVarID);
                }
                idRef.VarID = ProjectControl.Instance.ProjectPortVarControl.UpdateDataVar(idRef.VarID, OldDatavarInfo);
            }
            else
            {
                if (OldDatavarHasOffset)
                {
                    // Excute removed the old offset in this branch, so it is added again and its
                    // id is relinked before the main variable is restored.
                    OldDatavarInfo.OffsetVarID = ProjectControl.Instance.ProjectPortVarControl.AddDataVar(OldOffsetDatavarInfo);
                }
                idRef.VarID = ProjectControl.Instance.ProjectPortVarControl.UpdateDataVar(idRef.VarID, OldDatavarInfo);
            }
            if (GlobalAction.Ins.ExpandVarInfoEvent != null)
                GlobalAction.Ins.ExpandVarInfoEvent();
        }
    }
    [Serializable]
    [Obsolete("子命令已经弃用", true)]
    public class CopyDatavarCmd : UndoRedoCmd
    {
        /// <summary>
        /// A snapshot of the source refs is taken at construction, so Excute copies from the state
        /// they had when the command was built.
        /// </summary>
        List<DataVarIdRef> oldvarsCopy;
        List<DataVarIdRef> newdatavarIdRef;
        string ctrlName;
        int winNumber;
        int OffsetNumber;
        int segmentNumber;
        public CopyDatavarCmd(string ctrlname, int winno, List<DataVarIdRef> newvars, List<DataVarIdRef> vars, int offsetNumber = 0, int segmennumber = 0)
        {
            oldvarsCopy = Hmi.BaseTool.SerializableHelper.DeepCopyByBinary(vars);
            ctrlName = ctrlname;
            winNumber = winno;
            // Kept by reference. Undo removes whatever ids these refs hold after Excute, so they
            // must be the same objects that CopyDataVar receives.
            newdatavarIdRef = newvars;
            OffsetNumber = offsetNumber;
            segmentNumber = segmennumber;
        }

        public override void Excute()
        {

            ProjectControl.Instance.ProjectPortVarControl.CopyDataVar(ctrlName, winNumber, newdatavarIdRef, oldvarsCopy, OffsetNumber, segmentNumber);

            if (GlobalAction.Ins.ExpandVarInfoEvent != null)
                GlobalAction.Ins.ExpandVarInfoEvent();
        }

        public override void Undo()
        {
            foreach (var item in newdatavarIdRef)
            {
                // Empty refs hold no variable and so have nothing to remove.
                if (item.IsEmpty)
                    continue;
                 ProjectControl.Instance.ProjectPortVarControl.RemoveDataVar(item.VarID);
                Hmi.BaseTool.HMIService.Logging.Info(string.Format("撤销拷贝datavar:vid{0}", item.VarID.VID));
            }
            if (GlobalAction.Ins.ExpandVarInfoEvent != null)
                GlobalAction.Ins.ExpandVarInfoEvent();
        }
    }

    [Serializable]
    [Obsolete("子命令已经弃用", true)]
    public class DeleteDatavarCmd : UndoRedoCmd
    {
        /// <summary>
        /// Maps each deleted ref to its saved info and original VID. offsetDatavrDic is keyed by
        /// the owning main DataVarInfo, so Undo can find a saved offset from each restored
        /// variable's info.
        /// </summary>
        private Dictionary<DataVarIdRef, DeleteInfoHelpStruct> idrefAndInfoDic;
        private Dictionary<DataVarInfo, DeleteInfoHelpStruct> offsetDatavrDic;//待删除变量，偏移地址对象哈希映射表
        public DeleteDatavarCmd(ResGroupInfo resGroup)
        {
            idrefAndInfoDic =new Dictionary<DataVarIdRef, DeleteInfoHelpStruct>();
            offsetDatavrDic =new Dictionary<DataVarInfo, DeleteInfoHelpStruct>();
            foreach (var item in resGroup.Vars)
            {
                if (item.IsEmpty)
                    continue;
                // Empty refs and ids with no stored variable are skipped, so they are neither
                // deleted nor restored.
                var datavarInfo = ProjectControl.Instance.ProjectPortVarControl.GetDataVarInfoByID(item);
                if (datavarInfo == null) continue;
                // Dictionary.Add throws ArgumentException if the same ref appears twice in
                // resGroup.Vars.
                this.idrefAndInfoDic.Add(item, new DeleteInfoHelpStruct(datavarInfo, item.VarID.VID)); //保存寄存器信息和ID
                if (!datavarInfo.OffsetVarID.IsNull)  
                {
                    var offsetInfo = datavarInfo.OffsetDataVar;
                    if (offsetInfo != null)
                    {
                        // The offset is saved only when the info can still be resolved; a dangling
                        // OffsetVarID is neither removed by Excute nor restored by Undo.
                        this.offsetDatavrDic.Add(datavarInfo, new DeleteInfoHelpStruct(offsetInfo, datavarInfo.OffsetVarID.VID));//保存偏移寄存器信息和ID。
                    }
                }
            }
        }

        public DeleteDatavarCmd(params DataVarIdRef[] idRefs)
        {
            idrefAndInfoDic = new Dictionary<DataVarIdRef, DeleteInfoHelpStruct>();
            offsetDatavrDic =new Dictionary<DataVarInfo, DeleteInfoHelpStruct>();
            foreach (var item in idRefs)
            {
                if (item.IsEmpty)
                    continue;
                var datavarInfo = ProjectControl.Instance.ProjectPortVarControl.GetDataVarInfoByID(item);
                if (datavarInfo == null)
                    continue;
                idrefAndInfoDic.Add(item, new DeleteInfoHelpStruct(datavarInfo,item.VarID.VID)); //保存寄存器信息和ID
                if (!datavarInfo.OffsetVarID.IsNull)
                {
                    var offsetInfo = datavarInfo.OffsetDataVar;
                    if (offsetInfo != null)
                    {
                        offsetDatavrDic.Add(datavarInfo, new DeleteInfoHelpStruct(offsetInfo, datavarInfo.OffsetVarID.VID));//保存偏移寄存器信息和ID。
                    }
                }
            }
        }

        public override void Excute()
        {
            // Offsets are removed first, and OffsetVarID is cleared on the saved main info, so the
            // info kept for Undo no longer points at a removed entry.
            foreach(var item in this.offsetDatavrDic)
            {
                ProjectControl.Instance.ProjectPortVarControl.RemoveDataVar(item.Key.OffsetVarID);
                item.Key.OffsetVarID = DataVarId.NullID;
            }
            foreach(var item in this.idrefAndInfoDic)
            {
                Hmi.BaseTool.HMIService.Logging.Info(string.Format("删除寄存器:vid:{0}", item.Key.VarID.VID));
               ProjectControl.Instance.ProjectPortVarControl.RemoveDataVar(item.Key.VarID);
                // The shared ref is set to NullID, so any control holding it reads as unbound
                // until Undo fills it again.
                item.Key.VarID = DataVarId.NullID;
            }
            ProjectControl.Instance.ProjectPortVarControl.RefreshLabelRefMessage();
            if (GlobalAction.Ins.ExpandVarInfoEvent != null)
                GlobalAction.Ins.ExpandVarInfoEvent();
        }

        public override void Undo()
        {
            foreach(var item in this.idrefAndInfoDic )
            {
                // The offset is restored before its owner: FillDataVarInfoByVid puts the saved
                // info back under its original VID, and the returned id relinks the main info
                // before the main variable is filled.
                if (this.offsetDatavrDic.ContainsKey(item.Value.DataVarInfo))
                {
                    if (this.offsetDatavrDic.ContainsKey(item.Value.DataVarInfo))
                    {
                        var saveDatavarinfo = this.offsetDatavrDic[item.Value.DataVarInfo].DataVarInfo;
                        var saveVid = this.offsetDatavrDic[item.Value.DataVarInfo].Vid;
                        item.Value.DataVarInfo.OffsetVarID =ProjectControl.Instance.ProjectPortVarControl.FillDataVarInfoByVid(saveDatavarinfo,saveVid);
                    }
                }
                // The main variable goes back under its saved VID. The returned id is written into
                // the shared ref, which Excute had set to NullID.
                item.Key.VarID =ProjectControl.Instance.ProjectPortVarControl.FillDataVarInfoByVid(item.Value.DataVarInfo, item.Value.Vid);

                Hmi.BaseTool.HMIService.Logging.Info(string.Format("撤销删除寄存器:vid:{0}", item.Key.VarID.VID));
            }
            ProjectControl.Instance.ProjectPortVarControl.RefreshLabelRefMessage();
            if (GlobalAction.Ins.ExpandVarInfoEvent != null)
                GlobalAction.Ins.ExpandVarInfoEvent();
        }
    }
}
