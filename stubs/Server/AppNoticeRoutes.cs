// Part of the stand-in web API (see StewardServer.cs): the routes of the notice centre
// (api/AppNotice/…): the account's notices by tab, and marking one read. Notices are the records of
// "AppNotices" whose AccountRowId is the account's; Status is true once read.
using System.Linq;
using Newtonsoft.Json.Linq;
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;

namespace HealthSteward.Server
{
    public static class AppNoticeRoutes
    {
        private const int PageSize = 10;

        /// <summary>
        /// The tab's notices, newest first (Unread: those not read; All: every one; another tab:
        /// those of its category), one page of them unless NotUsePaging.
        /// </summary>
        [ApiRoute("api/AppNotice/")]
        public static Reply List(Call ByCall)
        {
            var Request = ByCall.DataAs<AppNoticeListRequestViewModel>() ?? new AppNoticeListRequestViewModel();
            var List = ByCall.Store.Find("AppNotices", x => (string)x["AccountRowId"] == (string)ByCall.Account["AccountRowId"])
                .Where(x => Request.TabType == AppNoticeCategory.All
                    || (Request.TabType == AppNoticeCategory.Unread ? !(bool)x["Status"] : x["Category"].ToObject<AppNoticeCategory>() == Request.TabType))
                .OrderByDescending(x => (System.DateTime)x["NoticeDatetime"]);
            return Reply.Ok(Request.NotUsePaging ? List.ToList() : List.Skip((System.Math.Max(Request.CurrentPage, 1) - 1) * PageSize).Take(PageSize).ToList());
        }

        /// <summary>
        /// Marks the account's notice (Data: its RowId) read.
        /// </summary>
        [ApiRoute("api/AppNotice/Read")]
        public static Reply Read(Call ByCall)
        {
            string RowId = ByCall.DataAs<string>();
            ByCall.Store.Update("AppNotices", x => (string)x["RowId"] == RowId && (string)x["AccountRowId"] == (string)ByCall.Account["AccountRowId"], x => x["Status"] = true);
            return Reply.Ok();
        }
    }
}
