/*
 * Handles sign-in, sign-out, token validation and role switching against the web API, and keeps
 * the stored user profile in step with the answers. Login, Logout and ValidationToken try the
 * device's last known position and send null coordinates if that lookup throws; the login-type
 * calls also send the device identifier, platform and notification token. ValidationToken can
 * reload and save the profile from the server's reply, and Logout clears it. ChangeRole picks a
 * role, posts it through LoginByRole and saves the user only when the server answers OK.
 */
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthStewardApp.ViewModels;
using NorreDor.HealthStewardApp;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using NorreDor.HealthStewardApp.Services;
using System.Net;
using DralaTix.Net;

namespace NorreDor.HealthStewardApp.Services
{
    public static class LoginServices
    {
        public static async Task<LoginResult> Login(LoginViewModel ByViewModel)
        {
            var WebApiClient = new WebApiClient();
            WebApiClient.Timeout = 30 * 1000;
            // The caller's view model is changed in place: the device id, notification token and
            // platform overwrite whatever it held.
            ByViewModel.DeviceId = DeviceInfo.DeviceIdentifier;
            ByViewModel.NotificationToken = Globals.NotificationToken;
            ByViewModel.Platform = DeviceInfo.DevicePlatformType;
            double? Latitude = null;
            double? Longitude = null;
            // Location is optional. Any exception from the lookup is swallowed, including the one
            // thrown when a null location's Latitude is read, and both coordinates then stay null.
            try
            {
                var location = await LocationManager.GetLastKnownLocationAsync();
                Latitude = location.Latitude;
                Longitude = location.Longitude;
            }
            catch { }
            ByViewModel.Latitude = Latitude;
            ByViewModel.Longitude = Longitude;
            var Request = WebApiClient.CreateDataRequest(ByViewModel);
            // LoginResult wraps the whole response, so the caller sees both the status and the
            // data; nothing is caught here.
            return new LoginResult(await WebApiClient.PostAsync<LoginResponseViewModel>(ApiLocation.Login, Request));
        }

        /// <summary>
        /// Sets the same device fields as Login but sends no location and sets no timeout, and only
        /// the boolean Data is returned, without the status.
        /// </summary>
        public static async Task<bool> ValidationSameBindingTypeLoginIn(LoginViewModel ByViewModel)
        {
            var WebApiClient = new WebApiClient();
            ByViewModel.DeviceId = DeviceInfo.DeviceIdentifier;
            ByViewModel.NotificationToken = Globals.NotificationToken;
            ByViewModel.Platform = DeviceInfo.DevicePlatformType;
            var Request = WebApiClient.CreateDataRequest(ByViewModel);
            var Respone = await WebApiClient.PostAsync<bool>(ApiLocation.ValidationSameBindingTypeLoginIn, Request);
            return Respone.Data;
        }

        public static async Task<EvrivexCardMemberData> LoginByAuthId(string AuthID)
        {
            var WebApiClient = new WebApiClient();
            WebApiClient.Timeout = 30 * 1000;
            // Only Data is returned, so the status code of the call is not passed back to the
            // caller.
            var Request = WebApiClient.CreateDataRequest<string>(AuthID);
            var DataResponse = await WebApiClient.PostAsync<EvrivexCardMemberData>(ApiLocation.StewardAuth, Request);
            return DataResponse.Data;
        }

        public static async Task<EvrivexCardMemberData> LoginByRequestCode(string ByRequestCode)
        {
            var WebApiClient = new WebApiClient();
            WebApiClient.Timeout = 30 * 1000;
            // LoginByRequestCode, RegistByRequestCode and GetBindingDataByRequestCode differ only
            // in their endpoint: each posts the code and returns the member data.
            var Request = WebApiClient.CreateDataRequest<string>(ByRequestCode);
            var DataResponse = await WebApiClient.PostAsync<EvrivexCardMemberData>(ApiLocation.StewardAuthRequestCode, Request);
            return DataResponse.Data;
        }

        public static async Task<EvrivexCardMemberData> RegistByRequestCode(string ByRequestCode)
        {
            var WebApiClient = new WebApiClient();
            WebApiClient.Timeout = 30 * 1000;
            var Request = WebApiClient.CreateDataRequest<string>(ByRequestCode);
            var DataResponse = await WebApiClient.PostAsync<EvrivexCardMemberData>(ApiLocation.StewardRegistRequestCode, Request);
            return DataResponse.Data;
        }

        public static async Task<EvrivexCardMemberData> GetBindingDataByRequestCode(string ByRequestCode)
        {
            var WebApiClient = new WebApiClient();
            WebApiClient.Timeout = 30 * 1000;
            var Request = WebApiClient.CreateDataRequest<string>(ByRequestCode);
            var DataResponse = await WebApiClient.PostAsync<EvrivexCardMemberData>(ApiLocation.StewardAuthBindingRequestCode, Request);
            return DataResponse.Data;
        }

        public static async Task<string> GetRequestCode()
        {
            var WebApiClient = new WebApiClient();
            WebApiClient.Timeout = 30 * 1000;
            // The cast makes the null argument bind as a string.
            var Request = WebApiClient.CreateDataRequest((string)null);
            var DataResponse = await WebApiClient.PostAsync<string>(ApiLocation.EvrivexCardLoginRequestCode, Request);
            return DataResponse.Data;
        }


        /// <summary>
        /// Only the HTTP status is returned, and ChangeRole treats anything other than OK as a
        /// failed switch.
        /// </summary>
        public static async Task<HttpStatusCode> LoginByRole(string ByToken, Role ByRole)
        {
            var WebApiClient = new WebApiClient();
            var Request = WebApiClient.CreateDataRequest(ByToken, ByRole);
            var DataResponse = await WebApiClient.PostAsync(ApiLocation.LoginByRole, Request);
            return DataResponse.StatusCode;
        }

