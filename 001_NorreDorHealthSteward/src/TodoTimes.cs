namespace NorreDor.HealthSteward
{
	/// <summary>
	/// 對象別次數
	/// </summary>
	public enum TodoTimes
	{
		/// <summary>
		/// None is the default; Last and ThisTime compare two rounds.
		/// </summary>
		None = 0,
		/// <summary>
		/// v 上次
		/// </summary>
		Last = 1,
		/// <summary>
		/// w 這次
		/// </summary>
		ThisTime = 2,
	}
}
