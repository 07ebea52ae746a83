namespace DralaTix.Net
{
    /// <summary>
    /// The service codes a DataResponse carries; callers compare Code with Default.Success.Code.
    /// </summary>
    public class DataResponseStatus
    {
        public static DataResponseStatus Default { get; } = new DataResponseStatus();

        public DataResponseStatusItem Success { get; } = new DataResponseStatusItem(0);
    }

    public class DataResponseStatusItem
    {
        public int Code { get; }

        public DataResponseStatusItem(int ByCode)
        {
            Code = ByCode;
        }
    }
}
