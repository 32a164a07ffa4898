namespace Jallanor.CoreServices.Abstractions.Logging
{
    /// <summary>
    /// Factory to create <see cref="ILogger"/> instance.
    /// </summary>
    public interface ILoggerFactory
    {
        /// <summary>
        /// Creates logger with specified name.
        /// </summary>
        /// <param name="loggerName">The name of the logger.</param>
        /// <returns>The logger instace.</returns>
        ILogger Create(string loggerName);
    }
}
