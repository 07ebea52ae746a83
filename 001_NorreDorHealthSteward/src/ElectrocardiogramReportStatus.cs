namespace NorreDor.HealthSteward
{
    /// <summary>
    /// 心電圖報告狀態
    /// </summary>
    public enum ElectrocardiogramReportStatus
    {
        /// <summary>
        /// Generating marks a report still being made; Done means it can be read.
        /// </summary>
        None = 0,
        Generating = 1,//生成中
        Done = 2
    }
}
