using System;

namespace NorreDor.HealthStewardApp.Control
{
    /// <summary>
    /// 分享失敗的事件
    /// </summary>
    public class ShareErrorEventArgs : EventArgs
    {
        /// <summary>
        /// 錯誤訊息
        /// </summary>
        public string Message { get; set; }
    }
}
