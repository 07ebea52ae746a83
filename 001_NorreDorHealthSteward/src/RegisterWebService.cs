/*
 * Names five web service calls as the codes 0 to 4.
 */
namespace NorreDor.HealthSteward
{
	public enum RegisterWebService
	{
		GetDivInfo = 0,
		GetClinicInfoByDivNo = 1,
		CheckIdentityByIdNo = 2,
		WebGetClinicStatus2 = 3,
		MakeRegByIdNoWithPrintView = 4
	}
}
