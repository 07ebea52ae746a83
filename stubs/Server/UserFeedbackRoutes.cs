// Part of the stand-in web API (see StewardServer.cs): the route of problem reports
// (api/UserFeedback/Save): each report is kept in "UserFeedbacks" with the account that sent it.
using System;
using System.Net;
using Newtonsoft.Json.Linq;
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;

namespace HealthSteward.Server
{
    public static class UserFeedbackRoutes
    {
        [ApiRoute("api/UserFeedback/Save")]
        public static Reply Save(Call ByCall)
        {
            var Request = ByCall.DataAs<UserFeedbackRequestViewModel>();
            if (Request == null || Request.Type == FeedbackType.None || string.IsNullOrEmpty(Request.Subject) || string.IsNullOrEmpty(Request.Content))
            {
                return Reply.Fail(HttpStatusCode.BadRequest, "請填寫分類、主旨與內容");
            }
            var Record = JObject.FromObject(Request);
            Record["RowId"] = Guid.NewGuid().ToString();
            Record["AccountRowId"] = ByCall.Account["AccountRowId"];
            Record["CreateDateTime"] = DateTime.Now;
            ByCall.Store.Add("UserFeedbacks", Record);
            return Reply.Ok();
        }
    }
}
