using System.Runtime.Serialization;
using NorreDor.HealthSteward.ViewModels;
using Xamarin.Forms;

namespace NorreDor.HealthStewardApp.ViewModels
{
    /// <summary>
    /// A member as the organization's lists show it: the member's data, the contact person, where
    /// the member is cared for, and whether the member is checked in a pick list.
    /// </summary>
    public class MemberViewModel : MemberReponseViewModel
    {
        public bool DataChecked { get; set; }
        [DataMember]
        public string MemberContactRelationship { get; set; }
        [DataMember]
        public string MemberContactPhone { get; set; }
        [DataMember]
        public string MemberContactTel { get; set; }
        [DataMember]
        public string HospitalName { get; set; }
        [DataMember]
        public string OrganizationName { get; set; }
        [DataMember]
        public string ListOrganization { get; set; }
        [DataMember]
        public string MemberStartDay { get; set; }
        /// <summary>
        /// Falls back to the member icon when the picture cannot be loaded.
        /// </summary>
        public ImageSource ProfilePictureSource
        {
            get
            {
                ImageSource src = Globals.GetImageFromUrl2(ProfilePicture);
                return src ?? SvgImages.Member;
            }
        }
    }

    /// <summary>
    /// One number to call: whose it is (Relationship, MemberName) and the number itself.
    /// </summary>
    public class CallPhoneViewModel : ViewModelBase
    {
        public string Relationship { get; set; }
        public string MemberName { get; set; }
        public string TelPhone { get; set; }
    }
}
