namespace Jallanor.CoreServices.Abstractions.Text
{
    /// <summary>
    /// Provide plain text to base64 encoding.
    /// </summary>
    public interface IBase64Encoder
    {
        /// <summary>
        /// Decodes base64 to plain text.
        /// </summary>
        /// <param name="base64">The base64 to decode.</param>
        /// <returns>The plain text.</returns>
        string Decode(string base64);

        /// <summary>
        /// Encodes plain text to base64.
        /// </summary>
        /// <param name="value">The plain text.</param>
        /// <returns>The base64.</returns>
        string Encode(string value);
    }
}
