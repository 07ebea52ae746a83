// Part of the stand-in web API (see StewardServer.cs): the routes of the standard values (標準值設定)
// the staff set for their members: the limits of a reading, and the daily notices of no reading.
// A standard value is a record of "StandardSettings" in the form of
// ExamineStandardItemListResponseViewModel, with its MemberRowId (none: the organization's, for
// every member) and its measure type (MeasureType, MeasureName); the notice rules those of
// "NoticeRules".
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net;
using DralaTix;
using Newtonsoft.Json.Linq;
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;

namespace HealthSteward.Server
{
    public static class StandardSettingRoutes
    {
        private const string Settings = "StandardSettings";

        /// <summary>
        /// The measure type of an examination code, and its name: blood pressure, blood glucose,
        /// body measures, or the other examinations.
        /// </summary>
        private static Tuple<string, string> MeasureTypeOf(string ByCode)
        {
            if (ByCode.StartsWith("BP") || ByCode == DayNoticeExamineType.BloodPressure.ToString())
                return Tuple.Create("1", "血壓");
            if (ByCode.StartsWith("BG") || ByCode == "HbA1c" || ByCode == DayNoticeExamineType.BloodSugar.ToString())
                return Tuple.Create("2", "血糖");
            if (ByCode == "BMI" || ByCode == "BF" || ByCode == "19")
                return Tuple.Create("10", "體位");
            return Tuple.Create("13", "檢驗");
        }

        /// <summary>
        /// A member's standard values (Data: the member's RowId) and the organization's, by measure
        /// type.
        /// </summary>
        [ApiRoute("api/StandardSetting/MemberStandardSettingData")]
        public static Reply MemberData(Call ByCall)
        {
            var Member = Records.Member(ByCall.Store, ByCall.DataAs<string>());
            if (Member == null)
                return Reply.Fail(HttpStatusCode.NotFound, "查無此會員");
            return Reply.Ok(ByCall.Store.Find(Settings, x => string.IsNullOrEmpty((string)x["MemberRowId"]) || (string)x["MemberRowId"] == (string)Member["RowId"])
                .GroupBy(x => (string)x["MeasureType"]).OrderBy(x => x.Key)
                .Select(x => new JObject
                {
                    ["MeasureType"] = x.Key,
                    ["MeasureName"] = x.First()["MeasureName"],
                    ["StandardItemList"] = new JArray(x)
                }).ToList());
        }

        /// <summary>
        /// The organization's standard values, by measure type.
        /// </summary>
        [ApiRoute("api/StandardSetting/StandardSettingData")]
        public static Reply OrganizationData(Call ByCall)
        {
            return Reply.Ok(ByCall.Store.Find(Settings, x => string.IsNullOrEmpty((string)x["MemberRowId"])).ToList());
        }

        /// <summary>
        /// Switches a standard value (ExamineStandardUpdateEnabledRequestViewModel) on or off.
        /// </summary>
        [ApiRoute("api/StandardSetting/UpdateExamineStandardEnabled")]
        public static Reply UpdateEnabled(Call ByCall)
        {
            var Request = ByCall.DataAs<ExamineStandardUpdateEnabledRequestViewModel>();
            int Count = ByCall.Store.Update(Settings, x => (string)x["RowId"] == Request?.RowId, x => x["Enabled"] = Request.Enabled);
            return Count == 0 ? Reply.Fail(HttpStatusCode.NotFound, "查無此標準值設定") : Reply.Ok();
        }

        [ApiRoute("api/StandardSetting/StandardSettingItemRemove")]
        public static Reply Remove(Call ByCall)
        {
            var Request = ByCall.DataAs<ExamineStandardUpdateEnabledRequestViewModel>();
            int Count = ByCall.Store.Remove(Settings, x => (string)x["RowId"] == Request?.RowId);
            return Count == 0 ? Reply.Fail(HttpStatusCode.NotFound, "查無此標準值設定") : Reply.Ok();
        }

