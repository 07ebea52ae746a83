/*
 * Push states in order: None 0, ToBePushed 1, Pushed 2.
 */
namespace NorreDor.HealthSteward
{
	public enum PushStatus
	{
		None = 0,
		ToBePushed = 1,
		Pushed = 2
	}
}
