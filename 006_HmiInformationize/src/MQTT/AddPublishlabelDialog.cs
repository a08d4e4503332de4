using Hmi.Project.Var;

namespace Hmi.Informationize.MQTT
{
    /// <summary>
    /// The label dialog of the MQTT publish list (named by AddLabelDialog's notice): a label that it
    /// adds, edits or copies is one the panel publishes (SyncMQTT).
    /// </summary>
    public class AddPublishlabelDialog : AddLabelDialog
    {
        public AddPublishlabelDialog()
        {
        }

        public AddPublishlabelDialog(DataVarLabel dataVarlabel, bool iscopymode) : base(dataVarlabel, iscopymode)
        {
        }

        protected override void OnOk()
        {
            CurrentLabel.SyncMQTT = true;
            base.OnOk();
        }
    }
}
