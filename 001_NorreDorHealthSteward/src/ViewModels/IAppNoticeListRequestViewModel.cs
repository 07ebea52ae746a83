/*
 * Paged request for app notices: TabType picks the category, CurrentPage the page, and
 * NotUsePaging is a flag for listing without pages.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using DralaTix;

namespace NorreDor.HealthSteward.ViewModels
{
    public interface IAppNoticeListRequestViewModel : IViewModel, INotifyPropertyChanged
    {
		[System.Runtime.Serialization.DataMember]
		AppNoticeCategory TabType { get; set; }
		[System.Runtime.Serialization.DataMember]
		int CurrentPage { get; set; }
		[System.Runtime.Serialization.DataMember]
		bool NotUsePaging { get; set; }
    }
}
