using Hmi.UI.Forms;

namespace Hmi.Units.Component.TrendChart
{
    public partial class TrendChartFrm : HMIBaseForm
    {
    }
}
