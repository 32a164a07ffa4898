using System;

namespace Jallanor.CoreServices.Abstractions.Logging
{
    /// <summary>
    /// Writes log entries at six levels, each with or without an exception.
    /// </summary>
    public interface ILogger
    {
        void Trace(string message);
        void Trace(Exception exception, string message);
        void Debug(string message);
        void Debug(Exception exception, string message);
        void Info(string message);
        void Info(Exception exception, string message);
        void Warn(string message);
        void Warn(Exception exception, string message);
        void Error(string message);
        void Error(Exception exception, string message);
        void Fatal(string message);
        void Fatal(Exception exception, string message);
    }

    /// <summary>
    /// A logger named after the type T.
    /// </summary>
    public interface ILogger<T> : ILogger
    {
    }
}
