/*
 * Result codes of an online registration; Success is 1 and None is 0.
 */
namespace NorreDor.HealthSteward
{
	public enum OnlineRegisterStatus
	{
		None = 0,
		Success = 1,
		ProgramError = 2,
		SaveDataError = 3,
		ApiError = 3
	}
}
