using System.ComponentModel;

namespace NorreDor.HealthStewardApp.Control
{
    /// <summary>
    /// WebView網址已改變時通知的事件引數類別
    /// </summary>
    public class UrlChangedEventArgs : HandledEventArgs
    {
        /// <summary>
        /// 取得變更的網址
        /// </summary>
        public string Url { get; }
        /// <summary>
        /// 建構式
        /// </summary>
        /// <param name="ByUrl">變更的網址</param>
        public UrlChangedEventArgs(string ByUrl)
        {
            // Handled starts false. A handler sets it to signal that the new address was dealt
            // with.
            this.Url = ByUrl;
        }
    }
}
