namespace DralaTix.Net
{
    /// <summary>
    /// The body the app posts to a web API route: the caller's token.
    /// </summary>
    public class DataRequest
    {
        public string Token { get; set; }
    }

    /// <summary>
    /// A request carrying a payload beside the token.
    /// </summary>
    public class DataRequest<T> : DataRequest
    {
        public T Data { get; set; }
    }
}
