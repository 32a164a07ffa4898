/*
 * Each property builds a fresh ExceptionMessage through Message on every read, so a caller that
 * changes one has no effect on what the next caller gets. Codes starting with 11 concern the
 * driver registered for a device, and codes starting with 20 concern a command the mount refused.
 * A {0} in a description is a composite-format placeholder that this class leaves unfilled.
 */
using Jallanor.Messages.RJes.Exceptions;

namespace Jallanor.Shared.Common.Exceptions
{
    /// <summary>
    /// The coded error messages; every read hands out a new instance.
    /// </summary>
    public static class ExceptionMessageRepository
    {
        private static ExceptionMessage Message(string code, string description)
        {
            return new ExceptionMessage { Code = code, Description = description };
        }

        public static ExceptionMessage _1101 => Message("1101", "No driver is registered for the device {0}.");
        public static ExceptionMessage _1102 => Message("1102", "The driver of the device {0} is of another type.");

        /// <summary>
        /// One code covers two causes, and the text does not say whether the mount was parked or
        /// the target was too low.
        /// </summary>
        public static ExceptionMessage _2001 => Message("2001", "The mount refused to slew: it is parked or the target is below the elevation limit.");
        public static ExceptionMessage _2002 => Message("2002", "The mount refused to sync.");
        public static ExceptionMessage _2003 => Message("2003", "The mount refused to park or unpark.");
        public static ExceptionMessage _2004 => Message("2004", "The mount refused the home position command.");
        public static ExceptionMessage _2005 => Message("2005", "The mount refused the site, date or time.");
        public static ExceptionMessage _2006 => Message("2006", "The mount refused the tracking setting.");
        public static ExceptionMessage _2007 => Message("2007", "The mount refused the limit or backlash.");
        public static ExceptionMessage _2008 => Message("2008", "The mount refused the alignment command.");
        public static ExceptionMessage _2009 => Message("2009", "The mount refused the mount mode.");
        public static ExceptionMessage _2010 => Message("2010", "The mount refused the Wi-Fi setting.");
        public static ExceptionMessage _2011 => Message("2011", "The mount refused to swap the pier side.");
        public static ExceptionMessage _2012 => Message("2012", "The mount refused the slew rate.");
    }
}
