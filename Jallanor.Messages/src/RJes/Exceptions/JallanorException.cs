using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Jallanor.Messages.RJes.Exceptions
{
    /// <summary>
    /// Holds a list of coded error messages; the base Message stays empty, so the detail lives only
    /// in DataError.
    /// </summary>
    [Serializable]
    public class JallanorException : Exception
    {
        private List<ExceptionMessage> dataErrors;

        public IEnumerable<ExceptionMessage> DataError
        {
            get { return dataErrors; }
        }
        /// <summary>
        /// Keeps the given messages as they are, with no formatting applied.
        /// </summary>
        public JallanorException(params ExceptionMessage[] args) : base(string.Empty)
        {
            dataErrors = new List<ExceptionMessage>();
            dataErrors.AddRange(args);
        }

        public JallanorException(ExceptionMessage message, params object[] messagesArgs)
            : this(message, null, messagesArgs)
        {
        }

        /// <summary>
        /// An inner exception is recorded first under code "0000" with its own message, unformatted,
        /// then the given message is formatted and added.
        /// </summary>
        public JallanorException(ExceptionMessage message, Exception inner = null, params object[] messagesArgs)
            : base(string.Empty, inner)
        {
            dataErrors = new List<ExceptionMessage>();

            // Processa internal error
            if (inner != null)
                dataErrors.Add(new ExceptionMessage() { Code = "0000", Description = inner.Message });
            AddError(message, messagesArgs);
        }

        public JallanorException AddError(string code, string message, params object[] messagesArgs)
        {
            AddError(new ExceptionMessage()
            {
                Code = code,
                Description = message,
            }, messagesArgs);
            return this;
        }

        public JallanorException AddError(ExceptionMessage message, params object[] messagesArgs)
        {
            // A formatted copy is added, so a shared message object stays as it was; a description
            // with braces that match no argument makes string.Format throw FormatException.
            dataErrors.Add(message.Format(messagesArgs));
            return this;
        }

        /// <summary>
        /// True as soon as the list holds at least one message.
        /// </summary>
        public bool HasErrors()
        {
            if (DataError.Count() > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Output order is the empty Message line, then one line per error, then the stack trace,
        /// which is null before the exception is thrown.
        /// </summary>
        public override string ToString()
        {
            StringBuilder strBld = new StringBuilder();

            strBld.Append(Message).AppendLine();

            foreach (var err in DataError)
                strBld.AppendLine(err.ToString());

            strBld.AppendLine(this.StackTrace);
            return strBld.ToString();
        }
    }
}
