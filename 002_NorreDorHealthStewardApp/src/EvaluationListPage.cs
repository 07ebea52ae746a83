/*
 * Shows one member's details and their list of evaluations, fetching more evaluations as the list
 * asks for them. When the page is shown, LoadData fetches the member info and then the first
 * evaluation list, and binds both to MyDataView on the main thread. Each load-more event requests
 * the next page index and adds its items to the collection that LoadData built. _CurrentPage and
 * _Loading are shared by these handlers, and load-more depends on LoadData having filled _ListData
 * first.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EvaluationListPage : StandardPage
    {
        /// <summary>
        /// Stays 0 for the list that LoadData requests without a PageIndex; only the load-more
        /// handler changes it.
        /// </summary>
        private int _CurrentPage = 0;
        /// <summary>
        /// Lets only one load-more request run at a time; it is cleared in the finally block.
        /// </summary>
        private bool _Loading = false;

        /// <summary>
        /// The parameterless constructor keeps this request without a RowId; the two-argument
        /// constructor replaces it.
        /// </summary>
        private NorreDor.HealthSteward.ViewModels.MemberRequestViewModel _MemberRequestViewModel =
            new HealthSteward.ViewModels.MemberRequestViewModel();
        private string _MemmberRowId = null;
        private string _VisitRowId = null;
        private ViewModels.MemberViewModel _MemberReponseViewModel = new ViewModels.MemberViewModel();

        /// <summary>
        /// Stays null until a load returns items; load-more adds later pages to this same instance.
        /// </summary>
        private System.Collections.ObjectModel.ObservableCollection<NorreDor.HealthSteward.ViewModels.
            EvaluationListViewModel> _ListData = null;

        public EvaluationListPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The member row id goes both into the member-info request and into every evaluation list
        /// request.
        /// </summary>
        public EvaluationListPage(string MemberRowId, string VisitRowId)
        {
            InitializeComponent();
            _MemberRequestViewModel = new HealthSteward.ViewModels.MemberRequestViewModel { RowId = MemberRowId };
            _MemmberRowId = MemberRowId;
            _VisitRowId = VisitRowId;
        }

        protected override async void OnShown()
        {
            base.OnShown();
            await LoadData();
        }

        /// <summary>
        /// Makes two requests in order: member info, then the evaluation list. A refused
        /// authorization ends the load early, and the finally block still hides the loading UI.
        /// </summary>
        private async Task LoadData()
        {
            ShowLoadingUI = true;

            try
            {
                var MemberDataResponse = await Services.MemberServices.GetMemberInfo(_MemberRequestViewModel);

                if (!await CheckAuthorization(MemberDataResponse, true))
                {
                    return;
                }

                _MemberReponseViewModel = MemberDataResponse.Data;
                // No PageIndex is set here, unlike load-more, so the model's default value is
                // sent.
                var RequestData = new NorreDor.HealthSteward.ViewModels.VisitRequestViewModel();

                RequestData.MemberRowId = _MemmberRowId;

                var Response = await NorreDor.HealthStewardApp.Services.VisitServices.GetEvaluationDataList(RequestData);

                if (!await CheckAuthorization(Response, true))
                {
                    return;
                }

                var listdata = Response.Data;

                // On a null or empty list only the member is bound, and _ListData keeps its
                // earlier value.
                if (listdata != null && listdata.Count > 0)
                {
                    _ListData = new System.Collections.ObjectModel.ObservableCollection<HealthSteward.ViewModels.
                        EvaluationListViewModel>();

                    foreach (var item in listdata)
                    {
                        _ListData.Add(item);
                    }

                    // The results arrive after awaits, so the view is updated through the main
                    // thread.
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        MyDataView.BindingContext = _MemberReponseViewModel;
                        MyDataView.EvaluationListData = _ListData;
                    });
                }
                else
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        MyDataView.BindingContext = _MemberReponseViewModel;
                    });
                }
            }
            catch (Exception ex)
            {
                NorreDor.HealthSteward.Logs.LogOfExceptionAsync(ex, false);

                await ShowErrorMessage(ex);
            }
            finally
            {
                ShowLoadingUI = false;
            }
        }

        private async void MyDataView_OnLoadMore(object sender, EventArgs e)
        {
            if (_Loading)
            {
                return;
            }

            _Loading = true;

            // The page counter moves before the request and is rolled back when the fetch fails or
            // the login is refused, but not when it returns nothing. The first scroll requests
            // PageIndex 1, the second 2.
            _CurrentPage++;

            var RequestData = new NorreDor.HealthSteward.ViewModels.VisitRequestViewModel();

            RequestData.MemberRowId = _MemmberRowId;
            RequestData.PageIndex = _CurrentPage;
            ShowLoadingUI = true;

            try
            {
                var Response = await NorreDor.HealthStewardApp.Services.VisitServices.GetEvaluationDataList(RequestData);

                // A non-OK status is handled like a refused login: nothing is added and the
                // counter rolls back. For example, if page 3 fails, the counter returns to 2, so
                // the next scroll asks for 3 again.
                if (!await CheckAuthorization(Response, true) || Response.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    _CurrentPage--;
                    return;
                }

                var listdata = Response.Data;

                if (listdata != null && listdata.Count > 0)
                {
                    foreach (var item in listdata)
                    {
                        _ListData.Add(item);
                    }

                    Device.BeginInvokeOnMainThread(() =>
                    {
                        // The same collection instance is assigned again after the new items are
                        // added.
                        MyDataView.EvaluationListData = _ListData;
                    });
                }
            }
            catch (Exception ex)
            {
                _CurrentPage--;
                NorreDor.HealthSteward.Logs.LogOfExceptionAsync(ex, false);

                await ShowErrorMessage(ex);
            }
            finally
            {
                ShowLoadingUI = false;
                // Cleared last so that the next load-more can start only after this one has fully
                // finished.
                _Loading = false;
            }
        }
    }
}
