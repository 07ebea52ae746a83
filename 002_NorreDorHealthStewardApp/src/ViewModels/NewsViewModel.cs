using System;
using System.Runtime.Serialization;
using NorreDor.HealthSteward.ViewModels;
using DralaTix;

namespace NorreDor.HealthStewardApp.ViewModels
{
    /// <summary>
    /// A news item of a list. Type is the NewsType number; Order places it among its list. As
    /// ViewModelBase is a [DataContract], the fields the server sends are [DataMember]s.
    /// </summary>
    public class NewsItemViewModel : ViewModelBase
    {
        [DataMember]
        public string RowId { get; set; }
        [DataMember]
        public int Order { get; set; }
        [DataMember]
        public int Type { get; set; }
        [DataMember]
        public string Title { get; set; }
        [DataMember]
        public string FullImage { get; set; }
        [DataMember]
        public string VideoUrl { get; set; }
        [DataMember]
        public DateTime PublishDatetime { get; set; }
        public string PublishDatetimeFormatText { get { return PublishDatetime.Format(DateTimeFormatType.YYYYMMDD2); } }
    }

    /// <summary>
    /// A news item with its content and whether the user keeps it as a favourite.
    /// </summary>
    public class NewsViewModel : NewsItemViewModel
    {
        [DataMember]
        public string HtmlSource { get; set; }
        [DataMember]
        public bool IsFavorite { get; set; }
    }
}
