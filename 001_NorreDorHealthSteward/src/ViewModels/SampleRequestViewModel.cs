/*
 * Minimal model holding a single int property on top of ViewModelBase.
 */
namespace NorreDor.HealthSteward.ViewModels
{
    public class SampleRequestViewModel : ViewModelBase, ISampleViewModel
    {
        #region Public Properties
        public int MyProperty { get; set; }
        #endregion
    }
}
