// Part of the stand-in web API (see StewardServer.cs): the routes of the resource finder
// (api/GovermentResource/…): the resources of "GovermentResources" and the count of their uses.
using System.Linq;
using System.Net;

namespace HealthSteward.Server
{
    public static class GovermentResourceRoutes
    {
        /// <summary>
        /// Every resource, the most used first.
        /// </summary>
        [ApiRoute("api/GovermentResource/")]
        public static Reply List(Call ByCall)
        {
            return Reply.Ok(ByCall.Store.Find("GovermentResources").OrderByDescending(x => (int?)x["Counter"] ?? 0).ToList());
        }

        /// <summary>
        /// Counts one more use of the resource (Data: its RowId).
        /// </summary>
        [ApiRoute("api/GovermentResource/AddCounter")]
        public static Reply AddCounter(Call ByCall)
        {
            string RowId = ByCall.DataAs<string>();
            int Changed = ByCall.Store.Update("GovermentResources", x => (string)x["RowId"] == RowId, x => x["Counter"] = ((int?)x["Counter"] ?? 0) + 1);
            return Changed == 0 ? Reply.Fail(HttpStatusCode.NotFound, "查無此資源") : Reply.Ok();
        }
    }
}
