/*
 * Configures log4net for this assembly's repository in the constructor, reading LogConfig and
 * AppRootDir from HMIEnv.Ins, then forwards each ILoggingService call to one logger at the
 * matching level.
 */
using System;
using System.IO;
using log4net;
using log4net.Appender;
using log4net.Config;
using log4net.Layout;

namespace Hmi.BaseTool
{
    /// <summary>
    /// Logging through log4net: configured from HMIEnv.LogConfig when that file exists, else to a
    /// rolling file Log/hmi.log beside the program.
    /// </summary>
    public class Log4NetLoggingService : ILoggingService
    {
        private readonly ILog log;

        public Log4NetLoggingService()
        {
            var repository = LogManager.GetRepository(typeof(Log4NetLoggingService).Assembly);
            var config = HMIEnv.Ins.LogConfig;
            // Only an existing file that mentions <log4net is used; a missing file or any other
            // file falls back to the built-in rolling log.
            if (File.Exists(config) && File.ReadAllText(config).Contains("<log4net"))
            {
                XmlConfigurator.Configure(repository, new FileInfo(config));
            }
            else
            {
                // Each line reads: date, thread, level padded to five characters, message.
                var layout = new PatternLayout("%date [%thread] %-5level %message%newline");
                layout.ActivateOptions();
                // Rolls over at 2 MB and keeps five older files.
                var appender = new RollingFileAppender
                {
                    File = Path.Combine(HMIEnv.Ins.AppRootDir, "Log", "hmi.log"),
                    AppendToFile = true,
                    MaxSizeRollBackups = 5,
                    MaximumFileSize = "2MB",
                    Layout = layout
                };
                // log4net applies these property values only on ActivateOptions, so the call must
                // follow them; the layout above needs the same call.
                appender.ActivateOptions();
                BasicConfigurator.Configure(repository, appender);
            }
            log = LogManager.GetLogger(typeof(Log4NetLoggingService));
        }

        public void Debug(object message) { log.Debug(message); }
        public void Info(object message) { log.Info(message); }
        public void Warn(object message) { log.Warn(message); }
        public void Error(object message) { log.Error(message); }
        public void Error(object message, Exception exception) { log.Error(message, exception); }
    }
}
