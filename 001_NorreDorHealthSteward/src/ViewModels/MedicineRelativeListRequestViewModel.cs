/*
 * Holds only a page number; CurrentPage is zero unless set.
 */
namespace NorreDor.HealthSteward.ViewModels
{
    public class MedicineRelativeListRequestViewModel : IMedicineRelativeListRequestViewModel
    {
        public int CurrentPage { get; set; }
    }
}
