// Part of the stand-in web API (see StewardServer.cs): its records, held in memory and kept in a
// file in the app-data folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using Newtonsoft.Json.Linq;
using NorreDor.HealthSteward;

namespace HealthSteward.Server
{
    /// <summary>
    /// Collections of JSON records keyed by name, started from the data file: a JSON object whose
    /// every property is a collection, an array of records ("Accounts", "PrivacyPolicies", …);
    /// and the signed-in sessions, keyed by the token handed out at login. Both are kept in
    /// server.json in the app-data folder of the server's start (STEWARD_DATA_DIR, by default
    /// HealthSteward under the user's local application data), which the next start reads instead
    /// of the data file.
    /// </summary>
    public class Store
    {
        private readonly object _Gate = new object();
        private readonly Dictionary<string, List<JObject>> _Collections = new Dictionary<string, List<JObject>>();
        private readonly Dictionary<string, Session> _Sessions = new Dictionary<string, Session>();
        private string _File;

        /// <summary>
        /// The server's own public key (RSA: base64 of the DER of PKCS#1 RSAPublicKey), made at start.
        /// </summary>
        public string PublicKey { get; }

        private Store()
        {
            using (var Rsa = RSA.Create(2048))
            {
                PublicKey = Convert.ToBase64String(Rsa.ExportRSAPublicKey());
            }
        }

        public static Store Load(string ByDataFile)
        {
            var Result = new Store();
            string Folder = Environment.GetEnvironmentVariable("STEWARD_DATA_DIR");
            if (string.IsNullOrEmpty(Folder))
            {
                Folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "HealthSteward");
            }
            Directory.CreateDirectory(Folder);
            Result._File = Path.Combine(Folder, "server.json");
            var Records = JObject.Parse(File.ReadAllText(File.Exists(Result._File) ? Result._File : ByDataFile));
            foreach (var LoopProperty in Records.Properties().Where(x => x.Name != "Sessions"))
            {
                Result._Collections[LoopProperty.Name] = LoopProperty.Value.Children<JObject>().ToList();
            }
            foreach (var LoopSession in Records["Sessions"]?.Children<JObject>() ?? Enumerable.Empty<JObject>())
            {
                var Account = Result._Collections["Accounts"].FirstOrDefault(x => (string)x["AccountRowId"] == (string)LoopSession["AccountRowId"]);
                if (Account != null)
                {
                    Result._Sessions[(string)LoopSession["Token"]] = new Session(Account, ((string)LoopSession["CurrentRole"]).ToEnum());
                }
            }
            return Result;
        }

        /// <summary>
        /// Writes the records and the sessions, as they are now, to the server's file.
        /// </summary>
        public void Save()
        {
            lock (_Gate)
            {
                var Records = JObject.FromObject(_Collections);
                Records["Sessions"] = new JArray(_Sessions.Select(x => new JObject { ["Token"] = x.Key, ["AccountRowId"] = x.Value.Account["AccountRowId"], ["CurrentRole"] = x.Value.CurrentRole.ToString() }));
                File.WriteAllText(_File, Records.ToString());
            }
        }

        /// <summary>
        /// The records of the collection that match, copied.
        /// </summary>
        public List<JObject> Find(string ByCollection, Func<JObject, bool> ByPredicate = null)
        {
            lock (_Gate)
            {
                List<JObject> Records;
                if (!_Collections.TryGetValue(ByCollection, out Records))
                {
                    return new List<JObject>();
                }
                return Records.Where(ByPredicate ?? (x => true)).Select(x => (JObject)x.DeepClone()).ToList();
            }
        }

        public void Add(string ByCollection, JObject ByRecord)
        {
            lock (_Gate)
            {
                List<JObject> Records;
                if (!_Collections.TryGetValue(ByCollection, out Records))
                {
                    _Collections[ByCollection] = Records = new List<JObject>();
                }
                Records.Add((JObject)ByRecord.DeepClone());
            }
        }

        /// <summary>
        /// Removes the records of the collection that match; how many it removed.
        /// </summary>
        public int Remove(string ByCollection, Func<JObject, bool> ByPredicate)
        {
            lock (_Gate)
            {
                List<JObject> Records;
                return _Collections.TryGetValue(ByCollection, out Records) ? Records.RemoveAll(x => ByPredicate(x)) : 0;
            }
        }

        /// <summary>
        /// Changes the records of the collection that match, in place; returns how many there were.
        /// </summary>
        public int Update(string ByCollection, Func<JObject, bool> ByPredicate, Action<JObject> ByChange)
        {
            lock (_Gate)
            {
                List<JObject> Records;
                if (!_Collections.TryGetValue(ByCollection, out Records))
                {
                    return 0;
                }
                var Matches = Records.Where(ByPredicate).ToList();
                Matches.ForEach(ByChange);
                return Matches.Count;
            }
        }

        /// <summary>
        /// Signs the account in: a new token, the account's first role current. The session holds
        /// the account's record in "Accounts" itself, so what is changed there shows at once.
        /// </summary>
        public string OpenSession(JObject ByAccount)
        {
            string Token = Guid.NewGuid().ToString("N");
            var Roles = ByAccount["Roles"] as JObject;
            var Role = Roles == null || !Roles.HasValues ? default(Role) : Roles.Properties().First().Name.ToEnum();
            lock (_Gate)
            {
                List<JObject> Accounts;
                var Stored = _Collections.TryGetValue("Accounts", out Accounts) ? Accounts.FirstOrDefault(x => (string)x["AccountRowId"] == (string)ByAccount["AccountRowId"]) : null;
                _Sessions[Token] = new Session(Stored ?? ByAccount, Role);
            }
            return Token;
        }

        /// <summary>
        /// The session of the token, or null when it is unknown or signed out.
        /// </summary>
        public Session Session(string ByToken)
        {
            lock (_Gate)
            {
                Session Result;
                return ByToken != null && _Sessions.TryGetValue(ByToken, out Result) ? Result : null;
            }
        }

        public void CloseSession(string ByToken)
        {
            lock (_Gate)
            {
                _Sessions.Remove(ByToken);
            }
        }
    }

    /// <summary>
    /// A signed-in account and the role it acts in.
    /// </summary>
    public class Session
    {
        public Session(JObject ByAccount, Role ByRole)
        {
            Account = ByAccount;
            CurrentRole = ByRole;
        }

        public JObject Account { get; }

        public Role CurrentRole { get; set; }
    }

    static class RoleNames
    {
        public static Role ToEnum(this string ByName)
        {
            return (Role)Enum.Parse(typeof(Role), ByName);
        }
    }
}
