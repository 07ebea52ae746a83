namespace DralaTix.Meter.Fora
{
    /// <summary>
    /// 表示具有 Fora 裝置機型的功能。
    /// </summary>
    public interface IForaDeviceModelRecord
    {
        /// <summary>
        /// 機型。
        /// </summary>
        string Model { get; }
    }
}
