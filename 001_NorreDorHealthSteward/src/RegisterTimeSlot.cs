/*
 * Registration time slots 1 to 3 with Description labels; Undefined is 0.
 */
namespace NorreDor.HealthSteward
{
	using System.ComponentModel;

	public enum RegisterTimeSlot
	{
		Undefined = 0,

		[Description("早")]
		Morning = 1,

		[Description("午")]
		Afternoon = 2,

		[Description("晚")]
		Night = 3
	}
}
