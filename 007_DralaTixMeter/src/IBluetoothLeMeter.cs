using System.Threading.Tasks;
using System.Threading;

namespace DralaTix.Meter
{
    /// <summary>
    /// 表示藍牙低功耗直接接收測量數據的功能。
    /// </summary>
    public interface IBluetoothLeMeter : IMeter
    {
        /// <summary>
        /// 連接到低功耗周邊。
        /// </summary>
        /// <param name="ByCancellationTokenSource">取消連接的記號來源。</param>
        Task ConnectAsync(CancellationTokenSource ByCancellationTokenSource = null);

        /// <summary>
        /// 中斷與低功耗周邊的連線。
        /// </summary>
        Task DisconnectAsync();
    }
}
