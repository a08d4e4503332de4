namespace Hmi.Download.Unit
{
    /// <summary>
    /// Result of a request to the panel.
    /// </summary>
    public class RecUpDownLoad
    {
        /// <summary>
        /// True when the panel carried the request out.
        /// </summary>
        public bool evReault;

        /// <summary>
        /// The request as it was handled.
        /// </summary>
        public UpDownParameter Parameter;
    }
}
