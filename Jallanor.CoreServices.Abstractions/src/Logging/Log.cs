using System;
using System.Text;

namespace Jallanor.CoreServices.Abstractions.Logging
{
    /// <summary>
    /// One entry read back from the log file by <see cref="ILogParser"/>.
    /// </summary>
    public class Log
    {
        public DateTime DateTime { get; set; }
        public string Level { get; set; }
        public string LoggerName { get; set; }
        public string Message { get; set; }
        public StringBuilder Exception { get; set; }
    }
}
