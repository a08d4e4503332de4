/*
 * Keeps a function's numeric code and name in step with the Funcs enum, and offers empty virtual
 * hooks for the title and for variable references, which subclasses override. The protected Update
 * helpers bind a variable reference to a control through PartHelper under the current Obvitec id.
 * They then mark the bound variable as not allowed to compile.
 */
using Hmi.Project.Var;
using Hmi.UI;
using Newtonsoft.Json;
using System;
using System.Xml.Serialization;

namespace Hmi.Units.Component.FunctionKey
{
    /// <summary>
    /// 基础函数
    /// </summary>
    [Serializable]
    public class BaseFuncRes
    {
        public BaseFuncRes()
        { }

        /// <summary>
        /// If func is not a Funcs value, name stays empty while func keeps the given number.
        /// </summary>
        public BaseFuncRes(int func)
        {
            this.func = func;

            if (Enum.IsDefined(typeof(Funcs), func))
                name = Enum.GetName(typeof(Funcs), func);
        }

        /// <summary>
        /// A name that is not a Funcs member leaves func at -1, but the name is still stored.
        /// </summary>
        public BaseFuncRes(string name)
        {
            if (Enum.IsDefined(typeof(Funcs), name))
                func = (int)Enum.Parse(typeof(Funcs), name);

            this.name = name;
        }

        #region 成员 -- 变量
        protected string title = string.Empty;
        protected int func = -1;
        protected string name = string.Empty;

        /// <summary>
        /// What the function key's sub-dialogs (FunctionKeySubForms) store: the function list and the listener path.
        /// </summary>
        public string FunctionList;
        public string listenerPath;
        #endregion

        #region 属性
        /// <summary>
        /// Not serialized to JSON; subclasses rebuild it in SetTitle.
        /// </summary>
        [JsonIgnore]
        public string Title { get { return title; } }

        public int Func { get => func; set => func = value; }
        public string Name { get => name; set => name = value; }
        #endregion

        #region 公共函数
        public virtual void SetTitle() { }

        public virtual void InitVarInfos() { }

        public virtual void UpdateVarIdRef(string ctrlName) { }

        public virtual void RemoveVarIdRef() { }
        #endregion

        #region 内部函数
        protected void Update(DataVarIdRef varIdRef, DataVarInfo varInfo, string ctrlName)
        {
            PartHelper.UpdateVarIdRef(varIdRef, varInfo, ctrlName, HMIApp.Ins.CurObvitec.ObvitecId);

            // VarInfo can be null after the update, so it is checked before IsAllowCompile is
            // cleared.
            if (varIdRef.VarInfo != null)
                varIdRef.VarInfo.IsAllowCompile = false;
        }

        /// <summary>
        /// Same as the overload above, but binds the variable info that the reference already
        /// holds.
        /// </summary>
        protected void Update(DataVarIdRef varIdRef, string ctrlName)
        {
            PartHelper.UpdateVarIdRef(varIdRef, varIdRef.VarInfo, ctrlName, HMIApp.Ins.CurObvitec.ObvitecId);

            if (varIdRef.VarInfo != null)
                varIdRef.VarInfo.IsAllowCompile = false;
        }
        #endregion
    }
}
