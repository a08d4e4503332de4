using System.Configuration;

namespace Hmi.BaseTool
{
    /// <summary>
    /// Reads values from the appSettings of the program's configuration file.
    /// </summary>
    public class Look4HistoryHelper
    {
        public static Look4HistoryHelper Ins { get; } = new Look4HistoryHelper();

        /// <summary>
        /// The setting's value, or an empty string when the file does not hold the key.
        /// </summary>
        public string GetValueFromConfigFile(string key)
        {
            return ConfigurationManager.AppSettings[key] ?? string.Empty;
        }
    }
}
