namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 掛號結果: the booking the server made; the app reads none of its fields yet.
    /// </summary>
    public class OnlineRegisterResponseViewModel : ViewModelBase
    {
    }
}
