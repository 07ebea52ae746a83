// Part of the stand-in web API (see StewardServer.cs): the routes of the news tab (api/News/…):
// the list by tab and keyword, an item's content, read marks and the unread badge, favourites,
// tags and the role check. News come from "News"; what an account read or keeps goes to
// "NewsReads" and "NewsFavorites".
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Newtonsoft.Json.Linq;
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;

namespace HealthSteward.Server
{
    public static class NewsRoutes
    {
        private const int PageSize = 10;

        /// <summary>
        /// One page of the tab (Latest: published in the last 30 days; Favorite: the account's
        /// favourites; All), newest first, whose title or tags hold the keyword.
        /// </summary>
        [ApiRoute("api/News")]
        public static Reply List(Call ByCall)
        {
            var Request = ByCall.DataAs<NewsItemRequestViewModel>() ?? new NewsItemRequestViewModel();
            var Favorites = FavoriteRowIds(ByCall);
            var List = ByCall.Store.Find("News", x => Visible(ByCall, x))
                .Where(x => string.IsNullOrEmpty(Request.Keyword) || ((string)x["Title"] ?? "").Contains(Request.Keyword) || Tags(x).Contains(Request.Keyword))
                .Where(x => Request.NewsTabType != NewsTabType.Latest || (DateTime)x["PublishDatetime"] >= DateTime.Now.AddDays(-30))
                .Where(x => Request.NewsTabType != NewsTabType.Favorite || Favorites.Contains((string)x["RowId"]))
                .OrderByDescending(x => (DateTime)x["PublishDatetime"])
                .Select(x => Item(ByCall, x))
                .Skip((Math.Max(Request.CurrentPage, 1) - 1) * PageSize).Take(PageSize).ToList();
            return Reply.Ok(List);
        }

        /// <summary>
        /// The item with its HTML content and whether the account keeps it.
        /// </summary>
        [ApiRoute("api/News/Content")]
        public static Reply Content(Call ByCall)
        {
            var Request = ByCall.DataAs<NewsRequestViewModel>();
            var News = Find(ByCall, Request?.RowId);
            if (News == null)
            {
                return Reply.Fail(HttpStatusCode.NotFound, "查無此則消息");
            }
            var Result = Item(ByCall, News);
            Result["HtmlSource"] = News["HtmlSource"];
            Result["IsFavorite"] = FavoriteRowIds(ByCall).Contains((string)News["RowId"]);
            return Reply.Ok(Result);
        }

        [ApiRoute("api/News/Read")]
        public static Reply Read(Call ByCall)
        {
            MarkRead(ByCall, ByCall.DataAs<string>());
            return Reply.Ok();
        }

        /// <summary>
        /// Marks the item (Data: its RowId) read and answers with the count still unread.
        /// </summary>
        [ApiRoute("api/News/ReadAndBadge")]
        public static Reply ReadAndBadge(Call ByCall)
        {
            MarkRead(ByCall, ByCall.DataAs<string>());
            return Badge(ByCall);
        }

        /// <summary>
        /// The count of news the account may see and has not read.
        /// </summary>
        [ApiRoute("api/News/Badge")]
        public static Reply Badge(Call ByCall)
        {
            var Reads = ByCall.Store.Find("NewsReads", x => (string)x["AccountRowId"] == AccountRowId(ByCall)).Select(x => (string)x["RowId"]).ToList();
            return Reply.Ok(ByCall.Store.Find("News", x => Visible(ByCall, x)).Count(x => !Reads.Contains((string)x["RowId"])));
        }

        /// <summary>
        /// Turns the account's favourite of the item (Data: its RowId) over; answers with the new
        /// state.
        /// </summary>
        [ApiRoute("api/News/Favorite")]
        public static Reply Favorite(Call ByCall)
        {
            string RowId = ByCall.DataAs<string>();
            if (Find(ByCall, RowId) == null)
            {
                return Reply.Fail(HttpStatusCode.NotFound, "查無此則消息");
            }
            bool IsFavorite = !FavoriteRowIds(ByCall).Contains(RowId);
            Func<JObject, bool> Mine = x => (string)x["AccountRowId"] == AccountRowId(ByCall) && (string)x["RowId"] == RowId;
            if (ByCall.Store.Update("NewsFavorites", Mine, x => x["On"] = IsFavorite) == 0)
            {
                ByCall.Store.Add("NewsFavorites", new JObject { ["AccountRowId"] = AccountRowId(ByCall), ["RowId"] = RowId, ["On"] = IsFavorite });
            }
            return Reply.Ok(IsFavorite);
        }

