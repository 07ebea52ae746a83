namespace DralaTix.Meter.Fora
{
    /// <summary>
    /// 表示具有 Fora 裝置序號的功能。
    /// </summary>
    public interface IForaDeviceSerialNumberRecord
    {
        /// <summary>
        /// 序號。
        /// </summary>
        string SerialNumber { get; }
    }
}
