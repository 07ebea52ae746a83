namespace NorreDor.HealthSteward
{
	using System.ComponentModel;

	/// <summary>
	/// Visit type outside the routine clinic.
	/// </summary>
	public enum NonRoutineClinic
	{
		/// <summary>
		/// 無
		/// </summary>
		[Description("無")]
		None = 0,
		/// <summary>
		/// 急診
		/// </summary>
		[Description("急診")]
		Emergency = 1,
		/// <summary>
		/// 住院
		/// </summary>
		[Description("住院")]
		Hospitalization = 2
	}
}
