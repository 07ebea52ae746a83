namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 登入請求 ViewModel: the same fields as the app sign-up.
    /// </summary>
    public interface ILoginRequestViewModel : IAppRegisterRequestViewModel
    {
    }
}
