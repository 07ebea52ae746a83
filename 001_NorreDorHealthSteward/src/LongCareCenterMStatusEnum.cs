/*
 * Case stages of the care management list, numbered 1 to 8, each with its display label in
 * Description; no member is 0, so a zero value matches no stage.
 */
using System.ComponentModel;

namespace NorreDor.HealthSteward
{
    /// <summary>
    /// 照專個管表-狀況列表
    /// </summary>
    public enum LongCareCenterMStatusEnum
    {
        [Description("未分派照專")]
        NonDivision = 1,
        [Description("待初篩")]
        WaitFirstScreen = 2,
        [Description("待掛文號")]
        WaitSetCaseNumber = 3,
        [Description("待初訪")]
        WaitFirstVisit = 4,
        [Description("服務中")]
        InService = 5,
        [Description("申請結案")]
        CloseApplication = 6,
        [Description("退回結案申請")]
        Return = 7,
        [Description("結案")]
        Close = 8
    }
}
