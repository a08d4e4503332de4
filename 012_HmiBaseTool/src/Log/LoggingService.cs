/*
 * Forwards every log call to HMIService.Logging; while that property is null, each call does
 * nothing and the message is dropped without error.
 */
using System;

namespace Hmi.BaseTool
{
    /// <summary>
    /// Static entry to the logging service that HMIService holds.
    /// </summary>
    public static class LoggingService
    {
        public static void Debug(object message) { HMIService.Logging?.Debug(message); }
        public static void Info(object message) { HMIService.Logging?.Info(message); }
        public static void Warn(object message) { HMIService.Logging?.Warn(message); }
        public static void Error(object message) { HMIService.Logging?.Error(message); }
        public static void Error(object message, Exception exception) { HMIService.Logging?.Error(message, exception); }
    }
}
