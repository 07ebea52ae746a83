/*
 * Plain request holder pairing an account row id with a page index.
 */
namespace NorreDor.HealthSteward.ViewModels
{
    public class CareCircleMeasureRequestViewModel
    {
        public string AccountMasterRowId { get; set; }
        public int PageIndex { get; set; }
    }
}
