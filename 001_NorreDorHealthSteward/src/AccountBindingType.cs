namespace NorreDor.HealthSteward
{
    /// <summary>
    /// 帳號綁定類別的列舉
    /// </summary>
    public enum AccountBindingType
    {
        /// <summary>
        /// 無
        /// </summary>
        None = 0,

        /// <summary>
        /// 電子郵件
        /// </summary>
        Email = 1,

        /// <summary>
        /// Facebook
        /// </summary>
        Facebook = 2,

        /// <summary>
        /// Google
        /// </summary>
        Google = 3,

        /// <summary>
        /// LINE
        /// </summary>
        LINE = 4,

        /// <summary>
        /// Apple
        /// </summary>
        Apple = 5,

        /// <summary>
        /// 成功卡證號碼
        /// </summary>
        EvrivexCard = 6,

        /// <summary>
        /// The app's names for the members above: Null and Unknown stand for no binding and for the
        /// e-mail/password sign-up (Signin), Line, GoogleAccount, Evrivex and EvrivexMember for the
        /// providers and the citizen card.
        /// </summary>
        Null = None,
        Unknown = Email,
        Signin = Email,
        GoogleAccount = Google,
        Line = LINE,
        Evrivex = EvrivexCard,
        EvrivexMember = EvrivexCard
    }
}
