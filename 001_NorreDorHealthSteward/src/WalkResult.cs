/*
 * Walking goal results; InSufficient repeats Insufficient's value 2 and label, and no member is 0.
 */
namespace NorreDor.HealthSteward
{
	using System.ComponentModel;

	public enum WalkResult
	{
		[Description("達標")]
		MeetStandard = 1,

		/// <summary>
		/// v1.8.0
		/// </summary>
		[Description("不足")]
		Insufficient = 2,

		[Description("不足")]
		InSufficient = Insufficient
	}

}
