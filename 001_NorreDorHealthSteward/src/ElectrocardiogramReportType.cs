/*
 * Electrocardiogram report outcome with display labels; the not-yet-produced state is -1, so a
 * zero value means Normal.
 */
using System.ComponentModel;

namespace NorreDor.HealthSteward
{
    /// <summary>
    /// 心電圖報告類型
    /// </summary>
    public enum ElectrocardiogramReportType
    {
        [Description("尚未產出")]
        None = -1,
        [Description("正常")]
        Normal = 0,
        [Description("心房顫動")]
        AF = 1,
        [Description("心律不整")]
        Abnormal = 2,
        [Description("訊號不佳")]
        DadSignal = 3
    }
}
