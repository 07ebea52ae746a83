/*
 * Adds a formatted match date and a profile picture with a member-icon fallback to a matched
 * member record.
 */
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthStewardApp;
using DralaTix;
using Xamarin.Forms;

namespace NorreDor.HealthStewardApp.ViewModels
{
    public class MatchMemberViewModel : MatchMemberResponseViewModel
    {
        public string DateFormatText
        {
            get
            {
                // Without a TransformMatchDateTime the text is empty rather than a placeholder
                // such as "--".
                if (TransformMatchDateTime != null)
                    return TransformMatchDateTime.Value.Format(DateTimeFormatType.Chinese_MDHM);
                return string.Empty;
            }
        }
        public ImageSource ProfilePictureSource
        {
            get
            {
                ImageSource src = Globals.GetImageFromUrl2(ProfilePicture);
                return src ?? SvgImages.Member;
            }
        }
    }
}
