/*
 * Loads one care-circle reminder by its body row id and shows it on the page. The constructor
 * builds the XAML and starts Initialize, which creates the member view model before awaiting
 * LoadData. LoadData fetches the reminder, checks the response's authorization, copies member
 * fields into that view model for the member header, and fills the list with the reminder's detail
 * rows. Any exception during loading is logged and shown to the user.
 */
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthStewardApp.Services;
using NorreDor.HealthStewardApp.ViewModels;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using DralaTix.Net;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CareCircleReminderDetailView : StandardPage
    {
        private CareCircleReminderDetailViewModel _ReminderData = null;
        private MemberReponseViewModel _ResponseViewModel = null;

        public CareCircleReminderDetailView(long ByBodyRowId)
        {
            InitializeComponent();
            // Initialize is async void, so the constructor returns before the data arrives and the
            // page first appears empty.
            Initialize(ByBodyRowId);
        }

        private async void Initialize(long ByBodyRowId)
        {
            // Created before LoadData runs because LoadData writes member fields into it.
            _ResponseViewModel = new MemberReponseViewModel();
            await LoadData(ByBodyRowId);
        }

        private async Task LoadData(long ByBodyRowId)
        {
            try
            {
                ObservableCollection<HealthReminderContentBodyViewModel> Result = new ObservableCollection<HealthReminderContentBodyViewModel>();
                DataResponse<CareCircleReminderDetailViewModel> DataResponse = await CareCircleServices.GetCareCircleReminderDetailData(ByBodyRowId);
                // When CheckAuthorization returns false, the reminder is treated as missing and
                // nothing on the page is bound.
                if (!await CheckAuthorization(DataResponse, true))
                {
                    _ReminderData = null;
                }
                else
                {
                    _ReminderData = DataResponse.Data;
                }
                if (_ReminderData != null)
                {
                    _ResponseViewModel.ProfilePicture = _ReminderData.ProfilePicture;
                    _ResponseViewModel.Age = _ReminderData.Aget;
                    _ResponseViewModel.MemberName = _ReminderData.MemberName;
                    // Stays empty unless the sex code is exactly "0" or "1", which pick the two
                    // display texts.
                    _ResponseViewModel.MemberSex = "";
                    if (_ReminderData.MemberSexText == "0")
                    {
                        _ResponseViewModel.MemberSex = "女";
                    }
                    if (_ReminderData.MemberSexText == "1")
                    {
                        _ResponseViewModel.MemberSex = "男";
                    }

                    BoxView_MemberData.BindingContext = _ResponseViewModel;
                    BoxView_MemberData.SvgHeadImage = _ReminderData.ProfilePictureSource;
                    if (_ReminderData.DetailList != null)
                    {
                        // FirstOrDefault with ?. tolerates an empty list; only the first row's
                        // date is shown, e.g. 2021/03/05 14:07:09.
                        if (_ReminderData.DetailList.FirstOrDefault()?.ExamineDateTime != null)
                        {
                            ExamineDateTime.Text = _ReminderData.DetailList.First().ExamineDateTime.Value.ToString("yyyy/MM/dd HH:mm:ss");
                        }
                        foreach (var Item in _ReminderData.DetailList)
                        {
                            Result.Add(Item);
                        }
                        // A new collection replaces the list's items rather than adding to them.
                        ListView_ReminderData.ItemsSource = Result;
                    }
                }
            }
            catch (Exception e)
            {
                Logs.LogOfExceptionAsync(e, false);
                await ShowErrorMessage(e);
            }
        }
    }
}
