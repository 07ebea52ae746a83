namespace NorreDor.HealthSteward
{
	using System.Linq.Expressions;
	using DralaTix;

	/// <summary>
	/// Kind of data carried in a push notification; Unknow is the default.
	/// </summary>
	public enum PushNotificationDataType
	{
		Unknow = 0,
		DeviceLogin = 1,
		MedicineAlarm = 2,
		ComNews = 3,
		ConsultNew = 4,

		/// <summary>
		/// The app's names for MedicineAlarm and ComNews.
		/// </summary>
		TakeMeds = MedicineAlarm,
		News = ComNews,
		Link = 5,
		QRCode = 6,
		TakeMeds2 = 7
	}
}
