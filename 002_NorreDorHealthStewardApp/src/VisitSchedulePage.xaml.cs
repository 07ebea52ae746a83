/*
 * Drives the visit schedule screen for one member passed to the constructor. On showing, it binds
 * that member to the embedded visit data view and labels the two bottom buttons. The right button
 * fetches today's schedules for the member. It then opens either the visit record list or, once
 * the user agrees and picks a time slot, a modal signing page. When that page reports a scanned
 * code, Page_Completed sends it to the visit service and either replaces the signing page with the
 * visit detail page or returns an error message. The left button geocodes the member's stored
 * address and opens driving directions in the device map app.
 */
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthStewardApp.Control;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DralaTix.Net;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using NorreDor.HealthSteward;


namespace NorreDor.HealthStewardApp
{
    /// <summary>
    /// 訪視日程與排程Veiw
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VisitSchedulePage : DualButtonPage
    {
        /// <summary>
        /// The member this page works on; only the second constructor sets it, and the button
        /// handlers read its RowId and IdNo.
        /// </summary>
        MemberReponseViewModel _MemberReponseViewModel;

        public VisitSchedulePage()
        {
            InitializeComponent();
        }

        public VisitSchedulePage(MemberReponseViewModel ByModel)
        {
            InitializeComponent();
            _MemberReponseViewModel = ByModel;
        }

        /// <summary>
        /// Gives the view a reference to this page and sets the button labels (visit memo on the
        /// right, route planning on the left) before the member data is bound.
        /// </summary>
        protected override async void OnShown()
        {
            base.OnShown();
            VisitDataView.ParentPage = this;
            RightButton.Text = "訪視備忘錄";
            LeftButton.Text = "路徑規劃";
            await LoadData();
        }


        //資料讀取
        async Task LoadData()
        {
            ShowLoadingUI = true;
            try
            {
                // BeginInvokeOnMainThread queues both assignments and returns at once, so the
                // finally block can clear the loading flag before they run, and an exception
                // thrown inside the queued action does not reach this catch.
                Device.BeginInvokeOnMainThread(() =>
                {
                    VisitDataView.BindingContext = _MemberReponseViewModel;
                    VisitDataView.MemberReponseViewModel = _MemberReponseViewModel;
                });
            }
            catch (Exception ex)
            {
                Logs.LogOfExceptionAsync(ex);
                await ShowMessage("系統發生錯誤。");
            }
            finally
            {
                ShowLoadingUI = false;
            }
        }

        protected override async Task OnRightButtonClicked()
        {
            // Today's schedules for this member are requested first; when CheckAuthorization
            // returns false the handler stops without navigating.
            var Response = await Services.VisitServices.GetVisitScheduleTodayListData(new VisitRequestViewModel { MemberRowId = _MemberReponseViewModel.RowId });
            if (!await CheckAuthorization(Response, true))
            {
                return;
            }

            var VisitScheduleList = Response.Data;
            // When there are no schedules today (a null or empty list), or when the user answers
            // No, the visit record list for the member is pushed instead.
            if (VisitScheduleList != null && VisitScheduleList.Count > 0)
            {
                var v = await DisplayAlert("訪視備忘錄", "今天還沒有填寫過訪視備忘錄\n，是否開始填寫?", "是", "否");

                if (v)
                {
                    // With several schedules the user picks one by time. For example, entries at
                    // 09:00 and 14:30 show those two labels, and choosing 14:30 looks up the RowId
                    // stored against that text; when two entries share a time, the first match is
                    // used.
                    if (VisitScheduleList.Count > 1)
                    {
                        List<String> DateTimeList = new List<string>();
                        Dictionary<string, string> DateTimeData = new Dictionary<string, string>();
                        foreach (var item in VisitScheduleList)
                        {
                            DateTimeList.Add(item.ScheduleDate.ToString("HH:mm"));
                            DateTimeData.Add(item.RowId, item.ScheduleDate.ToString("HH:mm"));
                        }
                        var Return = await DisplayActionSheet("訪視備忘錄", "取消", "請問要進行那一時段的訪視？", DateTimeList.ToArray());
                        // A null result or the cancel label means nothing was chosen, and the page
                        // stays as it is.
                        if (!string.IsNullOrEmpty(Return) && Return != "取消")
                        {
                            var DataRowId = DateTimeData.Where(x => x.Value == Return).First().Key;
                            // The page is built and pushed on the main thread, and Completed is
                            // subscribed before the push so the scan result is routed to
                            // Page_Completed.
                            Device.BeginInvokeOnMainThread(async () =>
                            {
                                var SignScreenPage = new SignScreenPage(_MemberReponseViewModel.IdNo, _MemberReponseViewModel.RowId, DataRowId,true);
                                NavigationPage.SetHasNavigationBar(SignScreenPage, false);
                                SignScreenPage.Completed += Page_Completed;
                                var ExtendNavigationPage = new HealthStewardApp.ExtendNavigationPage(SignScreenPage);
                                await Navigation.PushModalAsync(ExtendNavigationPage);
                            });
                        }
                    }
                    else
                    {
                        // With exactly one schedule, it is used directly and no time is asked for.
                        var VisitScheduleListViewModel = VisitScheduleList.FirstOrDefault();
                        if (VisitScheduleListViewModel != null)
                        {
                            Device.BeginInvokeOnMainThread(async () =>
                            {
                                var SignScreenPage = new SignScreenPage(_MemberReponseViewModel.IdNo, _MemberReponseViewModel.RowId, VisitScheduleListViewModel.RowId, true);
                                NavigationPage.SetHasNavigationBar(SignScreenPage, false);
                                SignScreenPage.Completed += Page_Completed;
                                var ExtendNavigationPage = new HealthStewardApp.ExtendNavigationPage(SignScreenPage);
                                await Navigation.PushModalAsync(ExtendNavigationPage);
                            });
                        }
                    }
                }
                else
                {
                    await Navigation.PushAsync(new VisitDataListPage(_MemberReponseViewModel.RowId));
                }

            }
            else
            {
                await Navigation.PushAsync(new VisitDataListPage(_MemberReponseViewModel.RowId));
            }

        }


        /// <summary>
        /// Runs when the signing page reports a scanned code. The finally block always completes
        /// e.AlertMessage: with null when the detail page opened, or with the text to show
        /// otherwise. This includes the early return when the sender is not a SignScreenPage.
        /// </summary>
        private async void Page_Completed(object sender, BarcodeScanCompletedEventArgs e)
        {
            var SignScreenPage = sender as SignScreenPage;
            string AlertMessage = null;
            try
            {
                if (SignScreenPage == null) {
                    return;
                }
                // The request carries the schedule and member ids held by the signing page and the
                // scanned text, with IsBegin set to true.
                var VisitRequestViewModel = new VisitRequestViewModel();
                VisitRequestViewModel.ScheduleRowId = SignScreenPage.ScheduleRowId;
                VisitRequestViewModel.MemberRowId = SignScreenPage.MemberRowId;
                VisitRequestViewModel.QrCode = e.Text;
                VisitRequestViewModel.IsBegin = true;
                var DataResponse = await Services.VisitServices.VisitAuthQrCode(VisitRequestViewModel);
                // InvokeOnMainThreadAsync is awaited, so any AlertMessage set inside the lambda is
                // in place before the finally block reads it.
                await Device.InvokeOnMainThreadAsync(async () =>
                {
                    try
                    {
                        // The service reports an expired or invalid code by returning this exact
                        // message in Data. Any other value counts as success and is passed to
                        // VisitDetailPage after the signing page is popped, so the detail page
                        // takes its place.
                        if (DataResponse.Data != "條碼過期或無效，請重新產生條碼後再試一次。")
                        {
                            await SignScreenPage.Navigation.PopModalAsync();

                            var VisitDetailPage = new NavigationPage(new VisitDetailPage(DataResponse.Data, VisitRequestViewModel.MemberRowId, "Visit"));
                            await Navigation.PushModalAsync(VisitDetailPage);
                        }
                        else
                        {
                            AlertMessage = DataResponse.Data;
                        }
                    }
                    catch (Exception ex2)
                    {
                        Logs.LogOfExceptionAsync(ex2);
                        AlertMessage = "發生不明錯誤，請稍後再試";
                    }
                });

            }
            catch (Exception ex)
            {
                Logs.LogOfExceptionAsync(ex);
                AlertMessage = "發生不明錯誤，請稍後再試";
            }
            finally
            {
                e.AlertMessage.TrySetResult(AlertMessage);
            }
        }

        protected override async Task OnLeftButtonClicked()
        {
            try
            {
                var MemberRequestViewModel = new MemberRequestViewModel();
                MemberRequestViewModel.RowId = _MemberReponseViewModel.RowId;
                var DataResponse = await Services.MemberServices.GetMemberSetData(MemberRequestViewModel);
                if (!await CheckAuthorization(DataResponse, true))
                {
                    return;
                }
                // City, area and street are joined without separators into one string for the
                // platform geocoder.
                var locations = await Geocoding.GetLocationsAsync(DataResponse.Data.AddressCity + DataResponse.Data.AddressArea + DataResponse.Data.Address);
                // A null result and an empty result get different messages: null is handled here,
                // and an empty list ends in the message below through FirstOrDefault.
                if (locations == null)
                {
                    await ShowMessage("找不到這個地址的座標位置");
                }
                else
                {
                    // Directions open in driving mode at the first match's latitude and longitude.
                    var options = new MapLaunchOptions { NavigationMode = NavigationMode.Driving };
                    var location = locations.FirstOrDefault();
                    if (location != null)
                    {
                        var location2 = new Location(location.Latitude, location.Longitude);
                        await Map.OpenAsync(location2, options);
                    }
                    else
                    {
                        await ShowMessage("查無地址座標資訊。");
                    }
                }

            }
            catch (Exception ex)
            {
                // Any failure while fetching the member, geocoding or launching the map is logged
                // and then shown to the user.
                Logs.LogOfExceptionAsync(ex);
                await ShowErrorMessage(ex);
            }

        }
    }
}
