using HMI.Core.Infrastructure.Interfaces;

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace HMI.Core
{
    /// <summary>
    /// Allows registration and unregistration of ILogHandlers and calling their Log method in a uniform manner.
    /// </summary>
    public class Logger
    {
        private static ILogHandler defaultLogHandler = null;
        private static List<ILogHandler> logHandlers = new List<ILogHandler>();

        /// <summary>
        /// true if the current default logger is not null, false otherwise
        /// </summary>
        public static bool IsDefaultLogHandlerSet => defaultLogHandler != null;

        /// <summary>
        /// Changes the default log handler with logHandler, so all log information will be sent by default to the new handler
        /// </summary>
        /// <param name="logHandler">The log handler</param>
        public static bool SetDefaultLogHandler(ILogHandler logHandler)
        {
            // Null and the current default are rejected, so the same default handler is never
            // added to the list twice.
            if (logHandler == null || logHandler == defaultLogHandler)
            {
                return false;
            }

            // Remove returns false without effect when no default was set yet, so the first call
            // only adds.
            logHandlers.Remove(defaultLogHandler);
            defaultLogHandler = logHandler;
            logHandlers.Add(defaultLogHandler);
            return true;
        }

        /// <summary>
        /// Registers a new log handler
        /// </summary>
        /// <param name="logHandler">The log handler</param>
        public static bool RegisterHandler(ILogHandler logHandler)
        {
            // Duplicates are found by reference, so one handler instance can be registered only
            // once.
            if (logHandler == null || logHandlers.Exists(l => l == logHandler))
            {
                return false;
            }
            logHandlers.Add(logHandler);
            return true;
        }

        /// <summary>
        /// Unregisters a log handler
        /// </summary>
        /// <param name="logHandler">The log handler</param>
        public static bool UnregisterHandler(ILogHandler logHandler)
        {
            return logHandlers.Remove(logHandler);
        }

        /// <summary>
        /// Calls the Log function with the current date time with Debug level.
        /// </summary>
        /// <param name="text">The log text</param>
        public static void Debug(string text)
        {
            Log(LogLevel.DEBUG, text);
        }

        /// <summary>
        /// Calls the Log function with the current date time with Warn level.
        /// </summary>
        /// <param name="text">The log text</param>
        public static void Warn(string text)
        {
            Log(LogLevel.WARN, text);
        }

        /// <summary>
        /// Calls the Log function with the current date time with Error level.
        /// </summary>
        /// <param name="text">The log text</param>
        /// <param name="e">The exception.</param>
        public static void Error(string text, Exception e = null)
        {
            Log(LogLevel.ERROR, text, e);
        }

        /// <summary>
        /// Calls the Log function with the current date time with Info level.
        /// </summary>
        /// <param name="text">The log text</param>
        public static void Info(string text)
        {
            Log(LogLevel.INFO, text);
        }

        /// <summary>
        /// Logs the specified text with the provided date.
        /// </summary>
        /// <param name="level">The level.</param>
        /// <param name="message">The <see cref="string" /> to be logged</param>
        /// <param name="e">The exception.</param>
        public static void Log(LogLevel level, string message, Exception e = null)
        {
            // The time is taken once, so every handler receives the same timestamp for one
            // message. An exception from a handler propagates out of ForEach, and the later
            // handlers are not called.
            var date = DateTime.Now;
            logHandlers.ForEach(h => h.Log(date, level, message, e));
        }
    }
}
