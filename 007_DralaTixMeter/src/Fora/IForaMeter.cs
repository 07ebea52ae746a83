using System.Threading.Tasks;

namespace DralaTix.Meter.Fora
{
    /// <summary>
    /// 表示具有 Fora 量測儀器功能。
    /// </summary>
    public interface IForaMeter : IBluetoothLeMeter
    {
        /// <summary>
        /// 裝置名稱。
        /// </summary>
        string Name { get; }
        /// <summary>
        /// 裝置機型。
        /// </summary>
        string Model { get; }

        /// <summary>
        /// 取得 Fora 量測器的裝置時鐘時間記錄資料。
        /// </summary>
        /// <returns>Fora 量測器的裝置時鐘時間記錄資料。</returns>
        Task<ForaDeviceClockTimeRecord> GetDeviceClockTimeRecordAsync();
        /// <summary>
        /// 取得 Fora 量測器的裝置機型記錄資料。
        /// </summary>
        /// <returns>Fora 量測器的裝置機型記錄資料。</returns>
        Task<ForaDeviceModelRecord> GetReadDeviceModelRecordAsync();
        /// <summary>
        /// 取得 Fora 量測器的序號記錄資料。
        /// </summary>
        /// <returns>Fora 量測器的序號記錄資料。</returns>
        Task<ForaDeviceSerialNumberRecord> GetDeviceSerialNumberRecordAsync();
        /// <summary>
        /// 取得指定的使用者的存儲數量。
        /// </summary>
        /// <param name="ByUser">指定的使用者。</param>
        Task<ForaStorageDataCountRecord> GetStorageDataCountRecordAsync(byte ByUser);
        /// <summary>
        /// 取得指定的使用者與索引。
        /// </summary>
        /// <param name="ByUser">指定的使用者。</param>
        /// <param name="ByIndex">指定的索引。</param>
        Task<ForaStorageDataRecord> GetStorageDataRecordAsync(byte ByUser, byte ByIndex);
        /// <summary>
        /// 清除或刪除指定的使用者的所有資料。
        /// </summary>
        /// <param name="ByUser">指定的使用者。</param>
        Task<bool> ClearOrDeleteAllMemoryAsync(byte ByUser);
        /// <summary>
        /// 關閉裝置。
        /// </summary>
        Task<bool> TurnOffDeviceAsync();
    }
}
