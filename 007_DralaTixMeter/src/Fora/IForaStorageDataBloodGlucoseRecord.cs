namespace DralaTix.Meter.Fora
{
    /// <summary>
    /// 表示具有 Fora 血糖記錄資料儲存功能。
    /// </summary>
    public interface IForaStorageDataBloodGlucoseRecord : IForaStorageDataRecord
    {
        /// <summary>
        /// 血糖。
        /// </summary>
        int Glucose { get; }
        /// <summary>
        /// 進食類型。
        /// </summary>
        int CibumType { get; }
        /// <summary>
        /// 是否為有效的測量記錄。
        /// </summary>
        bool IsValid { get; }
    }

    /// <summary>
    /// 表示具有 Fora 血壓記錄資料儲存功能。
    /// </summary>
    public interface IForaStorageDataBloodPressureRecord : IForaStorageDataRecord
    {
        /// <summary>
        /// 收縮壓。
        /// </summary>
        int Systolic { get; }
        /// <summary>
        /// Pulse 值。
        /// </summary>
        int Pulse { get; }
        /// <summary>
        /// 舒張壓。
        /// </summary>
        int Diastolic { get; }
        /// <summary>
        /// 是否為有效的測量記錄。
        /// </summary>
        bool IsValid { get; }
    }

    /// <summary>
    /// 表示具有 Fora 體溫記錄資料儲存功能。
    /// </summary>
    public interface IForaStorageDataBodyTemperatureRecord : IForaStorageDataRecord
    {
        /// <summary>
        /// 體溫。
        /// </summary>
        double Temperature { get; }
        /// <summary>
        /// 是否為有效的測量記錄。
        /// </summary>
        bool IsValid { get; }
    }

    /// <summary>
    /// 表示具有 Fora 體重記錄資料儲存功能。
    /// </summary>
    public interface IForaStorageDataBodyWeightRecord : IForaStorageDataRecord
    {
        /// <summary>
        /// 體重。
        /// </summary>
        double Weight { get; }
        /// <summary>
        /// 是否為有效的測量記錄。
        /// </summary>
        bool IsValid { get; }
    }
}