        /// <summary>
        /// Every tag of the news, once each.
        /// </summary>
        [ApiRoute("api/News/Tags")]
        public static Reply AllTags(Call ByCall)
        {
            return Reply.Ok(ByCall.Store.Find("News", x => Visible(ByCall, x)).SelectMany(Tags).Distinct().ToList());
        }

        /// <summary>
        /// The ten tags whose news were read most.
        /// </summary>
        [ApiRoute("api/News/HotTags")]
        public static Reply HotTags(Call ByCall)
        {
            var Reads = ByCall.Store.Find("NewsReads").Select(x => (string)x["RowId"]).ToList();
            var News = ByCall.Store.Find("News", x => Visible(ByCall, x));
            return Reply.Ok(News.SelectMany(Tags).Distinct()
                .OrderByDescending(Tag => News.Where(x => Tags(x).Contains(Tag)).Sum(x => Reads.Count(RowId => RowId == (string)x["RowId"])))
                .Take(10).ToList());
        }

        [ApiRoute("api/News/Permission")]
        public static Reply Permission(Call ByCall)
        {
            var News = ByCall.Store.Find("News", x => (string)x["RowId"] == ByCall.DataAs<string>()).FirstOrDefault();
            return News == null ? Reply.Fail(HttpStatusCode.NotFound, "查無此則消息") : Reply.Ok(Visible(ByCall, News));
        }

        /// <summary>
        /// Whether the account's role may see the item, and the item.
        /// </summary>
        [ApiRoute("api/News/PermissionAndGetItem")]
        public static Reply PermissionAndGetItem(Call ByCall)
        {
            var News = ByCall.Store.Find("News", x => (string)x["RowId"] == ByCall.DataAs<string>()).FirstOrDefault();
            if (News == null)
            {
                return Reply.Fail(HttpStatusCode.NotFound, "查無此則消息");
            }
            return Reply.Ok(new JObject { ["Item1"] = Visible(ByCall, News), ["Item2"] = Item(ByCall, News) });
        }

        private static string AccountRowId(Call ByCall)
        {
            return (string)ByCall.Account["AccountRowId"];
        }

        /// <summary>
        /// A news record names the roles that may see it in "Roles"; without them everyone may.
        /// </summary>
        private static bool Visible(Call ByCall, JObject ByNews)
        {
            var Roles = ByNews["Roles"] as JArray;
            return Roles == null || Roles.Count == 0 || Roles.Any(x => (string)x == ByCall.Session.CurrentRole.ToString());
        }

        private static JObject Find(Call ByCall, string ByRowId)
        {
            return ByCall.Store.Find("News", x => (string)x["RowId"] == ByRowId && Visible(ByCall, x)).FirstOrDefault();
        }

        private static IEnumerable<string> Tags(JObject ByNews)
        {
            return (ByNews["Tags"] as JArray ?? new JArray()).Select(x => (string)x);
        }

        private static List<string> FavoriteRowIds(Call ByCall)
        {
            return ByCall.Store.Find("NewsFavorites", x => (string)x["AccountRowId"] == AccountRowId(ByCall) && (bool)x["On"])
                .Select(x => (string)x["RowId"]).ToList();
        }

        private static void MarkRead(Call ByCall, string ByRowId)
        {
            if (Find(ByCall, ByRowId) != null && !ByCall.Store.Find("NewsReads", x => (string)x["AccountRowId"] == AccountRowId(ByCall) && (string)x["RowId"] == ByRowId).Any())
            {
                ByCall.Store.Add("NewsReads", new JObject { ["AccountRowId"] = AccountRowId(ByCall), ["RowId"] = ByRowId });
            }
        }

        /// <summary>
        /// A list item (NewsItemViewModel) of the record; Order is its place among all news, newest
        /// first, so it orders every list the same way.
        /// </summary>
        private static JObject Item(Call ByCall, JObject ByNews)
        {
            return new JObject
            {
                ["RowId"] = ByNews["RowId"],
                ["Order"] = 1 + ByCall.Store.Find("News").Count(x => (DateTime)x["PublishDatetime"] > (DateTime)ByNews["PublishDatetime"]),
                ["Type"] = (int)ByNews["Type"].ToObject<NewsType>(),
                ["Title"] = ByNews["Title"],
                ["FullImage"] = ByNews["FullImage"],
                ["VideoUrl"] = ByNews["VideoUrl"],
                ["PublishDatetime"] = ByNews["PublishDatetime"]
            };
        }
    }
}
