/*
 * Carries a phone number and an id number as plain strings, with no validation attributes.
 */
namespace NorreDor.HealthSteward.ViewModels
{
    public class SendMessageRequestViewModel : ViewModelBase, ISendMessageRequestViewModel
    {
        #region Public Properties

        public string PhoneNumber { get; set; }
        public string IdNo { get; set; }
        #endregion
    }
}
