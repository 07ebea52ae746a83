/*
 * Lists a member's electrocardiogram readings and opens the report of one on request. The request
 * is fixed to the electrocardiogram type over all periods and searches, and the constructor adds
 * the member's ids. OnShown fetches the readings, newest first, each time it runs. OnReportClicked
 * finds the reading from the tapped control's BindingContext, asks the service for its report and
 * opens the returned string with the system launcher.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthStewardApp.Services;
using NorreDor.HealthStewardApp.ViewModels;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    /// <summary>
    /// 會員心電圖紀錄: the electrocardiograms of the member the request names, newest first, with
    /// their results; 下載 opens a reading's report.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MemberElectrocardiogramPage : StandardPage
    {
        /// <summary>
        /// A fixed query; after the constructor sets the member's RowId and RowIdSourceType,
        /// nothing changes it.
        /// </summary>
        private readonly MeasureDataRequestViewModel _Request = new MeasureDataRequestViewModel
        {
            MeasureDataType = MeasureDataType.Electrocardiogram,
            MeasureTabType = MeasureTabType.All,
            SearchType = MeasureDataSearchType.All
        };

        public MemberElectrocardiogramPage(MemberRequestViewModel ByViewModel)
        {
            InitializeComponent();
            this._Request.RowId = ByViewModel.RowId;
            this._Request.RowIdSourceType = ByViewModel.RowIdSourceType;
        }

        protected override async void OnShown()
        {
            base.OnShown();
            await this.SetLoadingVisibleAsync(true);
            try
            {
                var Response = await MeasureDataServices.GetElectrocardiogramList(this._Request);
                // An authorization failure returns early, and finally still hides the loading
                // indicator.
                if (!await this.CheckAuthorization(Response, true))
                    return;
                // A null Data clears the list. Each reading is copied into a
                // MeasureElectrocardiogramViewModel for binding.
                this.ListView_Records.ItemsSource = (Response.Data ?? new List<MeasureElectrocardiogramResponseViewModel>())
                    .OrderByDescending(m => m.MeasureDatetime).Select(m =>
                    {
                        var ViewModel = new MeasureElectrocardiogramViewModel();
                        Commons.CopyFromObject(m, ViewModel);
                        return ViewModel;
                    }).ToList();
            }
            catch (Exception ex)
            {
                Logs.LogOfExceptionAsync(ex, false);
                await this.ShowErrorMessage(ex);
            }
            finally
            {
                await this.SetLoadingVisibleAsync(false);
            }
        }

        private async void OnReportClicked(object sender, EventArgs e)
        {
            // The button's BindingContext is the row's reading. A sender without one, or with
            // another type, does nothing.
            if (!((sender as BindableObject)?.BindingContext is MeasureElectrocardiogramViewModel Record))
                return;
            try
            {
                var Response = await MeasureDataServices.GetElectrocardiogramReport(Record.RowId);
                if (!await this.CheckAuthorization(Response, true))
                    return;
                // An empty report answer shows a retry message instead of opening anything.
                if (string.IsNullOrEmpty(Response.Data))
                {
                    await this.ShowMessage("無法取得報表，請稍後再試");
                    return;
                }
                // Launcher.OpenAsync treats Data as a URI and hands it to the system. Any
                // exception it throws is logged and shown by the catch below.
                await Launcher.OpenAsync(Response.Data);
            }
            catch (Exception ex)
            {
                Logs.LogOfExceptionAsync(ex, false);
                await this.ShowErrorMessage(ex);
            }
        }
    }
}
