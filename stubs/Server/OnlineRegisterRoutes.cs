// Part of the stand-in web API (see StewardServer.cs): the routes of online registration
// (api/OnlineRegister/…): the institutions ("MedicalInstitutions"), their divisions ("Divisions"),
// the clinic sessions of the next two weeks from each division's weekly timetable
// ("ClinicSessions": DayOfWeek 0 = Sunday, TimeSlot, Quota, ViewTime), whether a session still
// takes patients, booking one ("OnlineRegisters": the number is the count booked before, plus 1)
// and the account's basic data.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Newtonsoft.Json.Linq;
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;

namespace HealthSteward.Server
{
    public static class OnlineRegisterRoutes
    {
        private const int DaysAhead = 14;
        private const string DayNames = "日一二三四五六";

        [ApiRoute("api/OnlineRegister/MedicalInstitutionList", Open = true)]
        public static Reply MedicalInstitutionList(Call ByCall)
        {
            return Reply.Ok(ByCall.Store.Find("MedicalInstitutions"));
        }

        /// <summary>
        /// The divisions of the institution (Data: its RowId).
        /// </summary>
        [ApiRoute("api/OnlineRegister/DivisionList", Open = true)]
        public static Reply DivisionList(Call ByCall)
        {
            string RowId = ByCall.DataAs<string>();
            return Reply.Ok(ByCall.Store.Find("Divisions", x => (string)x["InstitutionRowId"] == RowId)
                .Select(x => new JObject { ["MajorName"] = x["MajorName"], ["MinorCode"] = x["MinorCode"], ["MinorName"] = x["MinorName"] }).ToList());
        }

        /// <summary>
        /// The division's sessions from tomorrow on, by date and time slot.
        /// </summary>
        [ApiRoute("api/OnlineRegister/ClinicInfoList", Open = true)]
        public static Reply ClinicInfoList(Call ByCall)
        {
            var Request = ByCall.DataAs<RegisterClinicInfoRequestViewModel>() ?? new RegisterClinicInfoRequestViewModel();
            var Sessions = ByCall.Store.Find("ClinicSessions", x => (string)x["InstitutionRowId"] == Request.RowId && (string)x["DivisionCode"] == Request.DivisionCode);
            var Result = new List<JObject>();
            for (var Date = DateTime.Today.AddDays(1); Date <= DateTime.Today.AddDays(DaysAhead); Date = Date.AddDays(1))
            {
                foreach (var Session in Sessions.Where(x => (int)x["DayOfWeek"] == (int)Date.DayOfWeek).OrderBy(x => (int)x["TimeSlot"]))
                {
                    Result.Add(new JObject
                    {
                        ["ClinicDate"] = Date,
                        ["DayOfWeek"] = DayNames[(int)Date.DayOfWeek].ToString(),
                        ["TimeSlot"] = ((int)Session["TimeSlot"]).ToString(),
                        ["ClinicCode"] = Session["ClinicCode"],
                        ["DoctorCode"] = Session["DoctorCode"],
                        ["DoctorName"] = Session["DoctorName"]
                    });
                }
            }
            return Reply.Ok(Result);
        }

        /// <summary>
        /// Item1: whether the session still takes patients; Item2: why not.
        /// </summary>
        [ApiRoute("api/OnlineRegister/CheckClinicStatus")]
        public static Reply CheckClinicStatus(Call ByCall)
        {
            var Request = ByCall.DataAs<RegisterClinicStatusRequestViewModel>() ?? new RegisterClinicStatusRequestViewModel();
            string Refusal = Check(ByCall, Request.RowId, Request.ClinicCode, Request.ClinicDate, Request.TimeSlot, out _);
            return Reply.Ok(new JObject { ["Item1"] = Refusal == null, ["Item2"] = Refusal ?? string.Empty });
        }

        /// <summary>
        /// Books the session for the account: Item1 the status, Item2 the number, the expected time
        /// and the account's name.
        /// </summary>
        [ApiRoute("api/OnlineRegister/Register")]
        public static Reply Register(Call ByCall)
        {
            var Request = ByCall.DataAs<OnlineRegisterRequestViewModel>();
            if (Request == null || string.IsNullOrEmpty(Request.IdNo))
            {
                return Reply.Fail(HttpStatusCode.BadRequest, "請輸入身分證字號");
            }
            string Refusal = Check(ByCall, Request.RowId, Request.ClinicCode, Request.ClinicDate, Request.TimeSlot, out JObject Session);
            if (Refusal != null)
            {
                return Reply.Ok(new JObject { ["Item1"] = (int)OnlineRegisterStatus.SaveDataError, ["Item2"] = null }, 0, Refusal);
            }
            var Record = JObject.FromObject(Request);
            Record["AccountRowId"] = ByCall.Account["AccountRowId"];
            Record["Name"] = ByCall.Account["Name"];
            Record["ViewNumber"] = (Booked(ByCall, Request.RowId, Request.ClinicCode, Request.ClinicDate, Request.TimeSlot) + 1).ToString();
            Record["ViewTime"] = Session["ViewTime"];
            ByCall.Store.Add("OnlineRegisters", Record);
            return Reply.Ok(new JObject
            {
                ["Item1"] = (int)OnlineRegisterStatus.Success,
                ["Item2"] = new JObject { ["Name"] = Record["Name"], ["ViewNumber"] = Record["ViewNumber"], ["ViewTime"] = Record["ViewTime"] }
            });
        }

        /// <summary>
        /// The account's ID number and birth date, when its record holds them.
        /// </summary>
        [ApiRoute("api/OnlineRegister/BasicData")]
        public static Reply BasicData(Call ByCall)
        {
            if (ByCall.Account["IdNo"] == null || ByCall.Account["BirthDate"] == null)
            {
                return Reply.Fail(HttpStatusCode.NotFound, "查無基本資料");
            }
            return Reply.Ok(new JObject { ["IdNo"] = ByCall.Account["IdNo"], ["BirthDate"] = ByCall.Account["BirthDate"] });
        }

        /// <summary>
        /// Null when the session exists on that date and is not full; otherwise the reason.
        /// </summary>
        private static string Check(Call ByCall, string ByRowId, string ByClinicCode, DateTime ByDate, int ByTimeSlot, out JObject BySession)
        {
            BySession = ByCall.Store.Find("ClinicSessions", x => (string)x["InstitutionRowId"] == ByRowId && (string)x["ClinicCode"] == ByClinicCode
                && (int)x["DayOfWeek"] == (int)ByDate.DayOfWeek && (int)x["TimeSlot"] == ByTimeSlot).FirstOrDefault();
            if (BySession == null || ByDate.Date <= DateTime.Today || ByDate.Date > DateTime.Today.AddDays(DaysAhead))
            {
                return "查無此門診時段";
            }
            if (Booked(ByCall, ByRowId, ByClinicCode, ByDate, ByTimeSlot) >= (int)BySession["Quota"])
            {
                return "此時段已額滿，請選擇其他時段";
            }
            return null;
        }

        private static int Booked(Call ByCall, string ByRowId, string ByClinicCode, DateTime ByDate, int ByTimeSlot)
        {
            return ByCall.Store.Find("OnlineRegisters").Count(x => (string)x["RowId"] == ByRowId && (string)x["ClinicCode"] == ByClinicCode
                && ((DateTime)x["ClinicDate"]).Date == ByDate.Date && (int)x["TimeSlot"] == ByTimeSlot);
        }
    }
}
