/*
 * Hands out NLog-backed loggers named by the caller, a new instance on each call.
 */
using Jallanor.CoreServices.Abstractions.Logging;

namespace Jallanor.CoreServices.Logging
{
    public class LoggerFactory : ILoggerFactory
    {
        public ILogger Create(string loggerName)
        {
            return new NLogLogger<object>(loggerName);
        }
    }
}
