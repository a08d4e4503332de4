using Hmi.Project.Units;
using Hmi.Project.Units.Data;
using Hmi.UI.Forms;
using Hmi.UI.Model;
using System.Windows.Forms;
using System.ComponentModel;
using Hmi.BaseTool.Log;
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
