namespace NorreDor.HealthSteward
{
	/// <summary>
	/// v1.4.3 就醫輸入方式
	/// </summary>

	public enum VisitInputSource
	{
		/// <summary>
		/// Records which record type was entered first for a visit.
		/// </summary>
		None = 0,
		Normal = 1, // 先輸入VisitMaster, 再輸入VisitRecord
		AfterInput = 2, // 先輸入VisitRecord, 再輸入VisitMaster

		/// <summary>
		/// The app's names: Me is Normal, Device and 訪視後記錄 are AfterInput.
		/// </summary>
		Me = Normal,
		Device = AfterInput,
		訪視後記錄 = AfterInput
	}
}
