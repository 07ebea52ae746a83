/*
 * Holds the signed-in user's profile: token, name, role names, per-role identity subtypes,
 * authorization flags, picture URL, height and weight. Load builds it from a login response, and
 * Save stores it under the "UserProfile" key through TempPropertyManager and then initializes the
 * user cache. Clear removes it together with related local state. Private fields carry short
 * JsonProperty names and a private JsonConstructor, so Newtonsoft.Json can restore the object
 * without public setters.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using Newtonsoft.Json;
using Xamarin.Forms;
using System.Linq;
using NorreDor.HealthStewardApp.Sqlite;

namespace NorreDor.HealthStewardApp
{
    public class UserProfile
    {
        [JsonProperty("T")]
        private string _Token;
        [JsonProperty("N")]
        private string _Name;
        [JsonProperty("RI")]
        private string _RowId;
        [JsonProperty("PL")]
        private string _PictureUrl;
        /// <summary>
        ///  LoginIdentity 已經不能用了 
        ///  要替換的話 總結是Live Data 和static data 必須分開 
        /// </summary>
        [Obsolete]
        public IdentityType LoginIdentity { get; set; }
        [Obsolete]
        [JsonIgnore]
        public bool HasMultiIdentity { get { return false; } }
        [JsonProperty("RL")]
        private Dictionary<Role, string> _Roles;
        /// <summary>
        /// Has no JSON attribute, so Json.NET serializes it as a public property under its own name
        /// "CurrentRole".
        /// </summary>
        public Role CurrentRole { get; set; }
        [JsonProperty("FI")]
        private Dictionary<Role,List<IdentitySubType>> _Identities;
        [JsonProperty("AI")]
        private Dictionary<AuthorizationItemType, AuthorizationType> _AuthorizationItems;
        /// <summary>
        /// Excluded from JSON, so after deserialization the image is rebuilt from the URL on first
        /// access.
        /// </summary>
        [JsonIgnore]
        private ImageSource _ImageSource;
        [JsonProperty("HHT")]
        private double _Height;
        [JsonProperty("WHT")]
        private double _Weight;

        public string RowId
        {
            get { return _RowId; }
        }
        
        [JsonIgnore]
        public List<Role> Roles
        {
            get
            {
                // Returns null rather than an empty list when no roles are loaded; otherwise it
                // returns a new list of the dictionary keys.
                if (_Roles == null || _Roles.Count == 0)
                    return null;

                var _List = new List<Role>();
                foreach(var _R in _Roles.Keys)
                {
                    _List.Add(_R);
                }

                return _List;
            }
        }

        [JsonIgnore]
        public string Token
        {
            get { return _Token; }
        }
        
        [JsonIgnore]
        public string Name
        {
            get { return _Name; }
        }

        [JsonIgnore]
        public ImageSource Image
        {
            get
            {
                if (string.IsNullOrEmpty(_PictureUrl)) { return null; }
                // Built once and cached. An empty URL returns null without caching, so a URL set
                // later would still be honored.
                if (_ImageSource == null) { _ImageSource = _PictureUrl.GetImageFromUrl2(); }
                return _ImageSource;
            }
        }

        [JsonIgnore]
        public double Height
        {
            get { return _Height; }
        }
        [JsonIgnore]
        public double Weight { get { return _Weight; } }

        [JsonConstructor]
        private UserProfile()
        {
        }

        public static UserProfile Load(LoginResponseViewModel ByData)
        {
            // The Dictionary copy constructor throws ArgumentNullException on null input, so the
            // response must carry non-null Roles and Identities. AuthorizationItems alone is
            // allowed to be null.
            var _UserProfile = new UserProfile()
            {
                _Token = ByData.Token,
                _Name = ByData.Name,
                _Roles = new Dictionary<Role, string>(ByData.Roles),
                _Identities = new Dictionary<Role, List<IdentitySubType>>(ByData.Identities)
            };
            if (ByData.AuthorizationItems != null)
            {
                _UserProfile._AuthorizationItems = new Dictionary<AuthorizationItemType, AuthorizationType>(ByData.AuthorizationItems);
            } 
            _UserProfile._PictureUrl = ByData.PictureUrl;
            _UserProfile._Height = ByData.Height;
            _UserProfile._Weight = ByData.Weight;
            _UserProfile._RowId = ByData.AccountRowId;

            return _UserProfile;
        }

        public static void Clear()
        {
            // Removes the stored profile, resets the iOS-only pedometer upload flag, drops all
            // SQLite cache and clears the care-circle QR code.
            TempPropertyManager.Set<UserProfile>("UserProfile", null);
            if (Device.RuntimePlatform == Device.iOS)
            {
                TempPropertyManager.Set("iOSUploadPedometerData", false);
            }
            SQLiteConnector.RemoveAllCache();
            CareCircleSettingPage.ClearQRCode();
        }

        public async Task Save()
        {
            var _CrashlyticsDependency = DependencyService.Get<IFirebaseCrashlytics>();
            if (_CrashlyticsDependency != null)
                _CrashlyticsDependency.SetUserId(RowId);

            // The profile is stored before InitializeUserCache runs, and the Crashlytics user id
            // is set first only when that dependency is registered.
            TempPropertyManager.Set("UserProfile", this);
            await Globals.InitializeUserCache();
        }
        
        public string GetRoleName(Role ByRole)
        {
            if (_Roles == null || !_Roles.ContainsKey(ByRole))
                return null;

            return _Roles[ByRole];
        }

        public bool HasIdentity(Role ByRole, IdentitySubType ByIdentity)
        {
            if (_Identities == null || !_Identities.ContainsKey(ByRole))
                return false;

            var _IdentityList = _Identities[ByRole];
            if (_IdentityList == null || _IdentityList.Count == 0)
                return false;

            return _IdentityList.Contains(ByIdentity);
        }

        public bool CheckAuthorization(AuthorizationItemType ByItem, AuthorizationType ByType)
        {
            if (_AuthorizationItems == null || _AuthorizationItems.Count == 0 || !_AuthorizationItems.ContainsKey(ByItem))
                return false;

            // A bitwise flag test: every bit in ByType must be present. For example, a stored
            // value of 3 with ByType 1 gives 3 & 1 = 1, which is true. ByType 4 gives 0, which is
            // false. ByType 0 is true whenever the item key exists.
            return (_AuthorizationItems[ByItem] & ByType) == ByType;
        }


        public async void SaveDataAuth(Dictionary<AuthorizationItemType, AuthorizationType> ByDictionary)
        {
            if (ByDictionary == null || ByDictionary.Count == 0)
                return;

            if (_AuthorizationItems == null)
                _AuthorizationItems = new Dictionary<AuthorizationItemType, AuthorizationType>();

            // Merges into the existing map: matching keys are overwritten and new keys are added,
            // while items absent from ByDictionary are kept. A null or empty input returns before
            // saving.
            foreach (var _Pair in ByDictionary)
            {
                if (_AuthorizationItems.ContainsKey(_Pair.Key))
                {
                    _AuthorizationItems[_Pair.Key] = _Pair.Value;
                }
                else
                {
                    _AuthorizationItems.Add(_Pair.Key, _Pair.Value);
                }
            }
            // Persists the whole profile again so the merged authorization map is stored with it.
            await Save();
        }
    }
}
