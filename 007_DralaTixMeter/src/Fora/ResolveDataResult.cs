namespace DralaTix.Meter.Fora
{
    /// <summary>
    /// 解析資料結果。
    /// </summary>
    public class ResolveDataResult
    {
        /// <summary>
        /// 是否已完成。
        /// </summary>
        public bool Completed { get; }
        /// <summary>
        /// 資料。
        /// </summary>
        public byte[] Data { get; }

        /// <summary>
        /// 初始化資料。
        /// </summary>
        /// <param name="Completed">是否已完成。</param>
        /// <param name="ByData">傳入的資料。</param>
        public ResolveDataResult(bool Completed, byte[] ByData)
        {
            // Completed and Data are set independently; no check ties a completed result to
            // non-null data.
            this.Completed = Completed;
            Data = ByData;
        }
    }
}