        [ApiRoute("api/StandardSetting/MemberStandardSettingItemAdd")]
        public static Reply AddForMember(Call ByCall)
        {
            var Request = ByCall.DataAs<StandardSettingAddRequestViewModel>();
            var Member = Records.Member(ByCall.Store, Request?.MemberRowId);
            return Member == null ? Reply.Fail(HttpStatusCode.NotFound, "查無此會員") : Add(ByCall, Request, Member);
        }

        [ApiRoute("api/StandardSetting/StandardSettingItemAdd")]
        public static Reply AddForOrganization(Call ByCall)
        {
            var Request = ByCall.DataAs<StandardSettingAddRequestViewModel>();
            return Request == null ? Reply.Fail(HttpStatusCode.BadRequest, "沒有標準值資料") : Add(ByCall, Request, null);
        }

        /// <summary>
        /// Keeps a new standard value: the limits of an examination (LimitValue), or the notice of a
        /// day with no reading of a kind (DayAfterNotice) under a notice rule.
        /// </summary>
        private static Reply Add(Call ByCall, StandardSettingAddRequestViewModel ByRequest, JObject ByMember)
        {
            var Record = new JObject
            {
                ["RowId"] = Records.NewRowId(),
                ["Seq"] = Records.NextSeq(ByCall.Store, Settings, "Seq"),
                ["MemberRowId"] = ByMember?["RowId"],
                ["MemberSeq"] = ByMember?["MemberSeq"],
                ["SourceType"] = (int)ByRequest.SourceType,
                ["Enabled"] = true,
                ["LastModifyDate"] = DateTime.Now,
                ["ValueFormat"] = "0.##"
            };
            string Code;
            if (ByRequest.SourceType == StandardSettingSourceType.LimitValue)
            {
                if (string.IsNullOrEmpty(ByRequest.ExamineCode) || (!ByRequest.LowerLimit.HasValue && !ByRequest.UpperLimit.HasValue))
                    return Reply.Fail(HttpStatusCode.BadRequest, "請輸入下限值/上限值");
                Code = ByRequest.ExamineCode;
                Record["CodeName"] = (string)ByCall.Store.Find("ExamineItems", x => (string)x["Code"] == Code).FirstOrDefault()?["Name"] ?? Code;
                Record["LowerLimit"] = ByRequest.LowerLimit;
                Record["LowerOperator"] = ByRequest.LowerOperator;
                Record["UpperLimit"] = ByRequest.UpperLimit;
                Record["UpperOperator"] = ByRequest.UpperOperator;
                Record["Rank"] = ByRequest.ExamineRank;
            }
            else if (ByRequest.SourceType == StandardSettingSourceType.DayAfterNotice)
            {
                var Rule = ByCall.Store.Find("NoticeRules", x => (long)x["Seq"] == ByRequest.NoticeRuleMasterSeq).FirstOrDefault();
                if (Rule == null || ByRequest.DayNoticeMinorCode == DayNoticeExamineType.None)
                    return Reply.Fail(HttpStatusCode.BadRequest, "請選擇提醒天數");
                Code = ByRequest.DayNoticeMinorCode.ToString();
                Record["CodeName"] = ByRequest.DayNoticeMinorCode.GetAttribute<DescriptionAttribute>().Description;
                Record["Description"] = Rule["Description"];
                Record["NoticeRuleMasterSeq"] = ByRequest.NoticeRuleMasterSeq;
            }
            else
            {
                return Reply.Fail(HttpStatusCode.BadRequest, "請選擇量測項目類別");
            }
            var MeasureType = MeasureTypeOf(Code);
            Record["Code"] = Code;
            Record["MeasureType"] = MeasureType.Item1;
            Record["MeasureName"] = MeasureType.Item2;
            ByCall.Store.Add(Settings, Record);
            return Reply.Ok();
        }

        [ApiRoute("api/StandardSetting/GetDayNoticeRuleItem")]
        public static Reply NoticeRules(Call ByCall)
        {
            return Reply.Ok(ByCall.Store.Find("NoticeRules", x => ((int?)x["Enabled"] ?? 1) == 1));
        }
    }
}
