/*
 * Paging request for an unmatched list; PageSize starts at 20 and CurrentPage at zero.
 */
namespace NorreDor.HealthSteward.ViewModels
{
    public class NotMatchedListRequestViewModel : INotMatchedListRequestViewModel
    {
        public int CurrentPage { get; set; }
        public int PageSize { get; set; } = 20;
        public string AddressArea { get; set; }
    }
}
