using Hmi.Project.Units.Comm;

namespace Hmi.UI
{
    /// <summary>
    /// Hands a control's edited properties back from its setting dialog (HMIBaseForm) to the
    /// control (BaseSelectedControl.DoUpdateProperty).
    /// </summary>
    public delegate void UpdatePropertyDel(BaseDisplayUnit baseProperty, int flag = 0);
}
