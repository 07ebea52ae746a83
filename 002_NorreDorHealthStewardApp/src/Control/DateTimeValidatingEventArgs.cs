using System;
using System.ComponentModel;

namespace NorreDor.HealthStewardApp.Control
{
    /// <summary>
    /// 日期時間驗證事件引數
    /// </summary>
    public class DateTimeValidatingEventArgs : CancelEventArgs
    {
        /// <summary>
        /// 取得屬性
        /// </summary>
        public DateTime DateTime { get; }
        /// <summary>
        /// 建構式
        /// </summary>
        /// <param name="ByDateTime"></param>
        public DateTimeValidatingEventArgs(DateTime ByDateTime):base(false)
        {
            // Cancel starts false through base(false). A handler sets it to true to reject this
            // value.
            this.DateTime = ByDateTime;
        }
    }
}
