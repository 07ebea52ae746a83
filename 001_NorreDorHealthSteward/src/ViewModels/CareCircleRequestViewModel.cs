/*
 * Request holder with a single long member sequence, built on ViewModelBase.
 */
namespace NorreDor.HealthSteward.ViewModels
{
    public class CareCircleRequestViewModel : ViewModelBase, ICareCircleRequestViewModel
    {
        public long MemberSeq { get; set; }
    }
}
