// Stand-in for Nancy's HttpStatusCode: the status codes the modules and the host answer with.
namespace Nancy
{
    public enum HttpStatusCode
    {
        OK = 200,
        BadRequest = 400,
        Unauthorized = 401,
        NotFound = 404,
        MethodNotAllowed = 405,
        InternalServerError = 500
    }
}
