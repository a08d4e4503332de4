using Hmi.Informationize.CommSes;
using Hmi.Project.Units;
using Hmi.Project.Units.Data;
using Hmi.UI.Comm;
using Hmi.UI.Forms;
using Hmi.UI.Model;
using Hmi.OBVITEC.CutMaterial;
using System.Windows.Forms;
using System.ComponentModel;
using Hmi.Informationize.CommSes.Exceptions;
using Hmi.BaseTool.Log;
using Hmi.Project.Units.Signal;
using Hmi.OBVITEC;

namespace Hmi.Units.Component.DataHandle
{
    public partial class DataSimpleConfigFrm : HMIBaseForm
    {
        #region 按钮功能与变量

        //是否连续
        private CheckBox chkContinueAddr;

        #endregion
    }
}
