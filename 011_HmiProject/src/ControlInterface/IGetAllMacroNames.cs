/*
 * Contract for objects that list the macro names they use.
 */
using Hmi.Project.Var;
using System.Collections.Generic;

namespace Hmi.Project.ControlInterface
{
    public interface IGetAllMacroNames
    {
        List<string> GetAllUsedMacroNames();
    }


}
