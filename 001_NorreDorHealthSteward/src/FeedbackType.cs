using System.ComponentModel;

namespace NorreDor.HealthSteward
{
  /// <summary>
  /// Other is 9, leaving room for more types before it.
  /// </summary>
  public enum FeedbackType
    {
        /// <summary>
        /// App 異常
        /// </summary>
        [Description("App異常")]
        Bug = 1,
        /// <summary>
        /// 操作問題
        /// </summary>
        [Description("操作問題")]
        Use = 2,
        /// <summary>
        /// 其他
        /// </summary>
        [Description("其他")]
        Other = 9,

        /// <summary>
        /// 未選擇; hidden from pickers.
        /// </summary>
        [Browsable(false)]
        None = 0
    }
}
