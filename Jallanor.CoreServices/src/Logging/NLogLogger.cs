/*
 * Adapts the logging interface to NLog: each of the twelve level methods passes its level, message
 * and an exception, or null, to one private helper, which builds a LogEventInfo and hands it to
 * the NLog Logger fetched once at construction. Whether an event is written is decided by the
 * active NLog rules, not by this class.
 */
using NLog;
using Jallanor.CoreServices.Abstractions.Logging;
using System;

namespace Jallanor.CoreServices.Logging
{
    /// <summary>
    /// The logger is named after the generic argument's short type name.
    /// </summary>
    public class NLogLogger<T> : ILogger<T>
    {
        private readonly string loggerName;
        private readonly Logger logger;

        public NLogLogger()
        {
            loggerName = typeof(T).Name;
            logger = NLog.LogManager.GetLogger(loggerName);
        }

        /// <summary>
        /// The given name picks the NLog logger; typeof(T) plays no part here.
        /// </summary>
        public NLogLogger(string loggerName)
        {
            logger = NLog.LogManager.GetLogger(loggerName);
        }

        /// <summary>
        /// Builds the event by hand so an exception can go with any level. loggerName is null when
        /// the string constructor was used.
        /// </summary>
        private void LogEvent(LogLevel level, string message, Exception exception)
        {
            // Setting Exception on the event is what lets the ${exception} part of LoggerManager's
            // layout render it; with null that field stays empty.
            var eventInfo = new LogEventInfo(level, loggerName, message)
            {
                Exception = exception
            };

            // Trace and Debug events are dropped here unless the rules allow them, which
            // EnableVerboseLogging can switch at run time.
            logger.Log(eventInfo);
        }

        public void Debug(string message)
        {
            // Passing null keeps the exception field empty, so LogParser reads an empty last field
            // for this entry.
            LogEvent(LogLevel.Debug, message, null);
        }

        public void Debug(Exception exception, string message)
        {
            LogEvent(LogLevel.Debug, message, exception);
        }

        public void Error(string message)
        {
            LogEvent(LogLevel.Error, message, null);
        }

        public void Error(Exception exception, string message)
        {
            LogEvent(LogLevel.Error, message, exception);
        }

        public void Fatal(string message)
        {
            LogEvent(LogLevel.Fatal, message, null);
        }

        public void Fatal(Exception exception, string message)
        {
            LogEvent(LogLevel.Fatal, message, exception);
        }

        public void Info(string message)
        {
            LogEvent(LogLevel.Info, message, null);
        }

        public void Info(Exception exception, string message)
        {
            LogEvent(LogLevel.Info, message, exception);
        }

        public void Trace(string message)
        {
            LogEvent(LogLevel.Trace, message, null);
        }

        public void Trace(Exception exception, string message)
        {
            LogEvent(LogLevel.Trace, message, exception);
        }

        public void Warn(string message)
        {
            LogEvent(LogLevel.Warn, message, null);
        }

        public void Warn(Exception exception, string message)
        {
            LogEvent(LogLevel.Warn, message, exception);
        }
    }
}
