// Stand-in for Nancy's response extensions: download name and cookies on an answer.
namespace Nancy
{
    public static class ResponseExtensions
    {
        public static Response AsAttachment(this Response response, string fileName = null, string contentType = null)
        {
            response.Headers["Content-Disposition"] = "attachment; filename=\"" + (fileName ?? "download") + "\"";
            if (contentType != null) response.ContentType = contentType;
            return response;
        }

        public static Response WithCookie(this Response response, string name, string value)
        {
            // A reused name replaces the cookie; Nancy's list keeps both.
            response.Cookies[name] = value;
            return response;
        }
    }
}
