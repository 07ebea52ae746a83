using System;
using NorreDor.HealthSteward.ViewModels;
using DralaTix;

namespace NorreDor.HealthStewardApp.ViewModels
{
    /// <summary>
    /// A news item of a list. Type is the NewsType number; Order places it among its list.
    /// </summary>
    public class NewsItemViewModel : ViewModelBase
    {
        public string RowId { get; set; }
        public int Order { get; set; }
        public int Type { get; set; }
        public string Title { get; set; }
        public string FullImage { get; set; }
        public string VideoUrl { get; set; }
        public DateTime PublishDatetime { get; set; }
        public string PublishDatetimeFormatText { get { return PublishDatetime.Format(DateTimeFormatType.YYYYMMDD2); } }
    }

    /// <summary>
    /// A news item with its content and whether the user keeps it as a favourite.
    /// </summary>
    public class NewsViewModel : NewsItemViewModel
    {
        public string HtmlSource { get; set; }
        public bool IsFavorite { get; set; }
    }
}
