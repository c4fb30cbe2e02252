namespace Sage.JsonApi
{
    /// <summary>
    /// A web API answer carrying one resource (Data) or the errors that stopped it.
    /// </summary>
    public class ApiSingleResponse<TData>
    {
        public bool Success { get; set; }
        public TData Data { get; set; }
        public ApiError[] Errors { get; set; }
    }
}
