namespace Jallanor.Messages.RJes
{
    /// <summary>
    /// The values follow the HTTP status codes of the same names, so casting a code to int gives
    /// the familiar number, e.g. NotFound becomes 404.
    /// </summary>
    public enum RJesCode
    {
        OK = 200,
        Created = 201,
        Accepted = 202,
        NoContent = 204,
        BadRequest = 400,
        Unauthorized = 401,
        Forbidden = 403,            // Authenticated but does not have the permission to access the resource
        NotFound = 404,
        InternalServerError = 500, // Internal Error on the server
        NotImplemented = 501,
    }

    /// <summary>
    /// Wraps a reply with a coded result; the code is fixed at construction, while Status, Message
    /// and Data stay settable and may be left null.
    /// </summary>
    public class RJesResult<T>
    {
        public RJesResult(RJesCode code)
        {
            Code = code;
        }

        public string Status { get; set; }
        
        public RJesCode Code { get; private set; }

        public string Message { get; set; }

        public T Data{ get; set; }
    }

}
