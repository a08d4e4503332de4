/*
 * Contract for objects that report every DataVarIdRef they reference.
 */
using Hmi.Project.Modules;
using Hmi.Project.Var;
using System.Collections.Generic;

namespace Hmi.Project.ControlInterface
{
    public interface IGetAllDatavarIdRefs
    {
        List<DataVarIdRef> GetAllDatavarIdRefs();
    }
}
