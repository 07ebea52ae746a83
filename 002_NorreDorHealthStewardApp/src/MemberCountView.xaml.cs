/*
 * Fetches member counts by identity sub-type for the given page and draws them as two orange
 * column charts, one for all members and one for app members. The constructor stores the page and
 * starts loading without waiting, so the view appears before any data arrives. LoadData turns on
 * the page's loading indicator and awaits LoadPageData. It then passes the result to LoadChart on
 * the main thread, which fills the PlotView_All and PlotView_App controls.
 */
using System;
using System.Threading.Tasks;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ZXing.Net.Mobile.Forms;

using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthStewardApp.Services;
using NorreDor.HealthStewardApp.Control;

using OxyPlot;
using OxyPlot.Axes;
using OxyPlot.Series;
using OxyPlot.Xamarin.Forms;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MemberCountView : ContentView
    {
        #region 'Attribute'
        #endregion

        #region 'Properties'
        /// <summary>
        /// Must be set before LoadData runs, because the loading flag, the error display and the
        /// data request all go through this page.
        /// </summary>
        public StandardPage Page { get; set; }
        #endregion

        #region 'Constructor'
        public MemberCountView(StandardPage ByPage)
        {
            InitializeComponent();

            // Initialize is async void, so the constructor returns at the first await that yields,
            // before any chart is built.
            Initialize(ByPage);
        }
        #endregion

        #region 'Method'
        private async void Initialize(StandardPage ByPage)
        {
            Page = ByPage;
            await LoadData();
        }

        protected async Task LoadData()
        {
            Page.ShowLoadingUI = true;

            try
            {
                var Result = await LoadPageData();

                // LoadPageData gives null when the request throws or returns nothing, so the
                // method ends here and both charts stay empty; the finally block still clears the
                // loading indicator.
                if (Result == null)
                    return;

                // The plot models are assigned to UI controls, so chart building is moved onto the
                // main thread.
                Device.BeginInvokeOnMainThread(() =>
                {
                    LoadChart(Result);
                });
            }
            catch (Exception ex)
            {
                Logs.LogOfExceptionAsync(ex);
                await Page.ShowErrorMessage(ex);
            }
            finally
            {
                // Runs on success, on the early return and on error, so the indicator is always
                // turned off.
                Page.ShowLoadingUI = false;
            }
        }

        private async Task<MemberCountViewModel> LoadPageData()
        {
            MemberCountViewModel ViewModel = null;
            try
            {
                ViewModel = await StatisticsServices.GetMemberCountData(Page);
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed rather than rethrown, so the catch in
                // LoadData never shows an error for a failed request.
                Logs.LogOfExceptionAsync(ex);
            }

            return ViewModel;
        }

        private void LoadChart(MemberCountViewModel ByViewModel)
        {
            // 全會員
            PlotModel allMemeberPlotModel = new PlotModel();
            HorizontalCategoryAxis allMemeberCategoryAxis = new HorizontalCategoryAxis();
            allMemeberCategoryAxis.IsZoomEnabled = false;
            allMemeberCategoryAxis.ViewMaximum = 5d;
            ColumnSeries allMemeberColumnSeries = new ColumnSeries();
            allMemeberColumnSeries.FillColor = OxyColors.Orange;
            allMemeberColumnSeries.LabelPlacement = LabelPlacement.Outside;
            allMemeberColumnSeries.LabelFormatString = "{0}";
            // Both bounds start at 0, so the range passed to CalculateAxis always includes zero.
            // For counts 3, 8 and 5, max is 8 and min stays 0. An empty list gives 0 and 0.
            int all_Max = 0;
            int all_Min = 0;

            foreach (MemberCountByIdentityResponseViewModel model in ByViewModel.AllMemberList)
            {
                allMemeberCategoryAxis.Labels.Add(Globals.Description(model.IdentitySubType));
                // Labels and items are added in the same order, so each column lines up with its
                // category label.
                allMemeberColumnSeries.Items.Add(new ColumnItem(model.Count));

                if (model.Count > all_Max)
                    all_Max = model.Count;

                if (model.Count < all_Min)
                    all_Min = model.Count;
            }

            LinearAxis allMemberLinearAxis = Globals.CalculateAxis(all_Max, all_Min, AxisPosition.Left);

            allMemeberCategoryAxis.Position = AxisPosition.Bottom;
            allMemeberPlotModel.Series.Add(allMemeberColumnSeries);
            allMemeberPlotModel.Axes.Add(allMemeberCategoryAxis);
            allMemeberPlotModel.Axes.Add(allMemberLinearAxis);

            PlotView_All.Model = allMemeberPlotModel;

            // App會員
            PlotModel appMemeberPlotModel = new PlotModel();
            HorizontalCategoryAxis appMemeberCategoryAxis = new HorizontalCategoryAxis();
            appMemeberCategoryAxis.IsZoomEnabled = false;
            appMemeberCategoryAxis.ViewMaximum = 5d;
            ColumnSeries appMemeberColumnSeries = new ColumnSeries();
            appMemeberColumnSeries.FillColor = OxyColors.Orange;
            appMemeberColumnSeries.LabelPlacement = LabelPlacement.Outside;
            appMemeberColumnSeries.LabelFormatString = "{0}";
            // The bounds are reset so that the first chart's values do not widen the second
            // chart's axis.
            all_Max = 0;
            all_Min = 0;

            foreach (MemberCountByIdentityResponseViewModel model in ByViewModel.AppMemberList)
            {
                // SysAdmin entries are left out of the app chart only; the all-members chart still
                // shows them.
                if (model.IdentitySubType != IdentitySubType.SysAdmin)
                {
                    appMemeberCategoryAxis.Labels.Add(Globals.Description(model.IdentitySubType));
                    appMemeberColumnSeries.Items.Add(new ColumnItem(model.Count));

                    if (model.Count > all_Max)
                        all_Max = model.Count;

                    if (model.Count < all_Min)
                        all_Min = model.Count;
                }
            }

            LinearAxis appMemberLinearAxis = Globals.CalculateAxis(all_Max, all_Min, AxisPosition.Left);

            appMemeberCategoryAxis.Position = AxisPosition.Bottom;
            appMemeberPlotModel.Series.Add(appMemeberColumnSeries);
            appMemeberPlotModel.Axes.Add(appMemeberCategoryAxis);
            appMemeberPlotModel.Axes.Add(appMemberLinearAxis);
            PlotView_App.Model = appMemeberPlotModel;
        }
        #endregion
    }
}
