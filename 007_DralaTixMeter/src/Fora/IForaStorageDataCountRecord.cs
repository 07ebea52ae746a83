namespace DralaTix.Meter.Fora
{
    /// <summary>
    /// 表示具有 Fora 記錄資料儲存數量的功能。
    /// </summary>
    public interface IForaStorageDataCountRecord
    {
        /// <summary>
        /// 使用者。
        /// </summary>
        byte User { get; }
        /// <summary>
        /// 存儲數量。
        /// </summary>
        int Count { get; }
    }
}
