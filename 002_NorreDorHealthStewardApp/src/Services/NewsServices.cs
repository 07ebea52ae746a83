/*
 * Wraps the news endpoints of the server in static async calls, one per endpoint. Every method
 * follows the same path: it creates a new WebApiClient, takes the token from App.CurrentUser when
 * App.HasUserProfile is true and otherwise uses an empty string, and builds a data request from
 * that token and any payload. It then posts the request to an ApiLocation endpoint and hands the
 * DataResponse back unchanged. The only state shared between methods is the current user read from
 * App, so calls can be made in any order.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

using Newtonsoft.Json;

using DralaTix.Net;
using DralaTix.Barcode;
using Plugin.Media;

namespace NorreDor.HealthStewardApp.Services
{
    /// <summary>
    /// Holds no fields, so each call stands alone and keeps nothing between calls.
    /// </summary>
    public static class NewsServices
    {
        /// <summary>
        /// 取得消息通知清單
        /// </summary>
        /// <param name="ByCurrentPage">目前頁數</param>
        /// <returns></returns>
        public static async Task<DataResponse<List<ViewModels.NewsItemViewModel>>> GetNewsList(int ByCurrentPage, HealthSteward.NewsTabType ByTab, string ByKeyword)
        {
            WebApiClient client = new WebApiClient();

            // The token stays empty when no profile is loaded, and the request is still sent, just
            // without a user token; the same guard repeats in each method below.
            string Token = string.Empty;
            if (App.HasUserProfile)
            {
                Token = App.CurrentUser.Token;
            }
            // The tab, page number and keyword go together in one NewsItemRequestViewModel; the
            // page number is passed on as given, with no range check here.
            var APIResult = await client.PostAsync<List<ViewModels.NewsItemViewModel>>(ApiLocation.News,
                client.CreateDataRequest<HealthSteward.ViewModels.NewsItemRequestViewModel>(Token,
                new HealthSteward.ViewModels.NewsItemRequestViewModel
                {
                    NewsTabType = ByTab,
                    CurrentPage = ByCurrentPage,
                    Keyword = ByKeyword
                })
                );

            // The response is returned as received, so callers check its status and Data
            // themselves.
            return APIResult;
        }

        public static async Task<DataResponse<ViewModels.NewsViewModel>> GetNews(string ByRowId)
        {
            WebApiClient client = new WebApiClient();
            string Token = string.Empty;
            if (App.HasUserProfile)
            {
                Token = App.CurrentUser.Token;
            }

            // Only the row id is wrapped in a NewsRequestViewModel here, while the read, favorite
            // and permission calls below send the bare row-id string.
            var APIResult = await client.PostAsync<ViewModels.NewsViewModel>(ApiLocation.NewsContent,
                client.CreateDataRequest<HealthSteward.ViewModels.NewsRequestViewModel>(Token,
                new HealthSteward.ViewModels.NewsRequestViewModel
                {
                    RowId = ByRowId
                })
                );

            return APIResult;
        }

        /// <summary>
        /// Marked Obsolete; SetReadAndGetBadge sends the same bare row-id payload to
        /// NewsReadAndBadge and returns a typed int as well.
        /// </summary>
        [Obsolete]
        public static async Task<DataResponse> SetRead(string ByRowId)
        {
            WebApiClient client = new WebApiClient();

            string Token = string.Empty;
            if (App.HasUserProfile)
            {
                Token = App.CurrentUser.Token;
            }

            // The untyped PostAsync overload is used, so the response carries no typed Data.
            var APIResult = await client.PostAsync(ApiLocation.NewsRead,
                client.CreateDataRequest<string>(Token,
                ByRowId)
                );

            return APIResult;
        }

        public static async Task<DataResponse<int>> SetReadAndGetBadge(string ByRowId)
        {
            WebApiClient client = new WebApiClient();

            string Token = string.Empty;
            if (App.HasUserProfile)
            {
                Token = App.CurrentUser.Token;
            }

            var APIResult = await client.PostAsync<int>(ApiLocation.NewsReadAndBadge,
                client.CreateDataRequest<string>(Token,
                ByRowId)
                );

            return APIResult;
        }

        public static async Task<DataResponse<bool>> SetFavorite(string ByRowId)
        {
            WebApiClient client = new WebApiClient();
            
            string Token = string.Empty;
            if (App.HasUserProfile)
            {
                Token = App.CurrentUser.Token;
            }

            // The bool in the response comes straight from the NewsFavorite endpoint; this method
            // does not read or change it.
            var APIResult = await client.PostAsync<bool>(ApiLocation.NewsFavorite,
                client.CreateDataRequest<string>(Token,
                ByRowId)
                );

            return APIResult;
        }

        public static async Task<DataResponse<int>> GetBadge()
        {
            WebApiClient client = new WebApiClient();

            string Token = string.Empty;
            if (App.HasUserProfile)
            {
                Token = App.CurrentUser.Token;
            }

            // The request is built from the token alone, because this call has no payload; GetTags
            // and GetHotTags use the same overload.
            var APIResult = await client.PostAsync<int>(ApiLocation.NewsBadge,
                client.CreateDataRequest(Token)
                );

            return APIResult;
        }

        public static async Task<DataResponse<List<string>>> GetTags()
        {
            WebApiClient client = new WebApiClient();

            string Token = string.Empty;
            if (App.HasUserProfile)
            {
                Token = App.CurrentUser.Token;
            }

            var APIResult = await client.PostAsync<List<string>>(ApiLocation.NewsTags,
                client.CreateDataRequest(Token)
                );

            return APIResult;
        }

        public static async Task<DataResponse<bool>> CheckPermission(string ByRowId)
        {
            WebApiClient client = new WebApiClient();

            string Token = string.Empty;
            if (App.HasUserProfile)
            {
                Token = App.CurrentUser.Token;
            }

            // Returns only the bool; CheckPermissionAndGetItem below sends the same row id and
            // also gets the item back.
            var APIResult = await client.PostAsync<bool>(ApiLocation.NewsPermission,
                client.CreateDataRequest<string>(Token,
                ByRowId)
                );

            return APIResult;
        }

        public static async Task<DataResponse<Tuple<bool, ViewModels.NewsItemViewModel>>> CheckPermissionAndGetItem(string ByRowId)
        {
            WebApiClient client = new WebApiClient();

            string Token = string.Empty;
            if (App.HasUserProfile)
            {
                Token = App.CurrentUser.Token;
            }

            // The Data of the response is a Tuple whose Item1 is the bool and whose Item2 is the
            // NewsItemViewModel.
            var APIResult = await client.PostAsync<Tuple<bool, ViewModels.NewsItemViewModel>>(ApiLocation.NewsPermissionAndGetItem,
                client.CreateDataRequest<string>(Token,
                ByRowId)
                );

            return APIResult;
        }

        public static async Task<DataResponse<List<string>>> GetHotTags()
        {
            WebApiClient client = new WebApiClient();

            string Token = string.Empty;
            if (App.HasUserProfile)
            {
                Token = App.CurrentUser.Token;
            }

            // Same shape as GetTags, but it posts to NewsHotTags.
            var APIResult = await client.PostAsync<List<string>>(ApiLocation.NewsHotTags,
                client.CreateDataRequest(Token)
                );

            return APIResult;
        }
    }
}
