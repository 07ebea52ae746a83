/*
 * Adds a profile picture source to reminder person and reminder list rows, falling back to the
 * member icon when the picture URL yields no image.
 */
using NorreDor.HealthSteward.ViewModels;
using Xamarin.Forms;

namespace NorreDor.HealthStewardApp.ViewModels
{
    public class HealthReminderPeopleViewModel : HealthReminderPeopleListViewModel
    {
        public ImageSource ProfilePictureSource
        {
            get
            {
                // A null result from Globals.GetImageFromUrl2 selects SvgImages.Member, the same
                // as in HealthReminderViewModel below.
                ImageSource src = Globals.GetImageFromUrl2(ProfilePicture);
                return src ?? SvgImages.Member;
            }
        }
    }

    public class HealthReminderViewModel : HealthReminderListViewModel
    {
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
