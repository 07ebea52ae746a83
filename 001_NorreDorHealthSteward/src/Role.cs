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

		/// <summary>
		/// The app's names: None is Undefined (no role chosen), Personal is People, and so is
		/// Favorer (a citizen who has just signed up).
		/// </summary>
		, None = Undefined
		, Favorer = People
		, Personal = People

		/// <summary>
		/// The app's other roles continue at 10.
		/// </summary>
		, Member = 10
		, Family = 11
		, LongTermCarer = 12
		, EvrivexLongTermCare = 13
		, HospitalNurse = 14
		, HospitalNurseHead = 15
		, HealthPromotionOfficer = 17
		, Guardian = 18
		, Nurse = 19
		, Caregiver = 20
		, Informant = 21
		, MedicalInstitution = 22
		, HealthcareOrganization = 23
		, Manufacturer = 24
		, UTSystem = 25
		, Pharmacy = 26
		, Doctor = 27
		, Institution = 28
		, Wellness = 29
		, Health = 30
		, QA = 31
		, Device = 32
		, App = 33

	}
}
