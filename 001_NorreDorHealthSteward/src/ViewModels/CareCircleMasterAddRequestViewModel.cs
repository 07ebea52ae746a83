/*
 * Carries four string values for adding someone to a care circle; no validation happens here.
 */
namespace NorreDor.HealthSteward.ViewModels
{
    public class CareCircleMasterAddRequestViewModel
    {
        public string TracedAccountMasterRowId { get; set; }

        public string TraceCode { get; set; }

        public string Appellation { get; set; }

        public string PhoneNumber { get; set; }
    }
}
