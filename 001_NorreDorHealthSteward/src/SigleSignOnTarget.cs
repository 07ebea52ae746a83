namespace NorreDor.HealthSteward
{
	/// <summary>
	/// Single sign-on targets use bit values 1, 2, 4, so targets can be combined.
	/// </summary>
	public enum SigleSignOnTarget
	{
		None = 0,

		MentalHealth = 1,

		Dementia = 2,

		LongCare = 4,

		/// <summary>
		/// The app's names: GDS is the mental-health screening, AD8 the dementia screening and Survey
		/// the long-care evaluation.
		/// </summary>
		GDS = MentalHealth,
		AD8 = Dementia,
		Survey = LongCare
	}
}
