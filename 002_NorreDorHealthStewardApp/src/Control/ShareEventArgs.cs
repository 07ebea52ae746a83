using System;

namespace NorreDor.HealthStewardApp.Control
{
    /// <summary>
    /// 分享事件引數
    /// </summary>
    public class ShareEventArgs : EventArgs
    {
        /// <summary>
        /// 分享對象
        /// </summary>
        public ShareTarget Target { get; }
        /// <summary>
        /// 分享內容
        /// </summary>
        public string Content { get; set; }
        /// <summary>
        /// 建構式
        /// </summary>
        /// <param name="ByTarget">分享對象</param>
        public ShareEventArgs(ShareTarget ByTarget):base()
        {
            // Target is fixed at construction. Content stays null until someone assigns it.
            this.Target = ByTarget;
        }
    }
}
