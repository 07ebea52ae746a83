using System;
using System.Threading.Tasks;
using ZXing;

namespace NorreDor.HealthStewardApp.Control
{
    /// <summary>
    /// 條碼掃描完成事件
    /// </summary>
    public class BarcodeScanCompletedEventArgs : EventArgs
    {
        /// <summary>
        /// 掃描到的條碼格式
        /// </summary>
        public BarcodeFormat BarcodeFormat { get; }
        /// <summary>
        /// 掃描到的文字內容
        /// </summary>
        public string Text { get; }
        /// <summary>
        /// 掃描掃描到的二進位內容
        /// </summary>
        public byte[] Content { get; }
        /// <summary>
        /// 掃描完成後的提示訊息
        /// </summary>
        public TaskCompletionSource<string> AlertMessage { get; set; }
        /// <summary>
        /// 建構式
        /// </summary>
        /// <param name="ByResult">掃描結果</param>
        public BarcodeScanCompletedEventArgs(Result ByResult)
        {
            // Throws NullReferenceException if ByResult is null.
            this.BarcodeFormat=ByResult.BarcodeFormat;
            this.Text=ByResult.Text;
            this.Content=ByResult.RawBytes;
            // Each scan gets a new, uncompleted source. A handler sets its result, and whoever
            // awaits AlertMessage.Task receives the message for this scan.
            this.AlertMessage=new TaskCompletionSource<string>();
        }
    }
}
