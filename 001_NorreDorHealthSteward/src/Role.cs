namespace NorreDor.HealthSteward
{
	/// <summary>
	/// Stored role codes; values must stay fixed.
	/// </summary>
	public enum Role
	{
		Undefined = 0,

		/// <summary>
		/// 民眾
		/// </summary>
		People = 1,

		/// <summary>
		/// 體系照護
		/// </summary>
		CareOrganization = 2,

		/// <summary>
		/// 一般機構
		/// </summary>
		Organization = 3,

		/// <summary>
		/// Government roles run 4 to 7; dementia care roles continue at 8 and 9.
		/// </summary>
		GovernmentAdmin = 4,
		GovernmentLongCare = 5,
		GovernmentHeart = 6,
		GovernmentDementia = 7

		, DementiaCareCenter = 8
		, DementiaServiceLocation = 9

	}
}
