using System;

namespace HMI.Core.Plugins
{
    /// <summary>
    /// Listener informed of incubator language changed notifications.
    /// </summary>
    [Serializable]
    public class LanguageChangedListener : MarshalByRefObject, ILanguageChangedListener
    {
        /// <summary>
        /// Event for the incubator environment to notify when the language has changed.
        /// </summary>
        public event EventHandler<EventArgs> LanguageChanged;

        /// <summary>
        /// Can be used by incubator to sort the listeners in order of which should be informed first.
        /// </summary>
        public LanguageChangePriority Priority { get; set; }

        /// <summary>
        /// Priority tells the host which listeners to notify first.
        /// </summary>
        public LanguageChangedListener(LanguageChangePriority priority)
        {
            Priority = priority;
        }

        /// <summary>
        /// Default constructor.
        /// </summary>
        public LanguageChangedListener()
        {
            // The default constructor uses First, the same priority PluginBase passes explicitly.
            Priority = LanguageChangePriority.First;
        }

        /// <summary>
        /// When Incubator detects a language changed, this method will be called on the page.
        /// </summary>
        public void OnLanguageChanged()
        {
            if (LanguageChanged == null)
            {
                return;
            }
            // Copying the handler to a local first would close the gap where the last subscriber
            // detaches between the null check and the call.
            LanguageChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Intentionally does nothing to make the object non-expiring.
        /// </summary>
        /// <returns></returns>
        public override object InitializeLifetimeService()
        {
            // Returning null gives the remoting proxy an infinite lease, so the host can keep
            // calling this listener for the life of the process.
            return null;
        }
    }
}
