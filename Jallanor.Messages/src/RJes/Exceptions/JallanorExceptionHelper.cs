/*
 * Wraps any exception in a JallanorException. Its message goes first under code 0000, then the
 * formatted error follows.
 */
using System;

namespace Jallanor.Messages.RJes.Exceptions
{
    public static class JallanorExceptionHelper
    {
        public static JallanorException AsJallanorException(this Exception ex, ExceptionMessage errorMessage, params object[] messagesArgs)
        {
            return new JallanorException(errorMessage, ex, messagesArgs);
        }
    }
}
