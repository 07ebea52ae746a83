using System;

namespace DralaTix.Meter.Fora
{
    /// <summary>
    /// 表示具有 Fora 記錄資料的功能。
    /// </summary>
    public interface IForaStorageDataRecord
    {
        /// <summary>
        /// 日期時間。
        /// </summary>
        DateTime DateTime { get; }
        /// <summary>
        /// 使用者。
        /// </summary>
        byte User { get; }
        /// <summary>
        /// 索引。
        /// </summary>
        byte Index { get; }
    }
}
