namespace NorreDor.HealthSteward
{
    /// <summary>
    /// 用藥類別
    /// </summary>
    public enum MedicineTakerType
    {
        /// <summary>
        /// 未指定
        /// </summary>
        Undefined = 0,
        /// <summary>
        /// 自己
        /// </summary>
        Self = 1,
        /// <summary>
        /// 親友
        /// </summary>
        Relative = 2,

        /// <summary>
        /// 通訊錄 2022/1/19
        /// </summary>
        AddressBook = 3,

        /// <summary>
        /// The app's names for Undefined, Relative (picked from the relatives list, by id) and
        /// AddressBook (by name only).
        /// </summary>
        None = Undefined,
        Family = Relative,
        Other = AddressBook
    }
}
