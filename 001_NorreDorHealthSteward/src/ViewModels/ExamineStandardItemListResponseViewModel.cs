/*
 * Describes one examine standard entry: its group, code, value limits with their comparison
 * operators, unit, rank, validity window, and sex and age ranges. It also derives two display
 * strings from those values. LimitSettingText turns the limits and operators into readable text
 * and formats each number with ValueFormat. If the entry comes from an examine notice item, it
 * shows Description instead. RankText reads the Description attribute of the Rank enum value. Both
 * derived properties are computed on every read, so they follow the current field values.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using static DralaTix.Enums;

namespace NorreDor.HealthSteward.ViewModels
{
    public class ExamineStandardItemListResponseViewModel
    {
        [DataMember]
        public long Seq { get; set; }
        [DataMember]
        public string Group { get; set; }
        [DataMember]
        public string Code { get; set; }
        [DataMember]
        public string CodeName { get; set; }
        [DataMember]
        public string ValueType { get; set; }
        /// <summary>
        /// LowerLimit and UpperLimit pair with LowerOperator and UpperOperator. The operators are
        /// nullable ints, compared against the lower and upper operator enums cast to int.
        /// </summary>
        [DataMember]
        public decimal? LowerLimit { get; set; }
        [DataMember]
        public int? LowerOperator { get; set; }
        [DataMember]
        public decimal? UpperLimit { get; set; }
        [DataMember]
        public int? UpperOperator { get; set; }
        [DataMember]
        public string LimitSettingText
        {
            // Picks one of three paths: a notice-item source, both limits present, or at most one
            // limit present. Any combination that matches no case leaves the empty string.
            get
            {
                // Starts empty, so unmatched operator pairs or no limits at all give an empty
                // string rather than null.
                string text = string.Empty;
                //如果字典來源是用檢驗項目，返回註解
                if (this.SourceType == StandardSettingSourceType.ExamineNoticeItem)
                {
                    // For notice-item sources the limits and operators are ignored, and a null
                    // Description is returned as null.
                    text = this.Description;
                }
                else
                {
                    //1·如果上下界限都有資料，並且使用者都有連接
                    if (this.UpperLimit.HasValue && this.LowerLimit.HasValue)
                    {
                        // The four pair checks are separate ifs, but each tests a different
                        // operator pair, so at most one assigns. If either operator is null or has
                        // another value, none match and the text stays empty. Example: LowerLimit
                        // 3.5 with GreaterThanOrEqualTo, UpperLimit 5.5 with LessThanOrEqualTo and
                        // ValueFormat "0.0" gives "3.5~5.5".
                        if (this.UpperOperator == (int)ExamineStandardUpperOperatorType.LessThanOrEqualTo && this.LowerOperator == (int)ExamineStandardLowerOperatorType.GreaterThanOrEqualTo)
                        {
                            //當上下界限有連結的時候須以LowerLimitt ~ UpperLimit 這樣顯示
                            text = this.LowerLimit.Value.ToString(this.ValueFormat) + "~" + this.UpperLimit.Value.ToString(this.ValueFormat);
                        }
                        //如果使用者有設定自定義大於等於並且小於
                        if (this.UpperOperator == (int)ExamineStandardUpperOperatorType.LessThan && this.LowerOperator == (int)ExamineStandardLowerOperatorType.GreaterThanOrEqualTo)
                        {
                            // Mixed or exclusive bounds spell out both operators, and these three
                            // forms end with a trailing space while the range form does not.
                            // Example: lower 4 with GreaterThanOrEqualTo, upper 6 with LessThan
                            // and ValueFormat "0" gives ">= 4 < 6 ".
                            text = ">= " + this.LowerLimit.Value.ToString(this.ValueFormat) + " < " + this.UpperLimit.Value.ToString(this.ValueFormat) + " ";
                        }
                        //如果使用者有設定自定義大於並且小於等於
                        if (this.UpperOperator == (int)ExamineStandardUpperOperatorType.LessThanOrEqualTo && this.LowerOperator == (int)ExamineStandardLowerOperatorType.GreaterThan)
                        {
                            text = "> " + this.LowerLimit.Value.ToString(this.ValueFormat) + " <= " + this.UpperLimit.Value.ToString(this.ValueFormat) + " ";
                        }
                        //如果使用者有設定自定義大於並且小於
                        if (this.UpperOperator == (int)ExamineStandardUpperOperatorType.LessThan && this.LowerOperator == (int)ExamineStandardLowerOperatorType.GreaterThan)
                        {
                            text = "> " + this.LowerLimit.Value.ToString(this.ValueFormat) + " < " + this.UpperLimit.Value.ToString(this.ValueFormat) + " ";
                        }
                    }
                    else
                    {
                        //2·可能只有單一界限，如果LowerLimit存在，才判斷該數
                        if (this.LowerLimit.HasValue)
                        {
                            // This is reached only when the two limits are not both set, so at
                            // most one of this block and the upper-limit block runs. GreaterThan
                            // gives "> value" and GreaterThanOrEqualTo gives ">= value".
                            switch (this.LowerOperator)
                            {
                                //如果小於，則寫「> XXX」
                                case (int)ExamineStandardLowerOperatorType.GreaterThan:
                                    text = "> " + this.LowerLimit.Value.ToString(this.ValueFormat);
                                    break;
                                //如果小於等於，則寫「>= XXX」
                                case (int)ExamineStandardLowerOperatorType.GreaterThanOrEqualTo:
                                    text = ">= " + this.LowerLimit.Value.ToString(this.ValueFormat);
                                    break;
                                default:
                                    // A null or unlisted LowerOperator shows the bare number with
                                    // no operator.
                                    text = this.LowerLimit.Value.ToString(this.ValueFormat);
                                    break;
                            }
                        }
                        //3·可能只有單一界限，如果UpperLimit存在，才判斷該數
                        if (this.UpperLimit.HasValue)
                        {
                            // LowerLimit is null whenever this runs, so it never overwrites
                            // lower-limit text. Example: UpperLimit 120 with LessThan and
                            // ValueFormat "0" gives "< 120".
                            switch (this.UpperOperator)
                            {
                                //如果大於，則寫「< XXX」
                                case (int)ExamineStandardUpperOperatorType.LessThan:
                                    text = "< " + this.UpperLimit.Value.ToString(this.ValueFormat);
                                    break;
                                //如果大於等於，則寫「<= XXX」
                                case (int)ExamineStandardUpperOperatorType.LessThanOrEqualTo:
                                    text = "<= " + this.UpperLimit.Value.ToString(this.ValueFormat);
                                    break;
                                default:
                                    // A null or unlisted UpperOperator shows the bare number.
                                    text = this.UpperLimit.Value.ToString(this.ValueFormat);
                                    break;
                            }
                        }
                    }

                }
                return text;
            }
        }
        [DataMember]
        public string CheckReference { get; set; }
        [DataMember]
        public string Unit { get; set; }
        [DataMember]
        public string Description { get; set; }
        [DataMember]
        public ExamineStandardRankType Rank { get; set; }

        [DataMember]
        public string RankText
        {
            get
            {
                string text = string.Empty;

                // Replaces the empty start value with the text of the DescriptionAttribute on the
                // current Rank enum member, read through the GetAttribute extension.
                text = Rank.GetAttribute<DescriptionAttribute>().Description;
                return text;
            }
        }
        [DataMember]
        public DateTime? ValidDateBegin { get; set; }
        [DataMember]
        public DateTime? ValidDateEnd { get; set; }
        [DataMember]
        public int? Sex { get; set; }
        [DataMember]
        public int? AgeBegin { get; set; }
        [DataMember]
        public int? AgeEnd { get; set; }
        [DataMember]
        public int? CaseFlags { get; set; }
        /// <summary>
        /// The numeric format string that LimitSettingText passes to decimal.ToString for every
        /// limit it shows. A null or empty value falls back to the general format.
        /// </summary>
        [DataMember]
        public string ValueFormat { get; set; }
        [DataMember]
        public DateTime LastModifyDate { get; set; }
        [DataMember]
        public long? MemberSeq { get; set; }
        [DataMember]
        public long? AccountMasterSeq { get; set; }
        /// <summary>
        /// Chooses the LimitSettingText path: ExamineNoticeItem shows Description, and any other
        /// source formats the limits.
        /// </summary>
        [DataMember]
        public StandardSettingSourceType SourceType { get; set; }
        [DataMember]
        public bool Enabled { get; set; }
        [DataMember]
        public string RowId { get; set; }
    }
}
