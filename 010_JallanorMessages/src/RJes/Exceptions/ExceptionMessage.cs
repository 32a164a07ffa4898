namespace Jallanor.Messages.RJes.Exceptions
{
    public class ExceptionMessage
    {
        /// <summary>
        /// Error code.
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// Error description.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Formats Description in place and returns the same instance, so a shared ExceptionMessage
        /// keeps the formatted text after the first call.
        /// </summary>
        public ExceptionMessage Format(params object[] messagesArg)
        {
            Description = string.Format(Description, messagesArg);
            return this;
        }

        /// <summary>
        /// Renders as "Code-&gt;Description", e.g. "E1-&gt;Not found".
        /// </summary>
        public override string ToString()
        {
            return Code + "->" + Description;
        }
    }
}
