/*
 * Summarizes one member for a health reminder people list: keys, name, an age value, organization,
 * profile picture, and two floats for reminder rate and reminder case count.
 */
using NorreDor.HealthSteward.ViewModels;

namespace NorreDor.HealthSteward.ViewModels
{
    public class HealthReminderPeopleListViewModel
    {
        public long MemberSeq { get; set; }
        public string MemberRowId { get; set; }
        public string MemberName { get; set; }
        public int MemberOld { get; set; }
        public string MemberOrg { get; set; }
        public float ReminderRate { get; set; }
        public float ReminderCaseCount { get; set; }
        public string ProfilePicture { get; set; }
    }
}
