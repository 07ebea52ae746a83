using NorreDor.HealthSteward.ViewModels;
using DralaTix;
using Xamarin.Forms;

namespace NorreDor.HealthStewardApp.ViewModels
{
    /// <summary>
    /// A notice of the notice centre. Content's first line is its title and the rest its text;
    /// unread notices are marked by their colour.
    /// </summary>
    public class AppNoticeItemViewModel : AppNoticeItemResponseViewModel
    {
        public Color ReadColor { get { return Status ? Color.White : Color.LightYellow; } }
        public string NoticeDateFormatText
        {
            get
            {
                var Date = NoticeDatetime ?? NoticeDate;
                return Date.HasValue ? Date.Value.Format(DateTimeFormatType.Chinese_MDHM) : string.Empty;
            }
        }
        public string ContentTitle { get { return SplitContent()[0]; } }
        public string ContentTextData { get { var Parts = SplitContent(); return Parts.Length > 1 ? Parts[1] : string.Empty; } }

        private string[] SplitContent()
        {
            return (Content ?? string.Empty).Split(new[] { '\n' }, 2);
        }
    }
}
