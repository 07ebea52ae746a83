namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 文字訊息紀錄的一筆; the app reads none of its fields yet.
    /// </summary>
    public class SendGuardianMessageResponseViewModel : ViewModelBase
    {
    }
}
