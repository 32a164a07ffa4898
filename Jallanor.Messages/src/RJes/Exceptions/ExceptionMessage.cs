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
        /// Returns a new instance with the formatted Description, so a shared ExceptionMessage keeps
        /// its own text.
        /// </summary>
        public ExceptionMessage Format(params object[] messagesArg)
        {
            return new ExceptionMessage() { Code = Code, Description = string.Format(Description, messagesArg) };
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
