/*
 * Configures a CSV export: where the file goes, how it is named, the source data reference with
 * its length, the content list, and the status, result and progress variables. InitVarInfos gives
 * placeholder word variables to the empty references that the chosen file-location and naming
 * modes need. UpdateVarIdRef registers the references with the control, and RemoveVarIdRef clears
 * each one. SetTitle shows the source variable's name.
 */
using System;
using System.Collections.Generic;
using Hmi.BaseTool;
using Hmi.Project.Var;
using Hmi.Units.Component.FunctionKey;

namespace Hmi.Units.Component.FunctionDomain
{
    /// <summary>
    /// 导出CSV
    /// </summary>
    [Serializable]
    public class ExportCSVFunc: BaseFuncRes
    {
        FilePos fileAddr = new FilePos();

        /// <summary>
        /// 文件地址
        /// </summary>
        public FilePos FileAddr
        {
            get { return fileAddr; }
            set { fileAddr = value; }
        }

        FileName nameType = new FileName();
        /// <summary>
        /// 文件名方式
        /// </summary>
        public FileName NameType
        {
            get { return nameType; }
            set { nameType = value; }
        }

        DataVarIdRef orgVarIdRef = new DataVarIdRef();
        /// <summary>
        /// 数据地址：实际保存的数据
        /// </summary>
        public DataVarIdRef OrgVarIdRef
        {
            get { return orgVarIdRef; }
            set { orgVarIdRef = value; }
        }

        /// <summary>
        /// Literal data length, 100 by default. SizeVarIdRef is the separate variable form, and it
        /// is registered and cleared along with the other references.
        /// </summary>
        int dataSize = 100;
        /// <summary>
        /// 数据长度：实际保存的数据长度
        /// </summary>
        public int DataSize
        {
            get { return dataSize; }
            set { dataSize = value; }
        }

        DataVarIdRef sizeVarIdRef = new DataVarIdRef();
        /// <summary>
        /// 长度地址：实际保存的数据长度
        /// </summary>
        public DataVarIdRef SizeVarIdRef
        {
            get { return sizeVarIdRef; }
            set { sizeVarIdRef = value; }
        }

        /// <summary>
        /// The content list is not touched by InitVarInfos, UpdateVarIdRef or RemoveVarIdRef.
        /// </summary>
        List<DataContent> dataContents = new List<DataContent>();

        /// <summary>
        /// 数据内容
        /// </summary>
        public List<DataContent> DataContents
        {
            get { return dataContents; }
            set { dataContents = value; }
        }

        DataVarIdRef statusVarIdRef = new DataVarIdRef();

        /// <summary>
        /// 状态地址
        /// </summary>
        public DataVarIdRef StatusVarIdRef
        {
            get { return statusVarIdRef; }
            set { statusVarIdRef = value; }
        }

        DataVarIdRef resultVarIdRef = new DataVarIdRef();

        /// <summary>
        /// 结果地址
        /// </summary>
        public DataVarIdRef ResultVarIdRef
        {
            get { return resultVarIdRef; }
            set { resultVarIdRef = value; }
        }

        DataVarIdRef progressVarIdRef = new DataVarIdRef();

        /// <summary>
        /// 进度指示地址
        /// </summary>
        public DataVarIdRef ProgressVarIdRef
        {
            get { return progressVarIdRef; }
            set { progressVarIdRef = value; }
        }

        public ExportCSVFunc(int func)
            : base(func)
        {
        }

        public override void SetTitle()
        {
            base.SetTitle();
            // The title is the caption plus the source variable's name, so it follows
            // orgVarIdRef's current VarInfo.
            title = LanguageHelper.Ins.GetValueFromText("导出CSV From") + PartHelper.GetVarInfoName(this.orgVarIdRef.VarInfo);
        }

        public override void InitVarInfos()
        {
            base.InitVarInfos();
            // A placeholder is given only to a reference that the chosen mode uses and that is
            // still empty: Pos 3 uses PosVar and Style 2 uses NameVar.
            if (fileAddr.Pos == 3 && fileAddr.PosVar.IsEmpty)
            {
                fileAddr.PosVar.VarInfo = DataVarInfo.WordVar();
            }
            if (nameType.Style == 2 && nameType.NameVar.IsEmpty)
            {
                nameType.NameVar.VarInfo = DataVarInfo.WordVar();
            }
            if (orgVarIdRef.IsEmpty)
            {
                orgVarIdRef.VarInfo = DataVarInfo.WordVar();
            }

            // This line runs for a non-empty reference too, so such a reference must already yield
            // a VarInfo.
            orgVarIdRef.VarInfo.IsAllowCompile = false;
        }

        public override void UpdateVarIdRef(string ctrlName)
        {
            // The location and name variables are registered only in the modes that use them and
            // cleared otherwise, so switching mode leaves no stale reference. The other five
            // references are always registered.
            if (fileAddr.Pos == 3)
                Update(fileAddr.PosVar, ctrlName);
            else
                fileAddr.PosVar.Clear();

            if (nameType.Style == 2)
                Update(nameType.NameVar, ctrlName);
            else
                nameType.NameVar.Clear();

            Update(orgVarIdRef, ctrlName);
            Update(statusVarIdRef, ctrlName);
            Update(resultVarIdRef, ctrlName);
            Update(progressVarIdRef, ctrlName);
            Update(sizeVarIdRef, ctrlName);
        }

        public override void RemoveVarIdRef()
        {
            // Checks all seven references and skips the empty ones. Both mode-dependent references
            // are included whatever the current mode.
            base.RemoveVarIdRef();

            if ( !fileAddr.PosVar.IsEmpty)
                fileAddr.PosVar.Clear();

            if (!nameType.NameVar.IsEmpty)
                nameType.NameVar.Clear();

            if (!orgVarIdRef.IsEmpty)
                orgVarIdRef.Clear();

            if (!statusVarIdRef.IsEmpty)
                statusVarIdRef.Clear();

            if (!resultVarIdRef.IsEmpty)
                resultVarIdRef.Clear();

            if (!progressVarIdRef.IsEmpty)
                progressVarIdRef.Clear();

            if (!sizeVarIdRef.IsEmpty)
                sizeVarIdRef.Clear();
        }
    }
}
