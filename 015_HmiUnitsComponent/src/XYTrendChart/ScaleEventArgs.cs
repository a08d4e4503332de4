/*
 * Event data holding two integer values, set by the constructor and publicly settable afterwards.
 */
namespace Hmi.Units.Component.XYTrendChart {
    public class ScaleEventArgs : System.EventArgs {
        public int Act { get; set; }

        public int Bct { get; set; }

        public ScaleEventArgs(int act, int bct) {
            this.Act = act;
            this.Bct = bct;
        }
    }
}
