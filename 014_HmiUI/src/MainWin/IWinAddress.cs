using System.Collections.Generic;
using Hmi.OBVITEC.Core.Shape;
using Hmi.Project.Var;

namespace Hmi.UI.MainWin
{
    /// <summary>
    /// The address preview window ("地址预览"): the variables used by the project's controls and
    /// settings, kept up to date when a control or a setting changes its variables.
    /// </summary>
    public interface IWinAddress
    {
        /// <summary>Renews the entries of these controls.</summary>
        void UpdateDataVars(List<BaseShape> shapes);

        /// <summary>Renews the entries of a setting that is no control (alarms, recipes...), named ctrlName, on page winNo.</summary>
        void UpdateVarIdRefs(List<DataVarIdRef> varIdRefs, string ctrlName, int winNo);
    }
}
