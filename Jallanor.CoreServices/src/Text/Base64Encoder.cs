/*
 * Converts text to and from Base64 through UTF-8 bytes. Decode throws FormatException on input
 * that is not valid Base64.
 */
using Jallanor.CoreServices.Abstractions.Text;
using System;
using System.Text;

namespace Jallanor.CoreServices.Text
{
    public class Base64Encoder : IBase64Encoder
    {
        private readonly Encoding encoding;

        public Base64Encoder()
        {
            encoding = Encoding.UTF8;
        }

        public string Encode(string value)
        {
            return Convert.ToBase64String(encoding.GetBytes(value));
        }

        public string Decode(string base64)
        {
            return encoding.GetString(Convert.FromBase64String(base64));
        }
    }
}
