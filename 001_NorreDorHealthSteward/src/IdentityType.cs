namespace NorreDor.HealthSteward
{
    /// <summary>
    /// 身分類型
    /// </summary>
    public enum IdentityType
    {
        /// <summary>
        /// Values line up with AccountType: Member, Organization and Government are 1, 2 and 3
        /// there too.
        /// </summary>
        None = 0,

        /// <summary>
        /// 一般會員
        /// </summary>
        NormalMember = 1,

        /// <summary>
        /// 機構會員
        /// </summary>
        Organization = 2,

        /// <summary>
        /// 政府機關會員
        /// </summary>
        Government = 3
    }
}
