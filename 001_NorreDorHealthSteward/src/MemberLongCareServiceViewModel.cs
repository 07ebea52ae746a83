/*
 * A settable pair of a service code and a remark.
 */
namespace NorreDor.HealthSteward
{
    public class MemberLongCareServiceViewModel
    {
        public string serviceCode { get; set; }
        public string ServiceRemark { get; set; }
    }
}
