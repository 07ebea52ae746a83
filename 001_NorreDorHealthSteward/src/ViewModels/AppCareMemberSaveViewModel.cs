namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 照護會員修改資料; the app reads none of its fields yet.
    /// </summary>
    public class AppCareMemberSaveViewModel : ViewModelBase
    {
    }
}
