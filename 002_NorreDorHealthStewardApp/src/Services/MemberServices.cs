/*
 * Wraps the server's member, care-circle and guardian-message endpoints as static async calls for
 * the app's pages. Each method creates its own WebApiClient and builds a request with
 * CreateDataRequest from the signed-in user's token and, where given, a request model. It then
 * posts the request to one ApiLocation endpoint and hands back the DataResponse. No state is kept
 * between calls, so they can run in any order. Some calls turn an Unauthorized status into a null
 * result, and measurement results are mapped to view models whose icon is picked from the measure
 * type code.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthStewardApp.ViewModels;
using SkiaSharp;
using SkiaSharp.Views.Forms;
using DralaTix.Net;

namespace NorreDor.HealthStewardApp.Services
{
    /// <summary>
    /// Holds no fields; the only shared input is App.CurrentUser, read fresh on every call. Most
    /// methods dereference CurrentUser.Token directly, so they expect a signed-in user;
    /// GetMeasureRecentData and GetApplyingCareMemberList check App.HasUserProfile first.
    /// </summary>
    public static class MemberServices
    {
        /// <summary>
        /// Sends only the token, with no request model, and returns the server's response as is,
        /// whatever its status code.
        /// </summary>
        public static async Task<DataResponse<HospMemberDataViewModel>> GetHospMemberDataAsync()
        {
            var client = new WebApiClient();
            var user = App.CurrentUser;
            var request = client.CreateDataRequest(user.Token);

            return await client.PostAsync<HospMemberDataViewModel>(ApiLocation.GetHospMember, request);
        }

        /// <summary>
        /// ByModel goes into the request beside the token; there is no try/catch, so exceptions
        /// from PostAsync reach the caller directly.
        /// </summary>
        public static async Task<DataResponse<MemberViewModel>> GetMemberInfo( MemberRequestViewModel ByModel)
        {
            var client = new WebApiClient();
            var user = App.CurrentUser;
            var request = client.CreateDataRequest(user.Token, ByModel);

            return await client.PostAsync<MemberViewModel>(ApiLocation.MemberInfo, request);
        }

        /// <summary>
        /// 取得單一會員的資料段資訊
        /// </summary>
        /// <param name="ByModel"></param>
        /// <returns></returns>
        public static async Task<DataResponse<MemberDataSetReponseViewModel>> GetMemberSetData(MemberRequestViewModel ByModel)
        {
            var client = new WebApiClient();
            var user = App.CurrentUser;
            var request = client.CreateDataRequest(user.Token, ByModel);
            // The catch only rethrows, so network and deserialization exceptions still reach the
            // caller; only the Unauthorized status is handled here.
            try
            {
                var response = await client.PostAsync<MemberDataSetReponseViewModel>(ApiLocation.GetMembmerSetData, request);
                // An Unauthorized status gives null instead of a response, so callers must
                // null-check before reading StatusCode or Data; every other status, failures
                // included, is passed through unchanged.
                if (response.StatusCode ==System.Net.HttpStatusCode.Unauthorized )
                {
                    return null; 
                }
              
                return response;

            }catch(Exception ex)
            {
                throw ex; 
            }
        }

        /// <summary>
        /// Follows the same pattern as GetMemberSetData: null on Unauthorized, any other response
        /// returned unchanged, exceptions rethrown.
        /// </summary>
        public static async Task<DataResponse<MemberDetailBlockViewModel>> GetMemberDetailBlockData(MemberRequestViewModel ByModel)
        {
            var client = new WebApiClient();
            var user = App.CurrentUser;
            var request = client.CreateDataRequest(user.Token, ByModel);
            try
            {
                var response = await client.PostAsync<MemberDetailBlockViewModel>(ApiLocation.MemberDetailBlock, request);
                if (response.StatusCode == System.Net.HttpStatusCode.Unauthorized)
                {
                    return null; 
                }

                return response;

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        ///  取社照護圈聲明清單
        /// </summary>
        /// <returns></returns>
        public static async Task<DataResponse<List<MemberViewModel>>> GetMemberList(MemberRequestViewModel ByModel)
        {
            // Posts to the same MemberList endpoint as GetMemberNeedCompleteData; the two differ
            // only in whether IsNeedComplete is set on the model first.
            var client = new WebApiClient();
            var user = App.CurrentUser;
            var request = client.CreateDataRequest(user.Token, ByModel);

            try
            {
                return await client.PostAsync<List<MemberViewModel>>(ApiLocation.MemberList, request);
            }
            catch (Exception ex)
            {
                //網路相關的，應該要另外在ShowMessage進行判斷; 
                throw ex;
            }
        }


        /// <summary>
        /// 取得需要填寫問卷的 社照會員清單
        /// </summary>
        /// <returns></returns>
        public static async Task<DataResponse<List<MemberViewModel>>> GetMemberNeedCompleteData(MemberRequestViewModel ByModel)
        {
            var client = new WebApiClient();
            var user = App.CurrentUser;

            // The flag is set on the caller's own object before it is wrapped, so the model stays
            // marked afterwards; passing the same instance to GetMemberList later would send the
            // flag as well.
            ByModel.IsNeedComplete = true; 
            var request = client.CreateDataRequest(user.Token, ByModel);

            try
            {
                return await client.PostAsync<List<MemberViewModel>>(ApiLocation.MemberList, request);
            }
            catch
            {
                //網路相關的，應該要另外在ShowMessage進行判斷; 
                throw;
            }
        }
        /// <summary>
        /// 取得會員關係清單
        /// </summary>
        /// <returns></returns>
        public static async Task<DataResponse<List<MemberShipViewModel>>> GetMemberShipData()
        {
            // Token-only request; an Unauthorized response is returned like any other, not mapped
            // to null.
            var client = new WebApiClient();
            var user = App.CurrentUser;
            var request = client.CreateDataRequest(user.Token);

            try
            {
                return await client.PostAsync<List<MemberShipViewModel>>(ApiLocation.MemberShipList, request);
            }
            catch
            {
                //網路相關的，應該要另外在ShowMessage進行判斷; 
                throw;
            }
        }

        /// <summary>
        /// 取得服務站的清單
        /// </summary>
        /// <returns></returns>
        public static async Task<DataResponse<List<HealthStationItemResponseViewModel>>> GetHealthStationData()
        {
            // This is the only method in the class that logs an exception before rethrowing it.
            var client = new WebApiClient();
            var user = App.CurrentUser;
            var request = client.CreateDataRequest(user.Token);
            try
            {
                client.GetUrl(ApiLocation.OrgHealthStationList);
                return await client.PostAsync<List<HealthStationItemResponseViewModel>>(ApiLocation.OrgHealthStationList, request);
            }
            catch(Exception ex)
            {
                //網路相關的，應該要另外在ShowMessage進行判斷; 
                Logs.LogOfExceptionAsync(ex, false);
                // A bare throw rethrows the caught exception after the log call, so the caller
                // still sees the failure.
                throw;
            }
        }

        /// <summary>
        /// 取得個案的長照服務計畫
        /// </summary>
        /// <param name="ByModel"></param>
        /// <returns></returns>
        public static async Task<DataResponse<List<MemberLongCareServiceViewModel>>> GetLongCareServiceListData(MemberRequestViewModel ByModel)
        {
            // ByModel picks the case whose long-care service plan is listed; the response is
            // passed through as is.
            var client = new WebApiClient();
            var user = App.CurrentUser;
            var request = client.CreateDataRequest(user.Token, ByModel);
            try
            {
                return await client.PostAsync<List<MemberLongCareServiceViewModel>>(ApiLocation.MemberLongCareServiceList, request);
            }
            catch
            {
                //網路相關的，應該要另外在ShowMessage進行判斷; 
                throw;
            }
        }
        /// <summary>
        /// 上傳會員的個案同意
        /// </summary>
        /// <param name="ByModel"></param>
        /// <returns></returns>
        public static async Task<DataResponse> UpadteMemberConsentData(MemberRequestViewModel ByModel)
        {

            // Uses the non-generic PostAsync, so the result carries a status but no typed data;
            // there is no try/catch and no Unauthorized check.
            var client = new WebApiClient();
            var user = App.CurrentUser;

            var request = client.CreateDataRequest(user.Token, ByModel);

            return await client.PostAsync(ApiLocation.UploadMemberConsent, request);


        }

        /// <summary>
        /// Sends back the same model type that GetMemberSetData fetches, posted to the matching
        /// save endpoint.
        /// </summary>
        public static async Task<DataResponse> SaveMemberSetData(MemberDataSetReponseViewModel ByModel)
        {

            var client = new WebApiClient();
            var user = App.CurrentUser;

            var request = client.CreateDataRequest(user.Token, ByModel);

            return await client.PostAsync(ApiLocation.SaveMembmerSetData, request);


        }
        /// <summary>
        /// 寄送會員宣告行為
        /// </summary>
        /// <param name="ByModel"></param>
        /// <returns></returns>
        public static async Task<DataResponse> SendMemberNotice(MemberNoticeSendViewModel ByModel)
        {
            // Fire-and-report call: the caller only gets a plain DataResponse showing whether the
            // server accepted the notice.
            var client = new WebApiClient();
            var user = App.CurrentUser;
            var request = client.CreateDataRequest(user.Token, ByModel);

            return await client.PostAsync(ApiLocation.SendMemberNotice, request);

        }



        /// <summary>
        /// 取得會員最新的量測資料
        /// </summary>
        /// <param name="ByModel"></param>
        /// <returns></returns>
        public static async Task<List<CareCircleMeasureViewModel>> GetMeasureRecentData(MemberRequestViewModel ByModel)
        {

            var client = new WebApiClient();
            // With no user profile the token stays empty and the request is still sent, so this
            // call works without a signed-in user.
            var token = string.Empty;
            if (App.HasUserProfile)
                token = App.CurrentUser.Token;

            var request = client.CreateDataRequest(token, ByModel);


            // The server rows come back as response models and are converted to display view
            // models before returning, so callers get a bare list rather than a DataResponse.
            var response = await client.PostAsync<List<CareCircleMeasureResponseViewModel>>(ApiLocation.MemberExamineMeasure, request);

            // The conversion goes through CareCircleServices.ToMeasureViewModel, which the
            // care-circle pages call too; it hands on to the ToMeasureViewModel extension below.
            return CareCircleServices.ToMeasureViewModel(response.Data);
        }

        /// <summary>
        /// Extension that maps server measure rows to display rows. Null input gives null, and an
        /// empty list gives an empty list. Otherwise there is one output row per input item, in
        /// input order, with each field copied across one to one.
        /// </summary>
        internal static List<CareCircleMeasureViewModel> ToMeasureViewModel(this List<CareCircleMeasureResponseViewModel> ByModel)
        {
            if (ByModel == null)
            {
                return null;
            }

            var rows = new List<CareCircleMeasureViewModel>();

            foreach (var item in ByModel)
            {
                var row = new CareCircleMeasureViewModel();
                row.HeadSeq = item.HeadSeq;
                row.HeadRowId = item.HeadRowId;
                row.MeasureDate = item.MeasureDate;
                row.MeasureDateTime = item.MeasureDateTime;
                row.MeasureType = item.MeasureType;
                row.MeasureName = item.MeasureName;
                row.Unit = item.Unit;
                row.LeftMeasure = item.LeftMeasure;
                row.CenterMeasure = item.CenterMeasure;
                row.RightMeasure = item.RightMeasure;


                // Picks an icon by exact string match on the type code, e.g. MeasureType "2" gets
                // BloodSugarColored. A code with no case, such as "21", "01" or null, leaves
                // ImageSource at its default. Several codes share an icon: "3" and "4" use
                // Protein, "8" and "15" use WaterDrop, and "17" to "20" all use Thermometer.
                switch (row.MeasureType)
                {
                    case "1":
                        row.ImageSource = SvgImages.BloodPressureColored;
                        break;
                    case "2":
                        row.ImageSource = SvgImages.BloodSugarColored;
                        break;
                    case "3":
                        row.ImageSource =SvgImages.Protein;
                        break;
                    case "4":
                        row.ImageSource = SvgImages.Protein;
                        break;
                    case "5":
                        row.ImageSource = SvgImages.Liver;
                        break;
                    case "6":
                        row.ImageSource = SvgImages.Kidney;
                        break;
                    case "7":
                        row.ImageSource = SvgImages.WaterDrop75Filled;
                        break;
                    case "8":
                        row.ImageSource = SvgImages.WaterDrop; //尿酸
                        break;
                    case "9":
                        row.ImageSource = SvgImages.Eye;
                        break;
                    case "10":
                        row.ImageSource = SvgImages.BmiColored;
                        break;
                    case "11":
                        row.ImageSource = SvgImages.LineVariant;
                        break;
                    case "12":
                        row.ImageSource =  SvgImages.Examine_Human;
                        break;
                    case "13":
                        row.ImageSource = SvgImages.Examine_Board;
                        break;
                    case "14":
                        row.ImageSource = SvgImages.Needle;
                        break;
                    case "15":
                        row.ImageSource = SvgImages.WaterDrop;
                        break;
                    case "16":
                        row.ImageSource = SvgImages.ElectrocardiogramColored;
                        break;
                    case "17":
                        row.ImageSource = SvgImages.Thermometer;
                        break;

                    case "18":
                        row.ImageSource = SvgImages.Thermometer;
                        break;
                    case "19":
                        row.ImageSource = SvgImages.Thermometer;
                        break;
                    case "20":
                        row.ImageSource = SvgImages.Thermometer;
                        break;

                }
                // Set after the icon is chosen; the switch does not read this field, so the order
                // of these steps does not matter.
                row.RecordListData = item.RecordListData;
                rows.Add(row);
            }


            return rows;


        }

        /// <summary>
        /// 取得照護紀錄
        /// </summary>
        /// <returns></returns>
        public static async Task<DataResponse<List<MemberCareGroupViewModel>>> GetMemberGroupList()
        {
            // Token-only request to the care-group list; like GetMemberSetData, it returns null on
            // Unauthorized and passes other statuses through.
            var client = new WebApiClient();
            var user = App.CurrentUser;
            var request = client.CreateDataRequest(user.Token);
            try
            {
                var response = await client.PostAsync<List<MemberCareGroupViewModel>>(ApiLocation.MemberGroupList, request);
               
                if (response.StatusCode == System.Net.HttpStatusCode.Unauthorized)
                {
                    return null;
                }
                return response;
            }
            catch
            {
                //網路相關的，應該要另外在ShowMessage進行判斷; 
                throw;
            }
        }


       

        /// <summary>
        /// 取得照護圈成員詳細資料
        /// </summary>
        /// <param name="ByModel"></param>
        /// <returns></returns>
        public static async Task<DataResponse<MemberCareGroupViewModel>> GetMemberGroupDetail(MemberCareGroupRequestViewModel ByModel)
        {
            // ByModel selects which care-circle member to load; an Unauthorized status again
            // yields null rather than a response.
            var client = new WebApiClient();
            var user = App.CurrentUser;

            var request = client.CreateDataRequest(user.Token, ByModel);

            try
            {
                var response= await client.PostAsync<MemberCareGroupViewModel>(ApiLocation.MemberGroupDetail, request);
                if (response.StatusCode == System.Net.HttpStatusCode.Unauthorized)
                {
                    return null;
                }
                return response;
            }
            catch
            {
                //網路相關的，應該要另外在ShowMessage進行判斷; 
                throw;
            }
        }

        /// <summary>
        /// 移除照護圈的單一成員
        /// </summary>
        /// <param name="ByModel"></param>
        /// <returns></returns>
        public static async Task<DataResponse<string>> RemoveMemberGroupData(MemberCareGroupRequestViewModel ByModel)
        {
            // Returns the server's string payload in a DataResponse; an Unauthorized status is
            // passed through here, not turned into null.
            var client = new WebApiClient();
            var user = App.CurrentUser;

            var request = client.CreateDataRequest(user.Token, ByModel);

            try
            {
                return await client.PostAsync<string>(ApiLocation.RemoveGroupDetail, request);
            }
            catch
            {
                //網路相關的，應該要另外在ShowMessage進行判斷; 
                throw;
            }
        }

        /// <summary>
        ///  新增照護圈成員
        /// </summary>
        /// <param name="ByModel"></param>
        /// <returns></returns>
        public static async Task<DataResponse<string>> AddMemberGroupData(MemberCareGroupRequestViewModel ByModel)
        {
            // Mirrors RemoveMemberGroupData with the same request model type, posted to the add
            // endpoint instead; the result is a string payload wrapped in a DataResponse.
            var client = new WebApiClient();
            var user = App.CurrentUser;

            var request = client.CreateDataRequest(user.Token, ByModel);

            try
            {
                return await client.PostAsync<string>(ApiLocation.AddGroupDetail, request);
            }
            catch
            {
                //網路相關的，應該要另外在ShowMessage進行判斷; 
                throw;
            }
        }


        #region 家屬關懷訊息

        /// <summary>
        /// 取得家屬關懷慣用語
        /// </summary>
        /// <returns></returns>
        public static async Task<DataResponse<List<string>>> GetMemberMessagePhrase()
        {
            // Token-only request with no try/catch; the phrase list comes back as plain strings.
            var client = new WebApiClient();
            var user = App.CurrentUser;
            var request = client.CreateDataRequest(user.Token);
            return await client.PostAsync<List<string>>(ApiLocation.MemberMessagePhrase, request);
        }

        /// <summary>
        /// 增加會員自己的關懷慣用語
        /// </summary>
        /// <param name="ByModel"></param>
        /// <returns></returns>
        public static async Task<DataResponse<string>> AddMemberMessagePhrase(SendGuardianMessageRequestViewModel ByModel)
        {
            // Shares SendGuardianMessageRequestViewModel with the send, count and history calls
            // below; which fields matter is up to each endpoint.
            var client = new WebApiClient();
            var user = App.CurrentUser;
            var request = client.CreateDataRequest(user.Token, ByModel);

            try
            {
                return await client.PostAsync<string>(ApiLocation.AddMemberMessagePhrase, request); 

            }catch(Exception ex)
            {
                throw ex; 
            }
        }

        /// <summary>
        /// Posts the guardian message; the string result and status come straight from the server,
        /// with exceptions rethrown to the caller.
        /// </summary>
        public static async Task<DataResponse<string>> SendMemberMessage(SendGuardianMessageRequestViewModel ByModel)
        {
            var client = new WebApiClient();
            var user = App.CurrentUser;
            var request = client.CreateDataRequest(user.Token, ByModel);
            try
            {
                return await client.PostAsync<string>(ApiLocation.SendGuardianMessage, request);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The count is read as a long from the response data; no Unauthorized check is done, so
        /// callers inspect the status themselves.
        /// </summary>
        public static async Task<DataResponse< long>> GetMemberMessageCount(SendGuardianMessageRequestViewModel ByModel )
        {
            var client = new WebApiClient();
            var user = App.CurrentUser;
            var request = client.CreateDataRequest(user.Token, ByModel);
            try
            {
              
                return  await client.PostAsync<long>(ApiLocation.GetMessageMemberCount, request);
            }
            catch(Exception ex)
            {
                throw ex; 
            }
        }




        /// <summary>
        /// Returns the message history list wrapped in a DataResponse; exceptions from the post are
        /// rethrown.
        /// </summary>
        public static async Task<DataResponse<List<SendGuardianMessageResponseViewModel>>> GetGuardianMessageHistory(SendGuardianMessageRequestViewModel ByModel)
        {
            var client = new WebApiClient();
            var user = App.CurrentUser;
            var request = client.CreateDataRequest(user.Token, ByModel);
            try
            {
                return await client.PostAsync<List<SendGuardianMessageResponseViewModel>>(ApiLocation.GuardianMessageHistory, request);

            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        #endregion



        /// <summary>
        /// 取得照護圈，準備要新增成員的清單
        /// </summary>
        /// <param name="ByPage"></param>
        /// <returns></returns>
        public static async Task<List<ApplyingCareMemberViewModel>> GetApplyingCareMemberList(StandardPage ByPage)
        {

            // Unlike the other methods, this one checks authorization through the page passed in
            // and returns only the data list, not the DataResponse.
            var client = new WebApiClient();
            var token = string.Empty;
            if (App.HasUserProfile)
                token = App.CurrentUser.Token;

            // Token-only request; the token is empty when there is no user profile, as in
            // GetMeasureRecentData.
            var request = client.CreateDataRequest(token);


            var DataResponse = await client.PostAsync<List<ApplyingCareMemberViewModel>>(ApiLocation.ApplyingCareMember,request);

            // The page's CheckAuthorization is awaited with true; when it returns false the method
            // returns null, so a null result can mean the request was not authorized.
            if (!await ByPage.CheckAuthorization(DataResponse, true))
            {
                return null;
            }


            // Only the Data part is returned, so the status code and any server message are
            // dropped once the authorization check has passed.
            return DataResponse.Data; 
        }

    }
}
