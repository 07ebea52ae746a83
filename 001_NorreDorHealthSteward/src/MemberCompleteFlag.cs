namespace NorreDor.HealthSteward
{
	using System.ComponentModel;

	/// <summary>
	/// Numbers 5 and 6 are unused; existing values must keep their numbers.
	/// </summary>
	public enum MemberCompleteFlag
	{
		None = 0,
		/// <summary>
		/// v1.5.2
		/// </summary>
		[Description("尚缺同意書")]
		Consent = 1,

		/// <summary>
		/// v1.5.0
		/// </summary>
		[Description("尚缺簽名")]
		HandsWrite = 2,

		/// <summary>
		/// v1.5.0
		/// </summary>
		[Description("尚缺QRCode掃描")]
		QrScreen = 3,

		/// <summary>
		/// v1.5.3
		/// </summary>
		[Description("尚缺首次評估")]
		FirstVisitCheck = 4,

		/// <summary>
		/// v1.6.6
		/// </summary>
		[Description("簡訊同意認證完成")]
		ShortMessageComplete = 7,

		/// <summary>
		/// v1.6.6
		/// </summary>
		[Description("電子化同意書完成")]
		ElectronicConsent = 8,

		/// <summary>
		/// v1.6.6
		/// </summary>
		[Description("紙本會員補件完成")]
		MemberComplete = 9,
	}
}
