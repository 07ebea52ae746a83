/*
 * Holds one care-circle health reminder for display: reminder head and body sequences, member and
 * parent-account keys, member name and picture, description, an optional custom group, a title,
 * notice and examination dates, and blood pressure readings. The nested BloodPressure class keeps
 * systolic and diastolic readings as strings, each with an optional integer rank. Each reading
 * also has a computed Color property that maps its rank to green, a yellow shade or red. The
 * colors are worked out again on every read, so changing a rank changes the color at once with
 * nothing to refresh.
 */
using System;
using System.Drawing;
using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    public class CareCircleReminderResponseViewModel : ViewModelBase
    {
        /// <summary>
        /// 健康提醒AppHealthReminderHead.seq
        /// </summary>
        [DataMember]
        public long HeadSeq { get; set; }

        /// <summary>
        /// 會員MemberMaster.seq
        /// </summary>
        [DataMember]
        public long MemberSeq { get; set; }

        /// <summary>
        /// 父帳號主檔Seq
        /// </summary>
        [DataMember]
        public long? AccountMasterSeq { get; set; }
        /// <summary>
        /// 會員姓名
        /// </summary>
        [DataMember]
        public string MemberName { get; set; }
        /// <summary>
        /// 大頭貼
        /// </summary>
        [DataMember]
        public string ProfilePicture { get; set; }
        /// <summary>
        /// 健康提醒的內容
        /// </summary>
        [DataMember]
        public long BodySeq { get; set; }
        /// <summary>
        /// 提醒說明
        /// </summary>
        [DataMember]
        public string Description { get; set; }
        /// <summary>
        /// 自定義量測(驗血)會有的欄位分類
        /// </summary>
        [DataMember]
        public long? GroupSeq { get; set; }
        /// <summary>
        /// 自定義分類標題
        /// </summary>
        [DataMember]
        public string GroupTitle { get; set; }
        /// <summary>
        /// 檢測日期       
        /// </summary>
        [DataMember]
        public string ReminderTitle { get; set; }
     
        /// <summary>
        /// BloodPressureData may be null, and BloodPressureDataFlag is a separate value that is not
        /// derived from it; nothing here keeps the two in step.
        /// </summary>
        [DataMember]
        public BloodPressure BloodPressureData { get; set; }

        /// <summary>
        /// 是否有壓力資料
        /// </summary>
        [DataMember]
        public bool BloodPressureDataFlag { get; set; }
        [DataMember]
        public DateTime NoticeDate { get; set; }
        /// <summary>
        /// ExamineDate and ExamineHeadSeq are nullable and independent of NoticeDate, which is a
        /// non-nullable DateTime.
        /// </summary>
        [DataMember]
        public DateTime? ExamineDate { get; set; }
        [DataMember]
        public long? ExamineHeadSeq { get; set; }

        //比對是否異常
        public class BloodPressure
        {
            /// <summary>
            /// Readings stay strings, so no numeric parsing or comparison happens here; the rank
            /// fields alone decide the color.
            /// </summary>
            public string SystolicBloodPressure { get; set; }
            public int? SystolicBloodPressureRank { get; set; }

            public Color SystolicBloodPressureRankColor
            {
                get
                {
                    // Black is used when the rank is null or matches none of the three
                    // ExamineStandardRankType values.
                    Color color = Color.Black;
                    // The switch compares the int against each ExamineStandardRankType member cast
                    // to int. For example, a rank equal to (int)ExamineStandardRankType.RedLight
                    // gives Red.
                    if (SystolicBloodPressureRank.HasValue)
                    {
                        switch (SystolicBloodPressureRank)
                        {
                            case (int)ExamineStandardRankType.Normal:
                                color = Color.Green;
                                break;
                            case (int)ExamineStandardRankType.YellowLight:
                                // A yellow-light systolic rank uses the explicit RGB color (240,
                                // 233, 46) rather than a named color.
                                color = Color.FromArgb(240, 233, 46);
                                break;                           
                            case (int)ExamineStandardRankType.RedLight:
                                color = Color.Red;
                                break;
                        }
                    }

                    return color;
                }
            }
            public string DiastolicBloodPressure { get; set; }
            public int? DiastolicBloodPressureRank { get; set; }
            public Color DiastolicBloodPressureRankColor
            {
                get
                {
                    // This is the same mapping as the systolic color, except that a yellow-light
                    // rank gives the named Color.Yellow. A null rank, or one that matches no case,
                    // stays black.
                    Color color = Color.Black;
                    if (DiastolicBloodPressureRank.HasValue)
                    {
                        switch (DiastolicBloodPressureRank)
                        {
                            case (int)ExamineStandardRankType.Normal:
                                color = Color.Green;
                                break;
                            case (int)ExamineStandardRankType.YellowLight:
                                color = Color.Yellow;
                                break;                           
                            case (int)ExamineStandardRankType.RedLight:
                                color = Color.Red;
                                break;
                        }
                    }

                    return color;
                }
            }

        }
    }
}
