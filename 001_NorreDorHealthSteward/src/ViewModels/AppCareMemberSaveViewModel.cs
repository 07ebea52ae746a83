namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 照護會員修改資料: the member's care-member data as it stands, which the app shows to be
    /// changed and sends back as a CareMemberSaveViewModel.
    /// </summary>
    public class AppCareMemberSaveViewModel : CareMemberSaveViewModel
    {
    }
}
