// Part of the stand-in web API (see StewardServer.cs): the citizen card (市民卡) sign-in:
// api/StewardAuth/PostRequestCdoe hands out a request code, with which the app opens the card's
// login page; the card's site (not stood in: no identity provider here) then leaves the signed-in
// member on that request in "CitizenCardRequests" ("Member": the EvrivexCardMemberData), and the
// app exchanges the code for it (/PostAuthByRequestCode, /PostRegistByRequestCode,
// /PostAuthDoBindingByRequestCode; /PostAuth takes the older authorization id, "AuthId"). A code
// with no member answers no data.
using System;
using System.Linq;
using Newtonsoft.Json.Linq;
using NorreDor.HealthSteward.ViewModels;

namespace HealthSteward.Server
{
    public static class CitizenCardRoutes
    {
        [ApiRoute("api/StewardAuth/PostRequestCdoe", Open = true)]
        public static Reply RequestCode(Call ByCall)
        {
            string Code = Guid.NewGuid().ToString("N");
            ByCall.Store.Add("CitizenCardRequests", new JObject { ["RequestCode"] = Code, ["DateTime"] = DateTime.Now });
            return Reply.Ok(Code);
        }

        [ApiRoute("api/StewardAuth/PostAuthByRequestCode", Open = true)]
        public static Reply AuthByRequestCode(Call ByCall)
        {
            return Member(ByCall, "RequestCode");
        }

        [ApiRoute("api/StewardAuth/PostRegistByRequestCode", Open = true)]
        public static Reply RegistByRequestCode(Call ByCall)
        {
            return Member(ByCall, "RequestCode");
        }

        [ApiRoute("api/StewardAuth/PostAuthDoBindingByRequestCode", Open = true)]
        public static Reply BindingByRequestCode(Call ByCall)
        {
            return Member(ByCall, "RequestCode");
        }

        [ApiRoute("api/StewardAuth/PostAuth", Open = true)]
        public static Reply AuthByAuthId(Call ByCall)
        {
            return Member(ByCall, "AuthId");
        }

        /// <summary>
        /// The member the card's site left on the request whose ByKey is the posted code.
        /// </summary>
        private static Reply Member(Call ByCall, string ByKey)
        {
            string Code = ByCall.DataAs<string>();
            var Request = ByCall.Store.Find("CitizenCardRequests", x => !string.IsNullOrEmpty(Code) && (string)x[ByKey] == Code).FirstOrDefault();
            return Reply.Ok(Request?["Member"]?.ToObject<EvrivexCardMemberData>());
        }
    }
}
