/*
 * Two enums: the success of a validation, and a member's set-up state.
 */
namespace NorreDor.HealthSteward
{
	public enum MemberCareValidateStatus
	{
		None = 0,
		Success = 1,
		Failure = 2
	}

	public enum MemberCareValidateResultStatus
	{
		None = 0,
		SetUp = 1,
		Death = 2,
		NotSetUp = 3
	}
}
