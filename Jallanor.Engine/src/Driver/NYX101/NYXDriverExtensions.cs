/*
 * Turns a device reply of exactly "0" into an exception built by AsJallanorException with the
 * given message. Every other reply passes through unchanged, so the call can be chained.
 */
using Jallanor.Messages.RJes.Exceptions;
using System;

namespace Jallanor.Engine.Driver.NYX101
{
    internal static class NYXDriverExtensions
    {
        public static string OnFailer(this string value, ExceptionMessage exceptionMessage)
        {
            if (value.Equals("0"))
            {
                throw new Exception().AsJallanorException(exceptionMessage);
            }
            return value;
        }
    }
}
