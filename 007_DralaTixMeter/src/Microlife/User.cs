namespace DralaTix.Meter.Microlife
{
    /// <summary>
    /// 使用者
    /// </summary>
    public class User
    {
        /// <summary>
        /// 使用者編號
        /// </summary>
        public int No { get; }
        /// <summary>
        /// 使用者ID
        /// </summary>
        public string Id { get; }
        /// <summary>
        /// 年齡
        /// </summary>
        public int Age { get; }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="ByNo"></param>
        /// <param name="ById"></param>
        /// <param name="ByAge"></param>
        internal User(int ByNo, string ById, int ByAge)
        {
            // Values are stored as given; no range checks are applied to the number, ID or age.
            No = ByNo;
            Id = ById;
            Age = ByAge;
        }
    }
}
