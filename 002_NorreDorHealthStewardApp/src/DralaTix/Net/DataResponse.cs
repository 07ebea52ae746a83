using System.Net;

namespace DralaTix.Net
{
    /// <summary>
    /// The answer of a web API route: the HTTP status, the service's code (0 is success) and its message.
    /// </summary>
    public class DataResponse
    {
        public HttpStatusCode StatusCode { get; set; }
        public int Code { get; set; }
        public string Message { get; set; }
    }

    /// <summary>
    /// An answer carrying the route's data.
    /// </summary>
    public class DataResponse<T> : DataResponse
    {
        public T Data { get; set; }
    }
}
