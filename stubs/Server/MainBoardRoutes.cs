// Part of the stand-in web API (see StewardServer.cs): the personal dashboard: api/MainBoard
// (its blocks, in the account's order when it has saved one) and api/MainBoard/Save.
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;

namespace HealthSteward.Server
{
    public static class MainBoardRoutes
    {
        /// <summary>
        /// The dashboard: the account's blocks by Sort, and its care-membership status.
        /// </summary>
        [ApiRoute("api/MainBoard")]
        public static Reply MainBoard(Call ByCall)
        {
            return Reply.Ok(new MainBoardResponseViewModel
            {
                MainBoardBlocks = Blocks(ByCall).OrderBy(x => x.Sort).ToList(),
                ApplyCareMemberStatus = ByCall.Account["ApplyCareMemberStatus"]?.ToObject<MemberCareApplyStatus?>()
            });
        }

        /// <summary>
        /// Keeps the account's blocks as posted: their order (Sort) and which are shown (Enabled);
        /// a block not posted (the dashboard posts only those it shows) stays as it was.
        /// </summary>
        [ApiRoute("api/MainBoard/Save")]
        public static Reply Save(Call ByCall)
        {
            string AccountRowId = (string)ByCall.Account["AccountRowId"];
            var Posted = ByCall.DataAs<List<MainBoardBlockViewModel>>();
            var Kept = Blocks(ByCall).Where(x => !Posted.Any(p => p.RowId == x.RowId));
            ByCall.Store.Remove("MainBoardSettings", x => (string)x["AccountRowId"] == AccountRowId);
            ByCall.Store.Add("MainBoardSettings", new JObject { ["AccountRowId"] = AccountRowId, ["Blocks"] = JArray.FromObject(Posted.Concat(Kept)) });
            return Reply.Ok();
        }

        /// <summary>
        /// The blocks the account saved ("MainBoardSettings"), else those of "MainBoardBlocks".
        /// </summary>
        private static List<MainBoardBlockViewModel> Blocks(Call ByCall)
        {
            string AccountRowId = (string)ByCall.Account["AccountRowId"];
            var Saved = ByCall.Store.Find("MainBoardSettings", x => (string)x["AccountRowId"] == AccountRowId).FirstOrDefault();
            return Saved == null
                ? ByCall.Store.Find("MainBoardBlocks").Select(x => x.ToObject<MainBoardBlockViewModel>()).ToList()
                : Saved["Blocks"].ToObject<List<MainBoardBlockViewModel>>();
        }
    }
}
