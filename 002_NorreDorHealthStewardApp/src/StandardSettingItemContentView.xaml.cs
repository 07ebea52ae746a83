/*
 * Shows one standard-setting group: an icon picked from the bound view model's measure type, plus
 * a list whose rows carry an enable switch and a remove button. The host sets ItemsSource, may
 * assign _StandardSettingPage, and calls SetImageSource once BindingContext holds a
 * MemberStandardSettingResponseViewModel. Toggling a switch sends the row's enabled state to
 * StandardSettingServices, while removing asks for confirmation, calls the service, then raises
 * ReLoadedData so the host can refresh.
 */
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthStewardApp.Control;
using NorreDor.HealthStewardApp.Services;
using System;
using System.Collections;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DralaTix.Net;
using FFImageLoading.Svg.Forms;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class StandardSettingItemContentView : ContentView
    {
        /// <summary>
        /// Raised after every confirmed removal attempt, whether or not the service call succeeded,
        /// so subscribers should reload rather than assume the item is gone.
        /// </summary>
        public event EventHandler ReLoadedData;

       /// <summary>
       /// Optional; its ShowLoadingUI flag is turned on during a removal and off afterward, and
       /// each use is null-checked.
       /// </summary>
       public StandardSettingPage _StandardSettingPage { get; set; }

        /// <summary>
        /// Kept across calls, so a measure type with no matching case reuses the previous icon, or
        /// null on the first call.
        /// </summary>
        private SvgImageSource _MeasureImageSource;
        private MemberStandardSettingResponseViewModel _ViewModel;

        /// <summary>
        /// Pass-through to the inner list; nothing is stored here.
        /// </summary>
        public IEnumerable ItemsSource
        {
            set { this.ListView_LitsItem.ItemsSource = value; }
            get { return this.ListView_LitsItem.ItemsSource; }
        }
        public StandardSettingItemContentView()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Builds a request from the toggled row's bound item, copying RowId, Enabled and
        /// SourceType, and awaits the service; no result is checked and nothing is refreshed.
        /// </summary>
        private async void Switch_Toggled(object sender, ToggledEventArgs e)
        {
            var switchControl = (Switch)sender;
            var viewModel = switchControl.BindingContext as ExamineStandardItemListResponseViewModel;

            var RequestViewModel = new ExamineStandardUpdateEnabledRequestViewModel
            {
                RowId = viewModel.RowId,
                Enabled = viewModel.Enabled,
                SourceType = viewModel.SourceType
            };

            await StandardSettingServices.UpdateExamineStandardEnabledStatus(RequestViewModel);
        }

        public void SetImageSource()
        {
            // Read fresh on each call, so this must run after BindingContext is assigned; a null
            // context leaves the icon unchanged.
            _ViewModel = (MemberStandardSettingResponseViewModel)this.BindingContext;

            if(_ViewModel != null)
            {
                
                // Codes are compared as strings "1" to "17", and several share an icon: "3" and
                // "4" both give Protein, "8" and "15" give WaterDrop, "11" and "16" give the
                // electrocardiogram image.
                switch(_ViewModel.MeasureType)
                {
                    case "1":
                        _MeasureImageSource = SvgImages.BloodPressureColored;
                        break;
                    case "2":
                        _MeasureImageSource = SvgImages.BloodSugarColored;
                        break;
                    case "3":
                        _MeasureImageSource = SvgImages.Protein;
                        break;
                    case "4":
                        _MeasureImageSource = SvgImages.Protein;
                        break;
                    case "5":
                        _MeasureImageSource = SvgImages.Liver;
                        break;
                    case "6":
                        _MeasureImageSource = SvgImages.Kidney;
                        break;
                    case "7":
                        _MeasureImageSource = SvgImages.WaterDrop75Filled;
                        break;
                    case "8":
                        _MeasureImageSource = SvgImages.WaterDrop;
                        break;
                    case "9":
                        _MeasureImageSource = SvgImages.Eye;
                        break;
                    case "10":
                        _MeasureImageSource = SvgImages.WeightColored;
                        break;
                    case "11":
                        _MeasureImageSource = SvgImages.ElectrocardiogramColored;
                        break;
                    case "12":
                        _MeasureImageSource = SvgImages.Examine_Human;
                        break;
                    case "13":
                        _MeasureImageSource = SvgImages.Examine_Board;
                        break;
                    case "14":
                        _MeasureImageSource = SvgImages.Needle;
                        break;
                    case "15":
                        _MeasureImageSource = SvgImages.WaterDrop;
                        break;
                    case "16":
                        _MeasureImageSource = SvgImages.ElectrocardiogramColored;
                        break;
                    case "17":
                        _MeasureImageSource = SvgImages.Thermometer;
                        break;
                }

                this.ImageItemView_Dynamic.SvgImageSource = _MeasureImageSource;
            }
        }

        private async void RemoveStandardSetting_Clicked(object sender, EventArgs e)
        {
            var Button = (Xamarin.Forms.Button)sender;
            var viewModel = (ExamineStandardItemListResponseViewModel)Button.BindingContext;

            var RequestViewModel = new ExamineStandardUpdateEnabledRequestViewModel();
            RequestViewModel.RowId = viewModel.RowId;
            RequestViewModel.Enabled = viewModel.Enabled;
            RequestViewModel.SourceType = viewModel.SourceType;

            // Items without a RowId are ignored without showing the prompt.
            if (!string.IsNullOrEmpty(RequestViewModel.RowId))
            {
                // DisplayAlert returns true only for the confirm button; cancelling ends the
                // handler with no service call.
                bool result = await Xamarin.Forms.Application.Current.MainPage.DisplayAlert("訊息", "確定要移除此標準值設定", "確定", "取消");
                if (result == true)
                {
                    if(_StandardSettingPage != null)
                        _StandardSettingPage.ShowLoadingUI = true;

                    try
                    {
                        await StandardSettingServices.RemoveExamineStandardItem(RequestViewModel);
                    }
                    catch (Exception ex)
                    {
                        HealthSteward.Logs.LogOfExceptionAsync(ex);
                    }

                    if (ReLoadedData != null)
                        ReLoadedData(this, EventArgs.Empty);

                    if (_StandardSettingPage != null)
                        _StandardSettingPage.ShowLoadingUI = false;
                }
            }
        }
    }
}
