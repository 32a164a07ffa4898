/*
 * Each numeric value equals the matching HTTP status code.
 */
namespace Jallanor.Engine
{
    public enum ErrorCode
    {
        BadRequest = 400,
        Unauthorized = 401,
        Forbidden = 403,
        NotFound = 404,
        InternalServerError = 500,
        NotImplemented = 501,
    }
}
