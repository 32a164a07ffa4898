/*
 * One log entry: its time, level, logger name, text, and the exception kept as text.
 */
using System;

namespace Jallanor.Messages.Core
{
    public class LogMessage
    {
        public DateTime DateTime { get; set; }
        public string Level { get; set; }
        public string LoggerName { get; set; }
        public string Message { get; set; }
        public string Exception { get; set; }
    }
}
