// A stand-in for the Plugin.ContactService package, written for this project. The phone's address
// book is a JSON file named by environment variable STEWARD_CONTACTS, an array of
// { "Name": "...", "Number": "...", "Numbers": ["...", ...] }; there are no contacts when it is unset.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Plugin.ContactService.Shared;

namespace Plugin.ContactService
{
    public static class CrossContactService
    {
        public static bool IsSupported
        {
            get { return true; }
        }

        public static IContactService Current { get; } = new ContactServiceImplementation();
    }

    public class ContactServiceImplementation : IContactService
    {
        public Task<IList<Contact>> GetContactListAsync()
        {
            var FilePath = Environment.GetEnvironmentVariable("STEWARD_CONTACTS");
            IList<Contact> Result = string.IsNullOrWhiteSpace(FilePath)
                ? new List<Contact>()
                : JsonConvert.DeserializeObject<List<Contact>>(File.ReadAllText(FilePath)) ?? new List<Contact>();
            return Task.FromResult(Result);
        }
    }
}

namespace Plugin.ContactService.Shared
{
    public interface IContactService
    {
        Task<IList<Contact>> GetContactListAsync();
    }

    public class Contact
    {
        public string Name { get; set; }

        public string Number { get; set; }

        public IList<string> Numbers { get; set; } = new List<string>();
    }
}
