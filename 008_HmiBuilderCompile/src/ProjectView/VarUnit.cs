using System;
using System.Collections.Generic;
using Hmi.Project;
using Hmi.Project.Modules;
using Hmi.Project.Var;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// The project's variables as the compiler reads them.
    /// </summary>
    public class VarUnit
    {
        public VarRuntimeBase GetVarRuntimeBase(int id) => null;
        public VarInfoView GetVarInfo(DataVarIdRef idRef) => new VarInfoView(idRef?.VarInfo);
        public void InitRuntimeBaseFromIR(DataVarIdRef idRef, object property) { }
    }
}
