namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 市民卡會員清單的一筆; the app reads none of its fields yet.
    /// </summary>
    public class EvrivexMemberListViewModel : ViewModelBase
    {
    }
}
