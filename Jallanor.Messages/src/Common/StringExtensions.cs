using System.Linq;

namespace Jallanor.Messages.Common
{
    public static class StringExtensions
    {
        /// <summary>
        /// True when any character lies outside the 7-bit ASCII range.
        /// </summary>
        public static bool HasNonASCIIChars(this string value)
        {
            return value.Any(c => c > 127);
        }
    }
}
