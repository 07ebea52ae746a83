namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 睡眠記錄新增請求 ViewModel: one sleep record.
    /// </summary>
    public interface ISleepAddRequestViewModel : ISleepRecordViewModel
    {
    }
}
