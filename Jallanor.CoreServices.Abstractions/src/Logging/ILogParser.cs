using System.Collections.Generic;

namespace Jallanor.CoreServices.Abstractions.Logging
{
    /// <summary>
    /// Parser for haf-by-half log of log file produced by <see cref="ILogger"/>.
    /// </summary>
    public interface ILogParser
    {
        /// <summary>
        /// Parse half-by-half log into a sequence of <see cref="Log"/> instances.
        /// </summary>
        /// <returns>all logs instances.</returns>
        IEnumerable<Log> Parse();
    }
}
