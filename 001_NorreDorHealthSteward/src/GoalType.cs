namespace NorreDor.HealthSteward
{
    /// <summary>
    /// 目標類型
    /// </summary>
    public enum GoalType
    {
        /// <summary>
        /// 行動
        /// </summary>
        Walk = 1,
        /// <summary>
        /// 飲食
        /// </summary>
        Diet = 2
    }
}
