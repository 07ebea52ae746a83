namespace NorreDor.HealthSteward
{
	/// <summary>
	/// None (0) marks an abnormal result, distinct from a login Fail.
	/// </summary>
	public enum StewardAuthAPiResult
	{
		None = 0, // 異常
		Scuess = 1, // 登入成功
		Fail = 2, // 登入失敗
		NotFound = 3 // 查無此身分證
	}
}