        public static async Task Logout()
        {
            var CurrentUser = App.CurrentUser;
            // With no current user nothing is posted and UserProfile.Clear is not called.
            if (CurrentUser != null)
            {
                string Token = CurrentUser.Token;
                var WebApiClient = new WebApiClient();
                LoginViewModel ViewModel = new LoginViewModel();
                double? Latitude = null;
                double? Longitude = null;
                try
                {
                    var location = await LocationManager.GetLastKnownLocationAsync();
                    Latitude = location.Latitude;
                    Longitude = location.Longitude;
                }
                catch { }
                ViewModel.Latitude = Latitude;
                ViewModel.Longitude = Longitude;
                // Globals.SetDeviceInfo fills the device fields of this fresh view model, where
                // Login sets them one by one.
                Globals.SetDeviceInfo(ViewModel);
                var Request = WebApiClient.CreateDataRequest(Token, ViewModel);
                // A failed logout post is only logged. UserProfile.Clear still runs, so the local
                // sign-out happens whether or not the server call succeeded.
                try
                {
                    await WebApiClient.PostAsync(ApiLocation.Logout, Request); ;
                }
                catch (Exception ByException)
                {
                    Logs.LogOfExceptionAsync(ByException, true);
                }
                UserProfile.Clear();
            }
        }

        /// <summary>
        /// Returns null when nobody is signed in; otherwise a LoginResult built from the response,
        /// whatever its status.
        /// </summary>
        public static async Task<LoginResult> ValidationToken(bool RefreshUserProfile = false)
        {
            var User = App.CurrentUser;
            if (User != null)
            {
                // The role is captured before the request so that a profile reloaded from the
                // server keeps the role chosen locally, unless that role was Role.None.
                Role CurrentRole = User.CurrentRole;
                var WebApiClient = new WebApiClient();
                double? Latitude = null;
                double? Longitude = null;
                try
                {
                    var location = await LocationManager.GetLastKnownLocationAsync();
                    Latitude = location.Latitude;
                    Longitude = location.Longitude;
                }
                catch { }
                ValidationTokenViewModel ViewModel = new ValidationTokenViewModel();
                ViewModel.Item1 = DeviceInfo.DeviceIdentifier;
                ViewModel.Item2 = DeviceInfo.DevicePlatformType;
                ViewModel.Item3 = Globals.NotificationToken;
                ViewModel.Item4 = Latitude;
                ViewModel.Item5 = Longitude;
                var Request = WebApiClient.CreateDataRequest(User.Token, ViewModel);
                var Response = await WebApiClient.PostAsync<LoginResponseViewModel>(ApiLocation.ValidationToken, Request);
                LoginResult Result = new LoginResult(Response);
                // The stored profile is rewritten only when the caller asks for it and the server
                // returned data; a null Data leaves it untouched.
                if (Response.Data != null)
                {
                    if (RefreshUserProfile)
                    {
                        var Profile = UserProfile.Load(Response.Data);
                        if (CurrentRole != Role.None)
                        {
                            Profile.CurrentRole = CurrentRole;
                        }
                        await Profile.Save();
                    }
                }
                return Result;
            }
            return null;
        }

        /// <summary>
        /// Returns the role now in effect, or Role.None when the user makes no choice or the switch
        /// fails.
        /// </summary>
        public static async Task<Role> ChangeRole(StandardPage ByPage)
        {
            var User = App.CurrentUser;
            var roles = new List<string>();
            // A null role list leaves the name list empty.
            var userRoles = User.Roles;
            if (userRoles != null)
                foreach (Role role in userRoles)
                {
                    roles.Add(User.GetRoleName(role));
                }

            if (roles.Count > 1)
            {
                var Result = await ByPage.DisplayActionSheet("請選擇一個登入角色", "取消", null, roles.ToArray());
                var SelectedItem = Result;
                // A dismissed sheet (null or empty result) and a tap on the cancel label "取消" both
                // count as no choice.
                if (string.IsNullOrEmpty(SelectedItem) || SelectedItem.Equals("取消"))
                {
                    await ByPage.ShowMessage("請選擇一個登入角色");
                    return Role.None;
                }
                // The chosen name is mapped back to a Role by comparing GetRoleName for each role.
                // If two roles share a name the first one in list order wins, and if none matches
                // FirstOrDefault yields the enum's default value.
                User.CurrentRole = (from c in userRoles.Select(r => new { r = r, Name = User.GetRoleName(r) })
                                    where c.Name.Equals(SelectedItem)
                                    select c.r).FirstOrDefault();

            }
            else
            {
                // With zero or one role the user is not asked, and Family is set whatever role
                // they hold.
                User.CurrentRole = Role.Family;
            }
            // ShowLoadingUI is cleared in finally, so the indicator goes away after success, a
            // non-OK status or an exception.
            bool Fail = false;
            ByPage.ShowLoadingUI = true;
            try
            {
                // Only an OK status saves the user; CurrentRole was already assigned in memory
                // before this call.
                if (await LoginServices.LoginByRole(User.Token, User.CurrentRole) == HttpStatusCode.OK)
                {
                    //切換角色成功
                    await User.Save();
                }
                else
                {
                    Fail = true;
                }
            }
            catch (Exception ByException)
            {
                Logs.LogOfExceptionAsync(ByException);
                Fail = true;
            }
            finally
            {
                ByPage.ShowLoadingUI = false;
            }
            if (Fail)
            {
                await ByPage.ShowMessage("角色切換失敗，請稍後再試");
                return Role.None;
            }
            return User.CurrentRole;
        }
    }
}
