/*
 * Holds a free-form request string and the response received for it, and both can be set at any
 * time.
 */
namespace Jallanor.Engine.Driver.Common
{
    public class CustomCommand
    {
        public string Request { get; set; }
        public string Response { get; set; }
    }
}
