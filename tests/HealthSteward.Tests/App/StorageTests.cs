/*
 * Tests check the per-user SQLite storage and the device keys that the app keeps between starts. A
 * sign-in is faked by saving a profile built from a hand-made login response, which is what the
 * user database is keyed by. The database is opened, written and read through SQLiteConnector, and
 * clearing the profile must delete its file. The key test compares the keys before and after a
 * simulated restart.
 */
using System.IO;
using System.Threading.Tasks;
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthStewardApp;
using NorreDor.HealthStewardApp.Sqlite;
using NorreDor.HealthStewardApp.Sqlite.Models;
using Xunit;

namespace HealthSteward.Tests.App
{
    [Collection(AppCollection.Name)]
    public class StorageTests
    {
        public StorageTests(AppCollection.Phone ByPhone)
        {
            // The fixture's server address is set before every test in this class, so a test
            // elsewhere that points the variable at another server does not affect these tests.
            System.Environment.SetEnvironmentVariable("STEWARD_API_URL", ByPhone.Server.Address);
        }

        /// <summary>
        /// Builds a login response with a token, the given row id and empty role and identity maps,
        /// then loads and saves it as the current profile without calling the server.
        /// </summary>
        private static async Task SignInAsync(string ByRowId)
        {
            var Login = new LoginResponseViewModel
            {
                Token = "token",
                AccountRowId = ByRowId,
                Roles = new System.Collections.Generic.Dictionary<NorreDor.HealthSteward.Role, string>(),
                Identities = new System.Collections.Generic.Dictionary<NorreDor.HealthSteward.Role, System.Collections.Generic.List<NorreDor.HealthSteward.IdentitySubType>>()
            };
            await UserProfile.Load(Login).Save();
        }

        [Fact]
        public async Task SignedInUserGetsOwnDatabaseThatLogoutRemoves()
        {
            await SignInAsync("user-a");
            // Each CreateByUser opens the database of the current profile, so it must follow the
            // sign-in.
            using (var Connector = SQLiteConnector.CreateByUser())
            {
                await Connector.Insert(new ComPeripheralPairedRecord { Id = "meter-1", Name = "FORA D40", Address = "00:11" });
            }

            using (var Connector = SQLiteConnector.CreateByUser())
            {
                Assert.Equal("FORA D40", (await Connector.FirstOrDefault<ComPeripheralPairedRecord>(x => x.Id == "meter-1")).Name);
                // The connection string is the database file's path, which is why File.Exists can
                // test it.
                Assert.True(File.Exists(Connector.ConnectionString));
                UserProfile.Clear();
                Assert.False(NorreDor.HealthStewardApp.App.HasUserProfile);
                // The file is gone even though this connector is still inside its using block.
                Assert.False(File.Exists(Connector.ConnectionString));
            }
        }

        [Fact]
        public async Task DeviceKeysAreKeptAcrossStarts()
        {
            await KeyStore.Initialize();
            await KeyStore.InitializeAes();
            byte[] PrivateKey = Globals.DevicePrivateKey, AesKey = Globals.AesKey;
            // Clearing all three globals stands in for a fresh start where nothing is in memory
            // yet.
            Globals.DevicePrivateKey = Globals.DevicePublicKey = Globals.AesKey = null;

            await KeyStore.Initialize();
            await KeyStore.InitializeAes();

            // The private and AES keys come back byte for byte, so the second Initialize read the
            // stored keys rather than making new ones.
            Assert.Equal(PrivateKey, Globals.DevicePrivateKey);
            Assert.Equal(AesKey, Globals.AesKey);
            // The public key is only checked for presence, because it is derived again rather than
            // compared.
            Assert.NotNull(Globals.DevicePublicKey);
        }
    }
}
